using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ViewResult
{
    public partial class Main : Form
    {
        DataRow rowTb;
        StreamReader sr;
        string dataDir;
        string lastFileName;
        string strLine;
        int cntItem;
        int currentRow;
        int currentCol;

        public Main()
        {
            InitializeComponent();
            initData();

            foreach (var _dir in Directory.GetDirectories(PV.initDir))
            {
                // The +1 drops the path separator, leaving only the model folder name.
                string dirName = _dir.Substring(PV.initDir.Length + 1);
                cboModel.Items.Add(dirName);
            }
            cboModel.Text = PV.Model;
            // Index 1 is "OK", so the first load shows passing rows only.
            cboDecision.SelectedIndex = 1;
        }

        private void Main_Load(object sender, EventArgs e)
        {
            loadDtgResult();
        }

        private void loadDtgResult() 
        // PV.tbFiles -- *.ALL 파일 인덱스 리스트 DataTable
        // PV.tbResult0 -- USL, LSL 추가되지 않은 DataRow
        // PV.tbResult1 -- USL, LSL 추가된 DataRow
        {
            PV.tbFiles.Rows.Clear();

            if (cboModel.Text == "ALL")
            {
                foreach (string _dir in Directory.GetDirectories(PV.initDir))
                {
                    dataDir = _dir + @"\data";         // modelDir + @"\data"; ex. ...\ViewTool\CP8\data
                    readFiles();
                }
            }
            else
            {
                // Each model's files are in <initDir>\<model>\data.
                dataDir = PV.initDir + "\\" + cboModel.Text + @"\data";
                readFiles();
            }

            if (PV.tbFiles.Rows.Count > 0)
            {
                // Date is "yyyy-MM-dd" text, so ordering it as a string is chronological. The last
                // row gives the newest file, which defines the columns and the limits.
                var latestItem    // 최신의 Dir, FileName을 활용하여 최신의 측정 항목(Item)을 구한다.
                    = PV.tbFiles.AsEnumerable().OrderBy(row => row.Field<string>("Date")).ThenBy(row => row.Field<string>("WorkTime")).LastOrDefault();
                var latestDir = latestItem.Field<string>("Dir");
                var latestFileName = latestItem.Field<string>("FileName");
                readLastFile(latestDir, latestFileName);

                // tbResult0 - files의 이디렉토리에서 파일을 읽어 DataRow에 Add
                insertDataTable();

                // USL, LSL DataRow에 추가
                insertUSL();
                   
                // With ALL, rows from several models are merged, so they are re-sorted by 측정일시.
                // Its "yyyy-MM-dd HH:mm:ss" text sorts in time order.
                if (cboModel.Text == "ALL")
                {
                    DataView dv = new DataView(PV.tbResult0);
                    dv.Sort = "측정일시 ASC";
                    foreach (DataRowView drView in dv)
                    {
                        PV.tbResult1.ImportRow(drView.Row);
                    }
                }
                else
                {
                    foreach (DataRow row in PV.tbResult0.Rows)
                    {
                        PV.tbResult1.ImportRow(row);
                    }
                }

                dtgResult.DataSource = PV.tbResult1;    // result table is assigned to the DataGridView's DataSource property
                dtgResult.AutoResizeColumns();

                // Freezing row 1 also freezes row 0, so the USL and LSL rows stay at the top while
                // the data scrolls.
                dtgResult.Rows[1].Frozen = true;    // USL, LSL Rows is frozen

                if (cboModel.Text == "ALL")
                {
                    dtgResult.Columns[1].Visible = true;    // 모델명 show
                }
                else
                {
                    dtgResult.Columns[1].Visible = false;   // 모델명 hide
                }

                // The 판정# columns are only hidden. CellFormatting still reads them to color the
                // value cells red.
                for (int i=0; i<cntItem; i++)
                {
                    dtgResult.Columns[(4 + (i * 2))].Visible = false;   // 판정# Hide
                }

                // A column clicked before this search may be gone or hidden now, and paging can't
                // move to it, so it then starts again from column 0.
                if (currentCol >= dtgResult.Columns.Count || !dtgResult.Columns[currentCol].Visible)
                    currentCol = 0;

                // Rows 0 and 1 are USL and LSL, so index 2 is the first measurement row.
                if (dtgResult.Rows.Count > 2)
                    dtgResult.CurrentCell = dtgResult[0, 2];
                else
                    dtgResult.CurrentCell = dtgResult[0, 0];

                // Paging is enabled only when the rows exceed one screen. 26 rows are the 2 limit
                // rows plus 24 data rows.
                if (dtgResult.Rows.Count > 26)
                {
                    btnTop.Enabled = true;
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                    btnBottom.Enabled = true;
                }
                else
                {
                    btnTop.Enabled = false;
                    btnUp.Enabled = false;
                    btnDown.Enabled = false;
                    btnBottom.Enabled = false;
                }
            }
            else
            {
                dtgResult.DataSource = null;
                dtgResult.Refresh();

                btnTop.Enabled = false;
                btnUp.Enabled = false;
                btnDown.Enabled = false;
                btnBottom.Enabled = false;
            }

            // The handler reads the 판정# columns of the new table, so it is subscribed only once
            // a load has set them, and every search removes it before the next load.
            dtgResult.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgResult_CellFormatting);
        }

        private void readFiles()
        {
            // tbFile - dataDir(경로)의 Files(파일)를 읽어 파일명에서 FileName, Date를 추출
            // dataDir directory의 화일을 읽어 파일명에서 date추출 해서 PV.tbFiles(dataTable) Add

            DataRow rowFiles;

            // The pickers' text is parsed back with the current culture, so the short date format
            // has to parse in that same culture.
            DateTime fromDt = DateTime.Parse(dtpFromDate.Text);
            DateTime toDt = DateTime.Parse(dtpToDate.Text);

            foreach (string _file in Directory.GetFiles(dataDir, "*.ALL", SearchOption.TopDirectoryOnly).OrderBy(f => f))
            {
                string fileName = Path.GetFileNameWithoutExtension(_file);

                // The first 10 characters of the file name are parsed as its date. Both ends of
                // the range are inclusive.
                if ((DateTime.Parse(fileName.Substring(0,10)) >= fromDt) && (DateTime.Parse(fileName.Substring(0,10)) <= toDt))
                {
                    rowFiles = PV.tbFiles.NewRow();
                    rowFiles[0] = dataDir;   // 해당 Model의 data Directory
                    rowFiles[1] = fileName + ".ALL";         // 전체 경로 제거 후 Rows add
                    rowFiles[2] = fileName.Substring(0, 10);   // 파일명의 날짜
                    PV.tbFiles.Rows.Add(rowFiles);
                }
            }
        }

        private void readLastFile(string _dataDir, string _FileName)
        {
            // 가장 최신의 측정 파일을 읽고, tbResult0, tbRsult1 DataTable을 설정(정의)한다.
            // tbResult0 설정
            PV.tbResult0 = new System.Data.DataTable();
            // tbResult1 설정
            PV.tbResult1 = new System.Data.DataTable();

            lastFileName = _dataDir + "\\" + _FileName;
            sr = new System.IO.StreamReader(lastFileName, System.Text.Encoding.Default, true);
            sr.ReadLine();
            strLine = sr.ReadLine();
            // The item count is the 5 characters at index 9 of line 2. That count sets the column
            // layout: 3 fixed columns, then a value/decision pair per item. Example: 3 items give
            // 9 columns, with values at 3, 5, 7 and decisions at 4, 6, 8.
            cntItem = int.Parse(strLine.Substring(9, 5).Trim());    // 측정항목 수

            string[] colItems = new string[3 + (cntItem * 4)];      // 측정정보 Column array 생성
            colItems[0] = "측정일시";    // 0 ~ 2 Columns(받아온 자료행의 측정정보)
            colItems[1] = "모델";
            colItems[2] = "판정";

            strLine = sr.ReadLine();    // fixture#

            sr.Close();

            for (int j=0; j<cntItem; j++) // 받아온 Columns(측정정보 항목수(cntItem))
            {
                // Item names come from line 3 using the same fixed-width slicing as the limit
                // lines, without the +1 shift of data lines.
                colItems[3 + (j*2)] = PF.SubStringB(strLine, PV.startPosition + j * PV.itemWidth, PV.itemWidth).Trim();
                colItems[4 + (j*2)] = "판정" + (j+1).ToString();
            }

            for (int j = 0; j < (3 + cntItem * 2); j++) // Column_1 ~ Last(마지막) 자료 Array[4 + cntItem*2](cntItem)
            {
                PV.tbResult0.Columns.Add(colItems[j], typeof(string)); // add the column specified
                PV.tbResult1.Columns.Add(colItems[j], typeof(string));
            }
        }
        private void insertDataTable()
        {
            string tbFileName, fileDate;
            float[] LSLData = new float[cntItem];     // 측정항목 기준값(LSL) Array Define
            float[] USLData = new float[cntItem];     // 측정항목 기준값(USL) Array Define
            float itemData;
            int cntNg;

            foreach (DataRow dr in PV.tbFiles.Rows)
            {
                tbFileName = dr[0].ToString() + "\\" + dr[1].ToString();
                fileDate = dr[2].ToString();

                sr = new System.IO.StreamReader(tbFileName, System.Text.Encoding.Default, true);
                strLine = sr.ReadLine();                    // Line 1 모델명
                string modelName = strLine.Substring(5).Trim();    // modelName
                strLine = sr.ReadLine();                    // Line 2 측정항목 수
                // Every file in the range must have the same item count as the newest file,
                // because the table columns were built from that file. On the first mismatch no
                // further file is read. Rows already added from earlier files are still shown.
                if (int.Parse(strLine.Substring(9, 5)) != cntItem)
                {
                    sr.Close();
                    MessageBox.Show(dr[1].ToString() + " 측정 항목 수 오류");
                    return;
                }

                sr.ReadLine();                              // Line 3
                sr.ReadLine();                              // Line 4
                sr.ReadLine();                              // Line 5

                strLine = sr.ReadLine();                    // Line 6 USL
                for (int i = 0; i < cntItem; i++)
                {
                    // 측정 파일 규격에 맞게 Line 6 USL 읽어온다. USLData[] array에 insert
                    USLData[i] = float.Parse(strLine.Substring((PV.startPosition + (i * PV.itemWidth)), PV.itemWidth).Trim());
                }

                strLine = sr.ReadLine();    // Line 7 LSL
                for (int i = 0; i < cntItem; i++)
                {
                    // 측정 파일 규격에 맞게 Line 7 LSL 읽어온다. LSLData[] array에 insert 
                    LSLData[i] = float.Parse(strLine.Substring((PV.startPosition + (i * PV.itemWidth)), PV.itemWidth).Trim());
                }

                while (sr.EndOfStream != true)
                {   //Line 8 ~ EOF file 
                    strLine = sr.ReadLine();    // 1 Line 읽어온다. DataType = string, 파일 내용 = 측정 Value ex) 정처 3.5347
                    // Lines of 10 characters or less, such as trailing blank lines, are skipped as
                    // non-data.
                    if (strLine.Length > 10)
                    {   // If EOF -- Line 길이 = 0 or 1
                        cntNg = 0;  // 측정항목별 불량 수 Count Reset

                        // 판정, Result Data Make
                        rowTb = PV.tbResult0.NewRow();      // new row 생성
                        // The time field starts one character after the last item column. Example:
                        // with startPosition 10, itemWidth 8 and 3 items, it is read from index 10
                        // + 24 + 1 = 35 for timeWidth characters. The result must match
                        // "yyyy-MM-dd HH:mm:ss" or ParseExact below throws.
                        rowTb[0] = fileDate + " " + strLine.Substring((PV.startPosition + (cntItem * PV.itemWidth) + 1) , PV.timeWidth).Trim();    // 측정일시

                        DateTime dtmeasureDateTime = DateTime.ParseExact(rowTb[0].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        // A row whose time is before 08:00 is moved to the next calendar day, so a
                        // file covers one shift that runs past midnight. Example: 03:15 read from
                        // the file for day D is stored as D+1 03:15, and 07:59 moves too, but
                        // 08:00 stays on D.
                        if (dtmeasureDateTime.Hour < 8)
                        {
                            rowTb[0] = dtmeasureDateTime.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        rowTb[1] = modelName;   // 모델명

                        rowTb[2] = "";   // 판정(빈칸)
                        for (int i = 0; i < cntItem; i++)
                        {   // 측정항목 cntItem - 1
                                // Data lines are read one character further right than the USL and
                                // LSL lines (the +1). Item i of a data line starts at
                                // startPosition + i*itemWidth + 1.
                                rowTb[3 + (i * 2)] = strLine.Substring((PV.startPosition + (i * PV.itemWidth) + 1), PV.itemWidth).Trim();
                                // 측정항목별 = Data String
                                itemData = float.Parse(rowTb[3 + (i * 2)].ToString());
                                // Item 0 is the fixture number. It is always marked OK and never
                                // compared with its limits, so it never adds to cntNg.
                                if (i == 0) // fixture
                                {
                                    rowTb[4 + (i * 2)] = "OK";
                                }
                                else if (itemData > USLData[i] || itemData < LSLData[i])
                                {   // 측정항목 데이터 > USL 이거나 < LSL 이라면...
                                    rowTb[4 + (i * 2)] = "NG";  // 측정항목..OK/NG
                                    cntNg++;
                                }
                                else
                                {
                                    rowTb[4 + (i * 2)] = "OK";
                                }
                        }

                        if (cntNg > 0)
                        {   // 측정항목별 NG > 0 이라면 (측정항목 1개라도 NG라면) 판정 = "NG"
                            rowTb[2] = "NG";
                        }
                        else
                        {
                            rowTb[2] = "OK";    // Result0 = decision(판정)
                        }

                        // The pass/fail filter is applied as rows are read. Rows that don't match
                        // are never added, so the grid and the export hold only matching rows.
                        if (cboDecision.Text == "ALL")
                        {   // cboDecision.text = decision(판정) param String
                            PV.tbResult0.Rows.Add(rowTb);   // tbResult0(DataTable) 
                        }
                        else if (cboDecision.Text == rowTb[2].ToString())
                        {   // 판정 = param
                            PV.tbResult0.Rows.Add(rowTb);
                        }
                    }
                }

                sr.Close();
            }
        }

        private void insertUSL()
        {
            sr = new System.IO.StreamReader(lastFileName, System.Text.Encoding.Default, true);
            sr.ReadLine();              // skip line1
            sr.ReadLine();              // skip line2
            sr.ReadLine();              // skip line3
            sr.ReadLine();              // skip line4
            sr.ReadLine();              // skip line5

            rowTb = PV.tbResult1.NewRow();      // USL, LSL rows insert
            rowTb[0] = "USL";
            rowTb[1] = "";
            rowTb[2] = "";
            // With ALL the models may have different limits, so the USL and LSL cells are left
            // blank instead of taking the newest file's values.
            if (cboModel.Text == "ALL")
            {
                for (int i = 0; i < cntItem; i++)
                {
                    rowTb[(3 + (i * 2))] = "";    // A Column Item Value Assign
                    rowTb[(4 + (i * 2))] = "";    // A Column Decision Value Assign
                }
            }
            else
            {
                // Lines 6 and 7 of the newest file hold USL and LSL, read without the +1 shift
                // used for data lines.
                strLine = sr.ReadLine();                    // line6 ...after skip line 5
                for (int i = 0; i < cntItem; i++)
                {
                    rowTb[3 + (i * 2)] = strLine.Substring((PV.startPosition + (i * PV.itemWidth)), PV.itemWidth).Trim();    // A Column Item Value Assign
                    rowTb[4 + (i * 2)] = "";    // A Column Decision Value Assign
                }
            }
            PV.tbResult1.Rows.Add(rowTb);           // Add USL Row to DataTable

            rowTb = PV.tbResult1.NewRow();
            rowTb["측정일시"] = "LSL";
            rowTb["모델"] = "";
            rowTb["판정"] = "";
            if (cboModel.Text == "ALL")
            {
                for (int i = 0; i < cntItem; i++)
                {
                    rowTb[3 + (i * 2)] = "";    // A Column Item Value Assign
                    rowTb[4 + (i * 2)] = "";    // A Column Decision Value Assign
                }
            }
            else
            {
                strLine = sr.ReadLine();                   // line7 ...after line 6
                for (int i = 0; i < cntItem; i++)
                {
                    rowTb[3 + (i * 2)] = strLine.Substring((PV.startPosition + (i * PV.itemWidth)), PV.itemWidth).Trim();    // A Column Item Value Assign
                    rowTb[4 + (i * 2)] = "";    // A Column Decision Value Assign
                }
            }
            PV.tbResult1.Rows.Add(rowTb);           // Add LSL Row to DataTable

            sr.Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            dtgResult.CellFormatting -= new DataGridViewCellFormattingEventHandler(dtgResult_CellFormatting);
            Cursor.Current = Cursors.WaitCursor;
            loadDtgResult();
            Cursor.Current = Cursors.Default;
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(@"C:\Result") == false)
            {
                Directory.CreateDirectory(@"C:\Result");
            }
            saveFileDialog1.InitialDirectory = @"C:\Result";
            saveFileDialog1.FileName = cboModel.Text + DateTime.Now.ToString("_yyyyMMdd_HHmmss");
            saveFileDialog1.DefaultExt = "csv";
            saveFileDialog1.Filter = "csv Files (*.csv)|*.csv";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.StreamWriter wr;

                // The dialog has asked before replacing an existing file, so it is overwritten.
                wr = new StreamWriter(saveFileDialog1.FileName, false, System.Text.Encoding.Default);

                // write a the header
                for (int k = 0; k < dtgResult.Columns.Count; k++)
                {
                    wr.Write(dtgResult.Columns[k].HeaderText);
                    if (k != dtgResult.Columns.Count - 1)
                        wr.Write(",");
                }

                // write a line terminator
                wr.Write(wr.NewLine);

                // write all the rows
                foreach (DataGridViewRow dgvr in dtgResult.Rows)
                {
                    for (int i = 0; i < dtgResult.Columns.Count; i++)
                    {
                        // Hidden 판정# columns are written too, since the loop covers every column.
                        wr.Write(dgvr.Cells[i].Value.ToString());
                        if (i != dtgResult.Columns.Count - 1)
                            wr.Write(",");
                    }

                    // write a line terminator
                    wr.Write(wr.NewLine);
                }

                wr.Close();
            }
        }

        private void btnTop_Click(object sender, EventArgs e)
        {
            // currentCol is updated by clicks on data cells, so paging keeps the column the user
            // last clicked while a search still shows it. Row 0 first makes Mono's grid scroll up
            // after a jump to the last row.
            dtgResult.CurrentCell = dtgResult[currentCol, 0];
            dtgResult.CurrentCell = dtgResult[currentCol, 2];
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            currentRow = dtgResult.CurrentRow.Index;
            dtgResult.CurrentCell = dtgResult[currentCol, 0];   // as in btnTop_Click, for Mono's scrolling
            // A page is 23 rows. Below row 25 a full step up would reach the limit rows, so it
            // stops at row 2, the first data row.
            if (currentRow < 25)    // Row 24까지..23을 빼면 LSL Row(1)에 닿으므로 Row(2)로 이동
                dtgResult.CurrentCell = dtgResult[currentCol, 2];
            else
                dtgResult.CurrentCell = dtgResult[currentCol, currentRow - 23];
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            currentRow = dtgResult.CurrentRow.Index;
            // 스크롤바 끝을 고려한 "끝 - 23"을 한다.
            if (currentRow < (dtgResult.Rows.Count - 23))
                dtgResult.CurrentCell = dtgResult[currentCol, currentRow + 23];
            else
                // else에 넘어가면 마지막 Row로 이동한다.
                dtgResult.CurrentCell = dtgResult[currentCol, dtgResult.Rows.Count - 1];
        }

        private void btnBottom_Click(object sender, EventArgs e)
        {
            dtgResult.CurrentCell = dtgResult[currentCol, dtgResult.Rows.Count - 1];
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dtgResult_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)    // not a header
            {
                currentCol = e.ColumnIndex;
            }
        }

        private void dtgResult_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Rows 0 and 1 (USL, LSL) are shaded green. From row 2 on, a row is reset to white and
            // then colored by its decisions.
            if (e.RowIndex == 0)
            {
                dtgResult.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(192, 255, 192);
            }
            else if (e.RowIndex == 1)
            {
                dtgResult.Rows[1].DefaultCellStyle.BackColor = Color.FromArgb(192, 255, 192);
            }
            else if (e.RowIndex > 1)
            {
                dtgResult.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                // 판정, NG cell red color
                if (dtgResult[2, e.RowIndex].Value.ToString() == "NG")
                {
                    dtgResult[2, e.RowIndex].Style.ForeColor = Color.Red;
                }
                // 측정값 cell "NG"이면 red color
                for (int i = 0; i < cntItem; i++)
                {
                    if (dtgResult[(4 + (i * 2)), e.RowIndex].Value.ToString() == "NG")
                    {
                        dtgResult[(3 + (i * 2)), e.RowIndex].Style.ForeColor = Color.Red;
                    }
                }
            }
        }

        private void dtgResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Header numbers are the row index minus 1, so row 2 shows 1. USL and LSL get no
            // number.
            var rowIdx = (e.RowIndex - 1).ToString();

            var headerBounds = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dtgResult.RowHeadersWidth - 4, e.RowBounds.Height);

            if (e.RowIndex > 1)
            {
                TextRenderer.DrawText(e.Graphics, rowIdx, dtgResult.RowHeadersDefaultCellStyle.Font, headerBounds, dtgResult.RowHeadersDefaultCellStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }

                // get our current "TopMost" value (ours will always be false though)
                bool top = TopMost;

                // make our form jump to the top of everything
                TopMost = true;

                // set it back to whatever it was
                TopMost = top;
            }

            base.WndProc(ref m);
        }

        private void initData()
        // 전역 변수를 초기화한다.
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(PV.initDir + "\\CurrentModel.TXT", System.Text.Encoding.Default, true);
            // The first line of CurrentModel.TXT is the model selected at startup.
            PV.Model = sr.ReadLine().Trim();
            sr.Close();

            // These widths and offsets come from the ini settings and drive all fixed-width
            // slicing of the measurement files.
            PV.startPosition = int.Parse(PF.Getinivalue("Position", "Start_Position"));
            PV.itemWidth = int.Parse(PF.Getinivalue("Position", "Item_Width"));
            PV.timeWidth = int.Parse(PF.Getinivalue("Position", "Time_Width"));
            PV.operatorWidth = int.Parse(PF.Getinivalue("Position", "Operator_Width"));

            // tbFiles column 내용 입력
            PV.tbFiles.Columns.Add("Dir", typeof(string));
            PV.tbFiles.Columns.Add("FileName", typeof(string));
            PV.tbFiles.Columns.Add("Date", typeof(string));
            PV.tbFiles.Columns.Add("WorkTime", typeof(string));
        }
    }
}
