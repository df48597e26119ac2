using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using HomeServer.Lib;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;

namespace HomeServer.Tests
{
    /// <summary>
    /// Both folders are named "music", which exercises how the key of a second folder with the same
    /// name is derived.
    /// </summary>
    public class DesktopTests
    {
        private readonly string _first;
        private readonly string _second;

        /// <summary>
        /// Two folders of the same name, "music", in different places.
        /// </summary>
        public DesktopTests()
        {
            ProgramFolder.Init(false);
            _first = Directory.CreateDirectory(Path.Combine(ProgramFolder.Directory, "a", "music")).FullName;
            _second = Directory.CreateDirectory(Path.Combine(ProgramFolder.Directory, "b", "music")).FullName;
        }

        [Fact]
        public void SharedFoldersAreAddedCheckedChangedAndDeleted()
        {
            Assert.True(Core.AddDirectory(_first));
            Assert.True(Core.AddDirectory(_second));
            // The second "music" folder is keyed "music1".
            Assert.Equal(new[] { "music", "music1" }, Core.GetDirectoriesKeysList());

            Assert.True(Core.ChangeCheckState(_first, false));
            Assert.False(Core.IsDirectoryChecked("music"));
            // The "sidebar" menu lists only checked folders.
            Assert.Equal(new JObject { { "music1", _second } }, JObject.Parse(Core.ComposeMenu("sidebar")));

            var changed = Path.Combine(ProgramFolder.Directory, "videos");
            // The changed folder is keyed by its new folder name and stays checked.
            Assert.True(Core.ChangeDirectory(_second, changed));
            Assert.Equal(new[] { _first, changed }, Core.GetDirectoriesPathsList());
            Assert.True(Core.IsDirectoryChecked("videos"));

            Assert.True(Core.DeleteDirectory(_first));
            Assert.Equal(new[] { changed }, Core.GetDirectoriesPathsList());
            Assert.True(Core.DeleteAllDirectories());
            Assert.Empty(Core.GetDirectoriesList());
        }

        [Fact]
        public void AppliedSettingsLoadBackAndDefaultsResetThem()
        {
            Core.AddDirectory(_first);
            Core.HsSettings.ShowHiddenFilesAndFolders = true;
            Core.HsSettings.ChangeDirectoriesCompressionLevel("Fastest");
            Assert.True(Core.SaveSettings());

            // Defaults are not saved, so LoadSettings below restores the saved values.
            Assert.True(Core.DefaultSettings());
            Assert.Equal(80, Core.HsSettings.CurrentPort);
            Assert.Equal(CompressionLevel.NoCompression, Core.HsSettings.DirectoriesCompressionLevel);
            Assert.Empty(Core.GetDirectoriesList());

            Assert.True(Core.LoadSettings());
            Assert.Equal(ProgramFolder.Port, Core.HsSettings.CurrentPort);
            Assert.True(Core.HsSettings.ShowHiddenFilesAndFolders);
            Assert.Equal(CompressionLevel.Fastest, Core.HsSettings.DirectoriesCompressionLevel);
            Assert.Equal(_first, new Directories().Load(Core.HsSettings.DirectoriesList)["music"].Path);
        }

        [Fact]
        public void CompressionLevelNamesMatchTheLevels()
        {
            var settings = new Settings();
            foreach (var name in new[] { "Optimal", "Fastest", "No Compression" })
            {
                settings.ChangeDirectoriesCompressionLevel(name);
                Assert.Equal(name, settings.DirectoriesCompressionLevelToString());
            }
            // An unknown name falls back to NoCompression.
            settings.ChangeDirectoriesCompressionLevel("Unknown");
            Assert.Equal(CompressionLevel.NoCompression, settings.DirectoriesCompressionLevel);
        }

        [Fact]
        public void StartOnSystemStartupWritesAndRemovesTheRunOnceValue()
        {
            const string runOnce = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\RunOnce";
            // Makes sure the key exists so OpenSubKey below does not return null.
            Registry.CurrentUser.CreateSubKey(runOnce).Close();

            Core.HsSettings.StartOnSystemStartup = true;
            Core.SaveSettings();
            using (var key = Registry.CurrentUser.OpenSubKey(runOnce))
                Assert.Equal(ProgramFolder.ExePath, key.GetValue("HomeServer"));

            Core.HsSettings.StartOnSystemStartup = false;
            Core.SaveSettings();
            using (var key = Registry.CurrentUser.OpenSubKey(runOnce))
                Assert.Null(key.GetValue("HomeServer"));
        }

        [Fact]
        public void ServerStartsAndStopsAndRecordsWhoConnected()
        {
            Assert.True(Core.StartServer());
            Assert.True(Core.ServerStatus());

            // Cleared so only the loopback address of this request is counted.
            Core.GetConnectedUsers().Clear();
            ProgramFolder.Get("status");
            Assert.Equal(new[] { "127.0.0.1" }, Core.GetConnectedUsers());

            Assert.True(Core.StopServer());
            Assert.False(Core.ServerStatus());

            // Without the web root StartServer must fail and the server stay stopped.
            Directory.Delete(ProgramFolder.WebViewPath, true);
            Assert.False(Core.StartServer());
            Assert.False(Core.ServerStatus());
        }

        [Fact]
        public void AStoppedHttpServerServesAgainWhenStartedAgain()
        {
            var server = new HttpServer(ProgramFolder.Port) { RootDirectory = ProgramFolder.WebViewPath };
            server.Start("127.0.0.1");
            server.Stop();
            // The listener loop closes the first listener on its own thread.
            Thread.Sleep(500);
            // The same port is used again; if the first listener still held the prefix, Start
            // would leave IsStarted false.
            server.Start("127.0.0.1");
            try
            {
                Assert.True(server.IsStarted);
                Assert.Equal("{ \"alive\": \"yes\" }", ProgramFolder.Get("status"));
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
