/*
 * Calls DmsWebRequest and UserInfo directly, with no window, against a server started for each
 * test. The tests cover SystemInit's answer, sign-in by password and by ticket along with the
 * rights loaded, and uploading a file and downloading it again. The constructor installs a fresh
 * UserInfo as the shared instance, so each test starts signed out, and UserInfo.GetInstance
 * returns that object wherever the tests use it. The Collection attribute keeps these tests from
 * running in parallel with the other tests in the WebApi collection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using Newtonsoft.Json;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>
    /// DmsWebRequest and UserInfo against the stand-in web API server, started in this process on a free port.
    /// </summary>
    [Collection("WebApi")]
    public class WebRequestTests : IDisposable
    {
        private readonly ApiServer server;

        public WebRequestTests()
        {
            server = TestServer.Start();
            UserInfo.SetInstance(new UserInfo());
        }

        public void Dispose() => server.Stop();

        [Fact]
        public async System.Threading.Tasks.Task SystemInitAnswersTheStoredSettingsAndTables()
        {
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program"))
            {
                req.WebAPI = WebAPIDefine.SystemInit;
                Assert.True(await req.DoPostAsync(false, ""));
                // Maintenance must be 0 on an untouched server; SignInTests sets it to 1 to stop
                // the start.
                Assert.Equal("0", req.ResJson["systems"][TBM_SYSTEM.Maintenance.ToString()].ToString());
                // messages arrives as a JSON array, which Json.NET turns into a DataTable so its
                // rows can be searched by MESSAGE_ID.
                DataTable messages = JsonConvert.DeserializeObject<DataTable>(req.ResJson["messages"].ToString());
                Assert.Contains(messages.Rows.Cast<DataRow>(), r => "E0127".Equals(r["MESSAGE_ID"]));
                Assert.True(int.Parse(req.ResJson["httptimeout"].ToString()) > 0);
            }
        }

        [Fact]
        public void SignInChecksThePasswordAndKeepsTheRights()
        {
            UserInfo user = UserInfo.GetInstance();
            Assert.False(user.Authenticate("user1", "wrong", "JPN", "Program"));
            Assert.Equal("E0129", user.LoginMessageId);
            // A refused sign-in leaves Token null.
            Assert.Null(user.Token);

            Assert.True(user.Authenticate("user1", "user123", "JPN", "Program"));
            Assert.Equal("user1", user.UserId);
            Assert.NotEmpty(user.Token);
            // Rights are checked per form id: FOLDER is allowed, EXTENGROUP_MNT does not reach
            // SHOW, and GP0002R_Shijisho reaches EDIT for user1.
            Assert.True(user.checkAccessLevel(DmsCommonConstValue.FormId.FOLDER, DmsCommonConstValue.SECURITY.SECURITY_ALLOW));
            Assert.False(user.checkAccessLevelOver(DmsCommonConstValue.FormId.EXTENGROUP_MNT, DmsCommonConstValue.SECURITY.SHOW));
            Assert.True(user.checkAccessLevelOver(DmsCommonConstValue.FormId.GP0002R_Shijisho, DmsCommonConstValue.SECURITY.EDIT));

            // The ticket of that sign-in signs in again; a made-up one doesn't
            Assert.True(user.AuthenticateTicket("user1", user.Token, user.LoginDate, "Program"));
            // A new UserInfo offering a made-up token is refused, even with the login date of a
            // real sign-in.
            Assert.False(new UserInfo().AuthenticateTicket("user1", "nope", user.LoginDate, "Program"));
        }

        [Fact]
        public async System.Threading.Tasks.Task AnUploadedFileIsKeptAndDownloadedAgain()
        {
            // A unique folder under the temp path keeps repeated runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "webreq-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string local = Path.Combine(dir, "memo.txt");
            File.WriteAllText(local, "revision note");
            // Both items point to the same local file. The second names a record that does not
            // exist, so exactly one item ends up in ErrorFiles.
            var files = new System.Collections.Generic.List<DrawingManagementCommon.Files.DmsFileUploadItem>
            {
                new DrawingManagementCommon.Files.DmsFileUploadItem { LocalPath = local, RECORD_ID = "R000002", DOC_KIND_KBN = ".txt" },
                new DrawingManagementCommon.Files.DmsFileUploadItem { LocalPath = local, RECORD_ID = "NO_SUCH", DOC_KIND_KBN = ".txt" },
            };
            using (var up = new DmsWebRequest(UserInfo.GetInstance(), "Test") { WebAPI = WebAPIDefine.UploadMulti })
            {
                Assert.True(await up.FileuploadAsync(files, false));
                Assert.Single(up.DeserializeObject<System.Collections.Generic.List<DrawingManagementCommon.Files.DmsRecordFile>>("ErrorFiles"));
                // The FILE_ID of the first uploaded file is the key for the download.
                string fileId = up.ResJson["UploadedFiles"][0]["FILE_ID"].ToString();

                using (var down = new DmsWebRequest(UserInfo.GetInstance(), "Test") { WebAPI = WebAPIDefine.DmsDownload })
                {
                    down.SetParams("FILE_ID", fileId);
                    // Downloads into dir/out. The file must keep its uploaded name, memo.txt, and
                    // its text.
                    Assert.True(await down.DoDownload(Path.Combine(dir, "out"), null, false));
                    Assert.Equal("memo.txt", down.DownloadFileName);
                    Assert.Equal("revision note", File.ReadAllText(Path.Combine(dir, "out", "memo.txt")));
                    // The temp folder is removed only when every assertion before this line has
                    // passed.
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
