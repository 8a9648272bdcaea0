/*
 * Holds static state shared across the program: folder and INI file paths built from the startup
 * folder, the current model, width values and shared data tables.
 */
using System.Data;
using System.Windows.Forms;

namespace ViewResult
{
    class PV
    {
        public static string initDir = Application.StartupPath + "\\Product";
        public static string IniFile = Application.StartupPath + "\\ViewResult.ini";
        public static string Model;

        public static int startPosition;
        public static int itemWidth;
        public static int timeWidth;
        public static int operatorWidth;
        public static DataTable tbFiles = new DataTable();
        public static DataTable tbResult0;
        public static DataTable tbResult1;
    }
}
