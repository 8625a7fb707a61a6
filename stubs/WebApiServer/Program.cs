// Stands in for the product's web API server, which is not part of this repository.
// Usage: mono WebApiServer.exe [port] [storeDir]
// Without a port it takes host:port and the virtual directory from the client's src/App.config
// (WebAPI_Server, WebContext), else localhost:8080/api.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace WebApiServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string server = "localhost:8080", context = "api";
            string config = FindAppConfig();
            if (config != null)
            {
                string xml = File.ReadAllText(config);
                var m = Regex.Match(xml, "name=\"WebAPI_Server\"[^>]*>\\s*<value>([^<]+)</value>");
                if (m.Success) server = m.Groups[1].Value.Trim();
                m = Regex.Match(xml, "key=\"WebContext\"\\s+value=\"([^\"]*)\"");
                if (m.Success) context = m.Groups[1].Value.Trim();
            }
            if (args.Length > 0) server = "localhost:" + args[0];
            string prefix = "http://" + server + "/" + context + "/";

            var api = new ApiServer(null, args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "store"));
            api.Start(prefix);
            Console.WriteLine("WebApiServer listening on " + prefix + " (files kept in " + api.Store.FileDir + ")");
            new ManualResetEvent(false).WaitOne();
        }

        /// <summary>src/App.config in a folder above the program</summary>
        private static string FindAppConfig()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "src", "App.config");
                if (File.Exists(path)) return path;
            }
            return null;
        }
    }
}
