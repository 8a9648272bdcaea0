/*
 * Checks what the window shows on opening, before any search: ALL plus each model that has a data
 * folder, the model from CurrentModel.TXT, the decision OK, and only that model's rows from
 * today's file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ViewResult.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheCurrentModelsOkRowsOfToday()
        {
            using (var folder = new TestFolder("CP8"))
            {
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                folder.WriteAll("CP8", DateTime.Today, "1 3.512 12.41 08:12:05", "2 3.655 12.38 09:40:51", "1 3.487 12.45 13:02:17");
                // Yesterday's CP8 row and today's CP9 row must not show.
                folder.WriteAll("CP8", DateTime.Today.AddDays(-1), "1 3.500 12.40 10:00:00");
                folder.WriteAll("CP9", DateTime.Today, "1 3.520 12.40 11:00:00");

                folder.Open();

                // The items are sorted, so the test does not rely on the order in which they are
                // added.
                Assert.Equal(new[] { "ALL", "CP8", "CP9" }, folder.Get<ComboBox>("cboModel").Items.Cast<string>().OrderBy(s => s));
                Assert.Equal("CP8", folder.Get<ComboBox>("cboModel").Text);
                Assert.Equal("OK", folder.Get<ComboBox>("cboDecision").Text);
                Assert.Equal(new[] { "측정일시", "모델", "판정", "지그", "판정1", "정처", "판정2", "외경", "판정3" },
                    folder.Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // Of today's three CP8 rows, the 09:40:51 row has 정처 3.655 and is NG, so the OK
                // filter drops it.
                Assert.Equal(new[] {
                    "USL   99  3.60  12.50 ",
                    "LSL   1  3.40  12.30 ",
                    today + " 08:12:05 CP8 OK 1 OK 3.512 OK 12.41 OK",
                    today + " 13:02:17 CP8 OK 1 OK 3.487 OK 12.45 OK" }, folder.Rows());
            }
        }
    }
}
