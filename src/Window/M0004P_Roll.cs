/*
 * Adds a button to the inherited role-definition screen that saves the role grid's displayed
 * contents as a CSV file. The constructor passes the three startup tables to the base form and
 * keeps its own copies of them, including a fresh copy of the role table in the inherited
 * editRollPg. Clicking the button asks for a file name, then builds the header and data lines from
 * the Spr_Roll sheet's cell text and writes them out.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Util;
using DrawingManagement.Window;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagementParking.Window
{
    // 製図課専用版の職権定義画面
    public class M0004P_Roll : DrawingManagement.Window.M0004_Roll
    {
        /// <summary>
        /// Placed into the inherited Lay_Button layout at column 2, row 0.
        /// </summary>
        private DmsButton Btn_outputAllMember;

        // データベースからの最初の取得結果を記録しておく。
        private DataTable receiveRollPg = new DataTable();
        private DataTable receiveUser = new DataTable();
        private DataTable receiveSecurity = new DataTable();

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// <para>機　能　説　明： 画面起動時の初期データを受信してコンストラクタを終了する</para>
        /// </summary>
        public M0004P_Roll(DataTable RollPgList, DataTable UserList, DataTable AccessList) : base(RollPgList, UserList, AccessList)
        {
            // Runs after the base constructor has finished, because the button is added to the
            // base form's Lay_Button.
            InitializeComponent();

            receiveRollPg = RollPgList.Copy();
            // Replaces the inherited editRollPg with its own copy, so edits to it leave RollPgList
            // and receiveRollPg unchanged.
            editRollPg = RollPgList.Copy();
            receiveUser = UserList.Copy();
            receiveSecurity = AccessList.Copy();
        }

        private void Btn_outputAllMember_Click(object sender, EventArgs e)
        {
            DataTable entryData = this.editRollPg;

            try
            {
                // CSV出力機能
                // CSVを出力してファイルを閉じるまで、次の処理に行かない。
                this.OutputCsv(2, entryData);
            }
            catch (Exception ex)
            {
                // Failures from the dialog or the file write are shown to the user instead of
                // escaping the click handler.
                this.ShowException(ex);
            }
        }

        private void OutputCsv(int mode, DataTable sprinfo)
        {
            string strColName = "";
            SaveFileDialog sfdialog = new SaveFileDialog();

            // デフォルトのファイル名を空白とし、拡張子はcsv指定とする。
            sfdialog.FileName = "";
            sfdialog.AddExtension = true;
            sfdialog.Filter = "csv file (*.csv)|*.csv";

            // 出力ファイル名及び場所の指定
            if (sfdialog.ShowDialog() == DialogResult.OK)
            {


                DataTable OutputSprinfo = sprinfo.Copy();
                // 行列数を取得
                int ColCount = Spr_Roll.ActiveSheet.ColumnHeader.Columns.Count;
                int RowCount = Spr_Roll.ActiveSheet.Rows.Count;

                var strCsvHeader = new List<string>();
                var TmpValueList = new List<string>();
                System.Collections.Generic.List<String> ListObj_LineSet = new System.Collections.Generic.List<String>();
                // CSVヘッダー

                for (int l = 0; l < ColCount; l++)
                {
                    // Keeps column 0 and columns 5 onward and drops columns 1 to 4. For example,
                    // with 7 columns, columns 0, 5 and 6 are written.
                    if (l < 1 || l > 4)
                    {
                        strColName = this.Spr_Roll.ActiveSheet.ColumnHeader.Cells[0, l].Text;
                        strCsvHeader.Add(strColName);
                    }
                }
                // csv ヘッダーのlinesetに追加
                ListObj_LineSet.Add(String.Join(",", strCsvHeader));
                // CSV ワーク区分、職務名、担当者
                for (int j = 0; j < RowCount; j++)
                {
                    // The list is reused for every row, so it is cleared before each row is
                    // collected.
                    TmpValueList.Clear();
                    for (int i = 0; i < ColCount; i++)
                    {
                        // CSV　ワーク区分、職務名、担当者まで
                        if (i < 1 || i > 4)
                        {
                            // The cell's displayed Text is exported, so the file holds what the
                            // grid shows rather than the DataTable's raw values.
                            TmpValueList.Add(this.Spr_Roll.ActiveSheet.Cells[j, i].Text);
                        }

                    }
                    ListObj_LineSet.Add(String.Join(",", TmpValueList));
                }

                //ファイル構成に沿ってデータを成形し、出力
                using (StreamWriter sw = new StreamWriter(sfdialog.FileName, false, Encoding.GetEncoding("shift-jis")))
                {
                    foreach (string text in ListObj_LineSet)
                    {
                        sw.WriteLine(text);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Btn_outputAllMember = new DmsButton();
            this.Lay_Button.Controls.Add(this.Btn_outputAllMember, 2, 0);
            this.Btn_outputAllMember.LabelTypeId = LabelId.M0004_outputAllMember;
            this.Btn_outputAllMember.Location = new System.Drawing.Point(176, 4);
            this.Btn_outputAllMember.Margin = new Padding(4);
            this.Btn_outputAllMember.Name = "Btn_outputAllMember";
            this.Btn_outputAllMember.Size = new System.Drawing.Size(77, 26);
            this.Btn_outputAllMember.TabIndex = 9;
            this.Btn_outputAllMember.Click += new EventHandler(this.Btn_outputAllMember_Click);
        }


    }
}
