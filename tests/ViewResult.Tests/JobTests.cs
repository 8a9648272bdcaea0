/*
 * Drives the result window over a temporary TestFolder. The tests cover saving the shown rows to
 * CSV, paging through them, closing, and coming back on WM_SHOWME. The save and paging tests write
 * data files, open the window and search before pressing buttons. Any dialog a button opens is
 * answered through TestFolder.Answering while the click runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ViewResult.Tests
{
    public class JobTests
    {
        static readonly DateTime Day = new DateTime(2026, 12, 10);

        [Fact]
        public void SaveWritesEveryColumnAndRowAndReplacesAnOldFile()
        {
            using (var folder = new TestFolder("CP8"))
            {
                // Row 2's 정처 of 3.655 is above the 3.60 USL, so that row is expected NG in 판정2 and
                // overall.
                folder.WriteAll("CP8", Day, "1 3.512 12.41 09:00:00", "2 3.655 12.38 10:00:00");
                folder.Open();
                folder.Search("CP8", "ALL", Day, Day);
                string csv = Path.Combine(folder.Dir, "result.csv");

                // Saving twice to one path makes the second save meet an existing file, so any
                // window other than Save As, such as the replace prompt, is answered OK.
                for (int save = 0; save < 2; save++)
                    folder.Answering(window =>
                    {
                        if (window.Text == "Save As")
                        {
                            // Picks the first box that is exactly a ComboBox, not a derived type,
                            // and whose text does not begin with csv, then types the full path
                            // into it.
                            window.Controls.OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && !box.Text.StartsWith("csv")).Text = csv;
                            TestFolder.Press(window, "Save");
                        }
                        else
                            TestFolder.Press(window, "OK");    // replace the file saved before
                    }, () => folder.Get<Button>("btnSaveFile").PerformClick());

                // The CSV keeps the grid's order: headers, the USL and LSL rows with empty
                // judgement cells, then data rows whose time is written as yyyy-MM-dd HH:mm:ss.
                Assert.Equal(new[] {
                    "측정일시,모델,판정,지그,판정1,정처,판정2,외경,판정3",
                    "USL,,,99,,3.60,,12.50,",
                    "LSL,,,1,,3.40,,12.30,",
                    "2026-12-10 09:00:00,CP8,OK,1,OK,3.512,OK,12.41,OK",
                    "2026-12-10 10:00:00,CP8,NG,2,OK,3.655,NG,12.38,OK" }, File.ReadAllLines(csv));
            }
        }

        [Fact]
        public void PagingMovesByPagesInTheColumnLastClickedAndTheViewFollows()
        {
            using (var folder = new TestFolder("CP8"))
            {
                folder.WriteAll("CP8", Day, TestFolder.OkRows(60));
                folder.Open();
                folder.Search("CP8", "ALL", Day, Day);
                DataGridView grid = folder.Grid;
                Assert.True(new[] { "btnTop", "btnUp", "btnDown", "btnBottom" }.All(name => folder.Get<Button>(name).Enabled));

                // OnCellClick is protected, so reflection calls it to raise CellClick as a mouse
                // click would; setting CurrentCell alone does not raise it.
                Action<int, int> click = (column, row) =>
                    typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });

                // The user clicks row 24 of the 정처 column.
                grid.CurrentCell = grid[5, 24];
                click(5, 24);

                ScrollBar scroll = grid.Controls.OfType<VScrollBar>().First();
                var steps = new[] { "btnUp", "btnDown", "btnDown", "btnDown", "btnUp", "btnBottom", "btnTop" }.Select(name =>
                {
                    folder.Get<Button>(name).PerformClick();
                    // Lets pending messages run so that the scroll bar has caught up before it is
                    // read.
                    Application.DoEvents();
                    Assert.Equal(5, grid.CurrentCell.ColumnIndex);
                    return new { Row = grid.CurrentCell.RowIndex, View = scroll.Value };
                }).ToArray();

                // USL and LSL take rows 0 and 1, so the 60 data rows are 2 to 61. Each move is 23
                // rows, clamped to the data: Up from 24 stops at 2, Down gives 25 and 48, then 61
                // instead of 71, and Up from 61 gives 38.
                Assert.Equal(new[] { 2, 25, 48, 61, 38, 61, 2 }, steps.Select(step => step.Row));
                // The view follows down to the last row, up from it, and back to the top.
                Assert.True(steps[2].View > steps[1].View && steps[3].View > steps[2].View);
                Assert.True(steps[4].View < steps[3].View);
                Assert.Equal(0, steps[6].View);

                // The 모델 column, clicked with ALL, is hidden for one model: paging goes to column 0.
                folder.WriteAll("CP9", Day, TestFolder.OkRows(30));
                folder.Search("ALL", "ALL", Day, Day);
                click(1, 5);
                folder.Search("CP8", "ALL", Day, Day);
                folder.Get<Button>("btnBottom").PerformClick();
                Assert.Equal(0, grid.CurrentCell.ColumnIndex);
            }
        }

        [Fact]
        public void CloseClosesTheWindow()
        {
            using (var folder = new TestFolder("CP8"))
            {
                folder.WriteAll("CP8", DateTime.Today, "1 3.512 12.41 09:00:00");
                folder.Open();

                folder.Get<Button>("btnClose").PerformClick();

                // Close is expected to dispose the form, not just hide it.
                Assert.True(folder.Form.IsDisposed);
            }
        }

        [Fact]
        public void ShowMeBringsTheWindowBackFromMinimized()
        {
            using (var folder = new TestFolder("CP8"))
            {
                folder.WriteAll("CP8", DateTime.Today, "1 3.512 12.41 09:00:00");
                folder.Open().WindowState = FormWindowState.Minimized;

                Message showMe = Message.Create(folder.Form.Handle, NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
                // WndProc is protected; invoking it delivers the message that Program broadcasts
                // to top-level windows when a second copy starts.
                typeof(Form).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(folder.Form, new object[] { showMe });

                Assert.Equal(FormWindowState.Normal, folder.Form.WindowState);
            }
        }
    }
}
