using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using HomeServer.Lib;
using Xunit;

// Core is static: the tests share it and run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HomeServer.Tests
{
    /// <summary>
    /// One temporary program folder for the whole run, because Core keeps the WebView path of its
    /// first StartServer for the whole process.
    /// </summary>
    public static class ProgramFolder
    {
        public static readonly string Directory = Path.Combine(Path.GetTempPath(), "HomeServer.Tests." + Guid.NewGuid().ToString("N"));
        public static readonly string ExePath = Path.Combine(Directory, "HomeServer.exe");
        public static readonly string SettingsPath = Path.Combine(Directory, "HomeServer.settings");
        public static readonly string UsersPath = Path.Combine(Directory, "users.xml");
        public static readonly string WebViewPath = Path.Combine(Directory, "WebView");
        public static int Port { get; private set; }

        /// <summary>
        /// Writes a HomeServer.settings that points at 127.0.0.1 and a free port, and a users.xml,
        /// then runs Core.Init as the program does. A running server is stopped first.
        /// </summary>
        public static bool Init(bool startServer, string directoriesList = "{}", params User[] users)
        {
            if (Core.ServerStatus())
                Core.StopServer();
            CreateWebView();
            Port = FreePort();
            new Settings
            {
                CurrentIpAddress = "127.0.0.1",
                CurrentPort = Port,
                DirectoriesList = directoriesList,
                StartServerOnStartup = startServer,
                DirectoriesCompressionLevel = CompressionLevel.NoCompression
            }.Save(SettingsPath);
            new UsersList(users.ToList()).Save(UsersPath);
            return Core.Init(ExePath);
        }

        /// <summary>
        /// The program's own WebView, as the build copies it beside the tests.
        /// </summary>
        public static void CreateWebView()
        {
            var source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebView");
            System.IO.Directory.CreateDirectory(WebViewPath);
            foreach (var file in System.IO.Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                var target = WebViewPath + file.Substring(source.Length);
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }

        public static string Url(string path)
        {
            return "http://127.0.0.1:" + Port + "/" + path;
        }

        public static string Get(string path)
        {
            using (var client = new HttpClient())
                return client.GetStringAsync(Url(path)).Result;
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
