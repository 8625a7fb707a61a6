/*
 * Runs DmsRecordFileParking.DownloadSavePdfAt and CombinePdf against a test server started anew
 * for every test. The constructor points the private data folder into a temp folder unique to the
 * test, clears the label table, signs in user1 and answers every message box, recording its id in
 * shown. Dispose undoes all of this. In these tests only calls that pass true as the third
 * argument add to shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Message;
using DrawingManagementParking.Converter;
using DrawingManagementParking.Files;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>
    /// First-commit code on the shared library: DmsRecordFileParking (record PDFs fetched from the
    /// stand-in server into the private folder, then saved) and CombinePdf.
    /// </summary>
    [Collection("WebApi")]
    public class CommonLibraryTests : IDisposable
    {
        private readonly ApiServer server;
        /// <summary>
        /// Set when a test stops the server itself, so that Dispose does not stop it a second time.
        /// </summary>
        private bool stopped;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder, which
        /// Dispose deletes with everything in it.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "dms-common-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> shown = new List<string>();

        public CommonLibraryTests()
        {
            server = TestServer.Start();
            SystemVariable.PrivateDataFileFolder = Path.Combine(temp, "private");
            // Labels is static and the in-use test fills it, so it is reset here for the tests
            // that expect label ids in place of label text.
            SystemTables.Labels = null;
            UserInfo.SetInstance(new UserInfo());
            // The first test checks that the download lands under the private folder's user1
            // subfolder, so the sign-in must succeed before any test runs.
            Assert.True(UserInfo.GetInstance().Authenticate("user1", "user123", "JPN", "Test"));
            DMSMessageBox.Generic += Answer;
        }

        public void Dispose()
        {
            // The event is static, so without this line it would keep this instance alive and
            // record the message ids of later tests.
            DMSMessageBox.Generic -= Answer;
            if (!stopped) server.Stop();
            Directory.Delete(temp, true);
        }

        /// <summary>Answers every message box at once and keeps its id</summary>
        private void Answer(object sender, DmsGenericEventArgs e)
        {
            shown.Add(e.Id);
            e.Result = DialogResult.OK;
        }

        [Fact]
        public void SavePdfAtCopiesTheRecordPdfUnderTheRecordNameAndKeepsTheDownload()
        {
            string outDir = Path.Combine(temp, "out");
            Directory.CreateDirectory(outDir);
            var file = new DmsRecordFileParking("R000001", 2, "空港 配置図");

            Assert.True(file.DownloadSavePdfAt(null, outDir));
            string saved = Path.Combine(outDir, "空港 配置図.pdf");
            // The expected bytes are the test server's own file in Data/files under the build
            // output, so the saved PDF must be an unchanged copy.
            byte[] stored = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "files", "F000002.pdf"));
            Assert.Equal(stored, File.ReadAllBytes(saved));
            // The download sits in the user's private folder
            Assert.StartsWith(Path.Combine(SystemVariable.PrivateDataFileFolder, "user1"), file.Hidden_PdfPath);

            // A PDF already downloaded is not fetched again: the server is gone, the save still works
            server.Stop();
            // Dispose checks this flag and skips stopping the server again.
            stopped = true;
            // Deleting the saved copy forces the second call to write it again, which File.Exists
            // then shows.
            File.Delete(saved);
            // A new instance is used so that the earlier download can only be found on disk, not
            // held in the object.
            Assert.True(new DmsRecordFileParking("R000001", 2, "空港 配置図").DownloadSavePdfAt(null, outDir, true));
            Assert.True(File.Exists(saved));
            // Only the second call passed true, so its success message is the only one shown.
            Assert.Equal(new[] { DmsMessage.ID_SUCCESS_SAVE }, shown);
        }

        [Fact]
        public void SavePdfAtReportsAFileInUseWithTheLabelAndTheFileName()
        {
            string outDir = Path.Combine(temp, "out");
            Directory.CreateDirectory(outDir);
            var file = new DmsRecordFileParking("R000003", 1, "操作マニュアル");
            // FileShare.None holds the target open without sharing, so writing the PDF there fails
            // while this block runs.
            using (new FileStream(Path.Combine(outDir, "操作マニュアル.pdf"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.False(file.DownloadSavePdfAt(null, outDir));
            }
            Assert.Equal("E0094", file.MessageId);
            Assert.Equal("E0094", file.ResMessageId);
            // Without a label table the label's id stands for its text
            Assert.Equal(new[] { "LB0164_183", "操作マニュアル.pdf" }, file.ResMessageArgs);
            Assert.Empty(shown);

            // A table with only LABEL_ID and LABEL columns is enough for the label id to be
            // replaced by its text.
            SystemTables.Labels = new DataTable();
            SystemTables.Labels.Columns.Add("LABEL_ID");
            SystemTables.Labels.Columns.Add("LABEL");
            SystemTables.Labels.Rows.Add("LB0164_183", "図面");
            // FileMode.Open reopens the file made by the first lock and holds it again.
            using (new FileStream(Path.Combine(outDir, "操作マニュアル.pdf"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.False(file.DownloadSavePdfAt(null, outDir, true));
            }
            Assert.Equal(new[] { "図面", "操作マニュアル.pdf" }, file.ResMessageArgs);
            Assert.Equal(new[] { "E0094" }, shown);
        }

        [Fact]
        public void SavePdfAtFailsWithTheServersMessageForARecordWithoutPdf()
        {
            string outDir = Path.Combine(temp, "out");
            var file = new DmsRecordFileParking("R000002", 1, "空港 詳細図");
            // The output folder is never created in this test.
            Assert.False(file.DownloadSavePdfAt(null, outDir));
            // "No such data" is an error: the arguments stay the server's, not the continuable label
            Assert.Equal(DmsMessage.E0062, file.MessageId);
            Assert.False(DmsMessage.IsCanContinu(file.MessageId));
            // The call fails before anything is written, so not even the output folder is created.
            Assert.False(Directory.Exists(outDir));
            Assert.Empty(shown);
        }

        [Fact]
        public void CombinePdfAppendsThePagesInListOrderAndReportsAMissingFile()
        {
            Directory.CreateDirectory(temp);
            string a = Path.Combine(temp, "a.pdf"), b = Path.Combine(temp, "b.pdf"), all = Path.Combine(temp, "all.pdf");
            foreach (var (path, pages) in new[] { (a, 2), (b, 1) })
            {
                using (var doc = new PdfDocument())
                {
                    // Page widths mark where each page came from: 100 + 100 * pages + i gives 300
                    // and 301 for the two pages of a and 200 for the single page of b.
                    for (int i = 0; i < pages; i++) doc.AddPage().Width = PdfSharp.Drawing.XUnit.FromPoint(100 + 100 * pages + i);
                    doc.Save(path);
                }
            }
            var combine = new CombinePdf();
            Assert.True(combine.Combine(new List<string> { a, b }, all));
            using (var doc = PdfReader.Open(all, PdfDocumentOpenMode.Import))
            {
                // The widths read back as 300, 301, 200, which shows that a's pages come first and
                // in their own order.
                Assert.Equal(new double[] { 300, 301, 200 }, new[] { doc.Pages[0].Width.Point, doc.Pages[1].Width.Point, doc.Pages[2].Width.Point });
            }

            // A list that names a file which does not exist makes Combine return false and set
            // Message.
            Assert.False(combine.Combine(new List<string> { a, Path.Combine(temp, "none.pdf") }, all));
            Assert.False(string.IsNullOrEmpty(combine.Message));
        }
    }
}
