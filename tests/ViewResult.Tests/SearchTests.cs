/*
 * Checks which rows a search brings for each model, decision and date range, in what order, and
 * how they are coloured. A one-model search puts that model's USL and LSL in the first two rows
 * and hides the 모델 column. An ALL search merges models by time, leaves those rows empty and shows
 * the column. A range with no file clears the grid and disables paging.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ViewResult.Tests
{
    public class SearchTests
    {
        static readonly DateTime Day1 = new DateTime(2026, 12, 10), Day2 = Day1.AddDays(1), Day3 = Day1.AddDays(2), Day4 = Day1.AddDays(3);

        /// <summary>
        /// Builds the text that the 측정일시 cell is expected to hold for a time on a day.
        /// </summary>
        static string At(DateTime day, string time)
        {
            return day.ToString("yyyy-MM-dd") + " " + time;
        }

        [Fact]
        public void OneModelOverDaysInNameOrderByDecisionInTheSameWindow()
        {
            using (var folder = new TestFolder("CP8"))
            {
                // Files are written last day first, so the expected day order cannot come from
                // write order.
                folder.WriteAll("CP8", Day4, "1 3.500 12.40 09:00:00");
                folder.WriteAll("CP8", Day3, "1 3.500 12.40 09:00:00");
                folder.WriteAll("CP8", Day2, "1 3.600 12.30 08:00:00", "2 3.399 12.50 14:00:00");
                // The last Day1 row, at 07:59:59, is expected dated Day2, just ahead of Day2's
                // 08:00:00 row. Values on a limit, such as 3.600 or 12.50, stay OK, while 3.399
                // and 12.29 make NG.
                folder.WriteAll("CP8", Day1, "1 3.512 12.41 09:00:00", "2 3.655 12.38 10:00:00", "150 3.500 12.40 11:00:00",
                    "1 3.450 12.29 12:00:00", "1 3.500 12.40 07:59:59");
                folder.Open();
                string[] all = {
                    At(Day1, "09:00:00") + " CP8 OK 1 OK 3.512 OK 12.41 OK",
                    At(Day1, "10:00:00") + " CP8 NG 2 OK 3.655 NG 12.38 OK",
                    At(Day1, "11:00:00") + " CP8 OK 150 OK 3.500 OK 12.40 OK",
                    At(Day1, "12:00:00") + " CP8 NG 1 OK 3.450 OK 12.29 NG",
                    At(Day2, "07:59:59") + " CP8 OK 1 OK 3.500 OK 12.40 OK",
                    At(Day2, "08:00:00") + " CP8 OK 1 OK 3.600 OK 12.30 OK",
                    At(Day2, "14:00:00") + " CP8 NG 2 OK 3.399 NG 12.50 OK",
                    At(Day3, "09:00:00") + " CP8 OK 1 OK 3.500 OK 12.40 OK",
                    At(Day4, "09:00:00") + " CP8 OK 1 OK 3.500 OK 12.40 OK" };
                // The nine cells are joined by spaces, so empty cells show as extra spaces: USL,
                // two empty cells, 99, an empty cell, 3.60, an empty cell, 12.50, and a final
                // empty cell.
                string[] limits = { "USL   99  3.60  12.50 ", "LSL   1  3.40  12.30 " };

                foreach (string decision in new[] { "ALL", "OK", "NG" })
                {
                    folder.Search("CP8", decision, Day1, Day4);
                    // Each decision keeps only the rows whose 판정 matches, while ALL keeps every
                    // row; the limit rows stay on top in every case.
                    Assert.Equal(limits.Concat(all.Where(row => decision == "ALL" || row.Contains(" CP8 " + decision + " "))), folder.Rows());
                    Assert.False(folder.Grid.Columns[1].Visible);
                }

                // NG rows: the decision and the out-of-limit values are red, the values within stay black.
                DataGridView grid = folder.Grid;
                // Reading FormattedValue raises CellFormatting for each cell, as painting would;
                // the style checks below expect colours to be set by then.
                foreach (DataGridViewCell cell in grid.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>()))
                {
                    object formatted = cell.FormattedValue;
                }
                // After the NG search, grid row 2 is Day1 10:00 with 정처 3.655 out of limits, and
                // row 3 is Day1 12:00 with 외경 12.29 out.
                Assert.Equal(new[] { Color.Red, Color.Red, Color.Empty, Color.Empty }, new[] { 2, 5, 3, 7 }.Select(col => grid[col, 2].Style.ForeColor));
                Assert.Equal(new[] { Color.Red, Color.Red, Color.Empty }, new[] { 2, 7, 5 }.Select(col => grid[col, 3].Style.ForeColor));
                Assert.Equal(Color.FromArgb(192, 255, 192), grid.Rows[1].DefaultCellStyle.BackColor);
            }
        }

        [Fact]
        public void AllModelsMergeInTimeOrderWithoutLimits()
        {
            using (var folder = new TestFolder("CP8"))
            {
                folder.WriteAll("CP8", Day1, "1 3.512 12.41 09:00:00", "1 3.655 12.41 11:00:00");
                folder.WriteAll("CP9", Day1, "1 3.500 12.40 08:30:00", "1 3.500 12.40 10:00:00");
                folder.Open();

                folder.Search("ALL", "ALL", Day1, Day1);

                // With no common limits, the USL and LSL rows hold only their labels, and their
                // other eight cells are empty.
                Assert.Equal(new[] {
                    "USL        ",
                    "LSL        ",
                    At(Day1, "08:30:00") + " CP9 OK 1 OK 3.500 OK 12.40 OK",
                    At(Day1, "09:00:00") + " CP8 OK 1 OK 3.512 OK 12.41 OK",
                    At(Day1, "10:00:00") + " CP9 OK 1 OK 3.500 OK 12.40 OK",
                    At(Day1, "11:00:00") + " CP8 NG 1 OK 3.655 NG 12.41 OK" }, folder.Rows());
                Assert.True(folder.Grid.Columns[1].Visible);
            }
        }

        [Fact]
        public void NoFileInTheRangeEmptiesTheGridAndStopsPaging()
        {
            using (var folder = new TestFolder("CP8"))
            {
                folder.WriteAll("CP8", Day1, TestFolder.OkRows(30));
                folder.Open();
                folder.Search("CP8", "ALL", Day1, Day1);
                Assert.True(folder.Get<Button>("btnDown").Enabled);

                // Day2 has no file, so even the limit rows are expected to vanish.
                folder.Search("CP8", "ALL", Day2, Day2);

                Assert.Empty(folder.Rows());
                Assert.DoesNotContain(new[] { "btnTop", "btnUp", "btnDown", "btnBottom" }, name => folder.Get<Button>(name).Enabled);
            }
        }
    }
}
