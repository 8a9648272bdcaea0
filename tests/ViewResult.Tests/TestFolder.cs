using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ViewResult.Tests
{
    /// <summary>
    /// A folder of the test's own, laid out as the program reads it (ini, Product\CurrentModel.TXT,
    /// Product\model\data\*.ALL), and the window over it.
    /// </summary>
    class TestFolder : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "ViewResult.Tests", Guid.NewGuid().ToString("N"));
        public Main Form;

        public TestFolder(string currentModel)
        {
            Directory.CreateDirectory(Path.Combine(Dir, "Product"));
            File.WriteAllText(Path.Combine(Dir, "ViewResult.ini"), "[Position]\nStart_Position=10\nItem_Width=8\nTime_Width=8\nOperator_Width=10\n");
            File.WriteAllText(Path.Combine(Dir, "Product", "CurrentModel.TXT"), currentModel + "\n");
            PV.initDir = Path.Combine(Dir, "Product");
            PV.IniFile = Path.Combine(Dir, "ViewResult.ini");
            PV.tbFiles = new DataTable();
        }

        /// <summary>
        /// Writes model's file for day: items 지그 (the fixture), 정처 (3.40 to 3.60) and 외경 (12.30
        /// to 12.50); a row is "fixture 정처 외경 HH:mm:ss".
        /// </summary>
        public void WriteAll(string model, DateTime day, params string[] rows)
        {
            string data = Path.Combine(Dir, "Product", model, "data");
            Directory.CreateDirectory(data);
            var lines = new[] { "MODEL " + model, "ITEM CNT:    3", "ITEM      지그    정처    외경    ", "UNIT", "----",
                "USL       " + Items("99", "3.60", "12.50"), "LSL       " + Items("1", "3.40", "12.30") }
                .Concat(rows.Select(row => row.Split(' ')).Select(f => "0001       " + Items(f[0], f[1], f[2]) + f[3] + " OP1"));
            File.WriteAllLines(Path.Combine(data, day.ToString("yyyy-MM-dd") + ".ALL"), lines, Encoding.UTF8);
        }

        /// <summary>
        /// count OK rows for WriteAll, one a minute from 10:00.
        /// </summary>
        public static string[] OkRows(int count)
        {
            return Enumerable.Range(0, count).Select(i => "1 3.500 12.40 " + TimeSpan.FromMinutes(600 + i).ToString(@"hh\:mm\:ss")).ToArray();
        }

        static string Items(params string[] values)
        {
            return string.Concat(values.Select(value => value.PadLeft(8)));
        }

        /// <summary>
        /// Creates and shows Main as Program does.
        /// </summary>
        public Main Open()
        {
            Form = new Main();
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls[name];
        }

        public DataGridView Grid
        {
            get { return Get<DataGridView>("dtgResult"); }
        }

        /// <summary>
        /// The grid's rows, each as its cells' values joined by spaces.
        /// </summary>
        public string[] Rows()
        {
            return Grid.Rows.Cast<DataGridViewRow>()
                .Select(row => string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value))).ToArray();
        }

        public void Search(string model, string decision, DateTime from, DateTime to)
        {
            Get<ComboBox>("cboModel").Text = model;
            Get<ComboBox>("cboDecision").Text = decision;
            Get<DateTimePicker>("dtpFromDate").Value = from;
            Get<DateTimePicker>("dtpToDate").Value = to;
            Get<Button>("btnSearch").PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs action while a timer hands each other window that opens (a dialog, a message box)
        /// to answer, as a user would answer it: the newest first.
        /// </summary>
        public void Answering(Action<Form> answer, Action action)
        {
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form window = Application.OpenForms.Cast<Form>().Last();
                    if (window == Form)
                        return;
                    // Answered after the tick, so that the timer can answer a window that the answer opens.
                    timer.Stop();
                    window.BeginInvoke((Action)(() => { timer.Start(); answer(window); }));
                };
                timer.Start();
                action();
            }
        }

        public static void Press(Control window, string text)
        {
            window.Controls.OfType<Button>().First(button => button.Text == text).PerformClick();
        }

        public void Dispose()
        {
            if (Form != null)
                Form.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}
