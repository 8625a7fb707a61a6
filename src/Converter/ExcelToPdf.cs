/*
 * Converts one Excel workbook to PDF by driving Excel through COM interop. It creates the target
 * folder if needed, starts Excel with alerts off, opens the book read-only, exports it, closes the
 * book and quits Excel. Each stage catches its own exceptions, sets the result to false and writes
 * Message, so callers learn of failure from the return value. Finally blocks pass every COM
 * reference to ReleaseComObject, whether or not the export succeeded. Extentions lists input
 * extensions, but ConvertPdf does not check against it.
 */
using System.Collections.Generic;
using System.IO;
using System;

namespace DrawingManagementParking.Converter
{
    /// <summary>
    /// mimetype　→　Excelドキュメント
    /// excelドキュメント　→　PDF変換
    /// </summary>
    public class ExcelToPdf
    {
        public string Message { get; private set; }

        /// <summary>
        /// Entries carry the leading dot and are lower case, for example ".xlsx".
        /// </summary>
        public List<string> Extentions { get; private set; }

        public ExcelToPdf()
        {
            Message = "";
            Extentions = new List<string> { ".xls", ".xlsm", ".xlsx" };
        }

        /// <summary>
        /// PDF変換
        /// </summary>
        /// <returns></returns>
        public bool ConvertPdf(string srcFilePath, string dstFilePath)
        {
            bool okFlag = true;
            Microsoft.Office.Interop.Excel.Application app = null;

            try
            {
                Microsoft.Office.Interop.Excel.Workbook workbook = null;
                Microsoft.Office.Interop.Excel.Worksheet worksheet = null;

                try
                {
                    //フォルダないなら作る
                    if (false == Directory.Exists(Path.GetDirectoryName(dstFilePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(dstFilePath));
                    }

                    //Excel生成
                    app = new Microsoft.Office.Interop.Excel.Application();
                    // With alerts off, Excel does not stop on a prompt during open, export or
                    // close; the finally block below sets alerts back to true.
                    app.DisplayAlerts = false;

                    try
                    {
                        //ファイルオープン
                        workbook = app.Workbooks.Open(
                                                      srcFilePath,
                                                      false,
                                                      true /*ReadOnly*/,
                                                      IgnoreReadOnlyRecommended: true);

                        const Microsoft.Office.Interop.Excel.XlFixedFormatType xlFixedFormatType = Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF;
                        string filename = dstFilePath;
                        object xlFixedFormatQuality = Microsoft.Office.Interop.Excel.XlFixedFormatQuality.xlQualityStandard;
                        // Passed as IncludeDocProperties: the book's document properties go into the PDF.
                        const bool includeDocProperties = true;
                        // Passed as IgnorePrintAreas; false means any print areas defined in the
                        // workbook limit what is exported.
                        const bool ignorePrintAreas = false;
                        // Missing is passed for the From and To page arguments, which exports
                        // every page.
                        object missing = Type.Missing;
                        // False here means the finished PDF is not opened in a viewer.
                        object openAfterPublish = false;
                        object fixedFormatExtClassPtr = Type.Missing;

                        //ＰＤＦ形式保存
                        try
                        {
                        // An export failure is caught here so that the workbook is still closed
                        // afterwards; okFlag becomes false.
                        workbook.ExportAsFixedFormat(xlFixedFormatType,
                                                         filename,
                                                         xlFixedFormatQuality,
                                                         includeDocProperties,
                                                         ignorePrintAreas,
                                                         missing,
                                                         missing,
                                                         openAfterPublish,
                                                         fixedFormatExtClassPtr);
                        }
                        catch (Exception e)
                        {
                            okFlag = false;
                            Message = string.Format("Excel=>PDF変換でErrorが発生しました。{0}", e.Message);
                        }
                        

                        //ファイルクローズ
                        workbook.Close(false, Type.Missing, Type.Missing);
                    }
                    catch (Exception ex)
                    {
                        okFlag = false;
                        // If export and Close both fail, this message replaces the export message.
                        Message = string.Format("Excel=>PDF変換でErrorが発生しました。{0}", ex.Message);
                    }
                    finally
                    {
                        // Runs even when Open threw; the release helper skips nulls, such as a
                        // workbook that never opened, and returns null to clear each variable.
                        app.DisplayAlerts = true;
                        worksheet = (Microsoft.Office.Interop.Excel.Worksheet)ReleaseComObject(worksheet);
                        workbook = (Microsoft.Office.Interop.Excel.Workbook)ReleaseComObject(workbook);
                    }

                    //Excel終了
                    app.Quit();
                }
                catch (Exception ex)
                {
                    // Catches failures in folder creation, Excel startup and Quit; this message
                    // has no conversion prefix, which separates these failures from export errors.
                    okFlag = false;
                    Message = string.Format("Errorが発生しました。{0}", ex.Message);
                }
            }
            finally
            {
                // app is still null if Excel failed to start, and the helper then does nothing.
                app = (Microsoft.Office.Interop.Excel.Application)ReleaseComObject(app);
            }

            return okFlag;
        }

        /// <summary>
        /// COMオブジェクト解放 メソッド
        /// </summary>
        /// <param name="obj">COMオブジェクト</param>
        /// <returns>解放後null</returns>
        private object ReleaseComObject(object obj)
        {
            // The IsComObject check guards against Marshal.ReleaseComObject, which throws
            // ArgumentException for an object that is not a COM object.
            if (obj != null && System.Runtime.InteropServices.Marshal.IsComObject(obj))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
            }
            // Returning null lets the caller release a reference and clear its variable in one
            // statement.
            return null;
        }
    }
}
