using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DrawingManagement.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using UserInfoParking = DrawingManagementParking.Data.UserInfoParking;
using Newtonsoft.Json;
using WebApiServer;
using Xunit;

// The tests share static state (the signed-in user, the system tables): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrawingManagementParking.Tests
{
    /// <summary>
    /// The stand-in web API server in this process on a free port, and the client set up against it
    /// as Program.Main sets it up (command, user, system tables).
    /// </summary>
    public static class TestServer
    {
        /// <summary>A new server with a fresh store from the seed files; the client points at it.</summary>
        public static ApiServer Start()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new ApiServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            server.Start("http://localhost:" + port + "/api/");
            SystemVariable.APIUrl = "http://localhost:" + port + "/api";
            Properties.Settings.Default["WebAPI_Server"] = "localhost:" + port;
            Properties.Settings.Default["WebAPI_SecureFlg"] = false;
            SystemVariable.PrivateDataFileFolder = Path.Combine(Path.GetTempPath(), "dms-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(SystemVariable.PrivateDataFileFolder);
            DmsCommand.SetInstance(new DmsCommandParking());
            UserInfo.SetInstance(new UserInfoParking());
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), "Program") { WebAPI = WebAPIDefine.SystemInit })
            {
                Assert.True(req.DoPostAsync(false, "").Result);
                SystemTables.Labels = JsonConvert.DeserializeObject<DataTable>(req.ResJson["labels"].ToString());
                SystemTables.Messages = JsonConvert.DeserializeObject<DataTable>(req.ResJson["messages"].ToString());
                SystemTables.Options = JsonConvert.DeserializeObject<DataTable>(req.ResJson["options"].ToString());
            }
            return server;
        }

        /// <summary>A server as Start gives, with the user signed in.</summary>
        public static ApiServer SignedIn(string userId = "admin", string password = "admin123")
        {
            var server = Start();
            Assert.True(UserInfo.GetInstance().Authenticate(userId, password, SystemVariable.ApplicationLanguage ?? "JPN", "Test"));
            return server;
        }
    }
}
