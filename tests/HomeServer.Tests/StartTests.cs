using System.IO;
using HomeServer.Lib;
using Xunit;

namespace HomeServer.Tests
{
    public class StartTests
    {
        [Fact]
        public void InitLoadsSettingsUsersAndFoldersAndStartsTheServer()
        {
            var shared = Directory.CreateDirectory(Path.Combine(ProgramFolder.Directory, "shared")).FullName;
            var directories = new Directories();
            directories.Add("shared", shared, true);

            // Settings, folders and the admin user are all passed to Init, so the assertions below
            // check what Core loaded back from them.
            Assert.True(ProgramFolder.Init(true, directories.Save(), new User { Username = "ann", Password = "pw", Role = "admin" }));

            Assert.False(Core.IsFirstStart);
            Assert.Equal("127.0.0.1", Core.HsSettings.CurrentIpAddress);
            Assert.Equal(ProgramFolder.Port, Core.HsSettings.CurrentPort);
            Assert.Equal("admin", Core.GetUserRoleByUsername("ann"));
            Assert.Equal(new[] { shared }, Core.GetDirectoriesPathsList());
            Assert.True(Core.ServerStatus());
            // The reply is compared as an exact string, so any change to its spacing or quoting
            // fails this test.
            Assert.Equal("{ \"alive\": \"yes\" }", ProgramFolder.Get("status"));
        }

        [Fact]
        public void InitWithoutSettingsFallsBackToDefaultsAndWritesThem()
        {
            // Init runs first so the program folder exists; deleting the settings file afterwards
            // is what makes Core.Init see a first start.
            ProgramFolder.Init(false);
            File.Delete(ProgramFolder.SettingsPath);
            // Without WebView the default StartServerOnStartup binds nothing to the default address.
            Directory.Delete(ProgramFolder.WebViewPath, true);
            try
            {
                Assert.True(Core.Init(ProgramFolder.ExePath));

                Assert.True(Core.IsFirstStart);
                Assert.True(File.Exists(ProgramFolder.SettingsPath));
                Assert.Equal(80, Core.HsSettings.CurrentPort);
                Assert.True(Core.HsSettings.StartServerOnStartup);
                Assert.Empty(Core.GetDirectoriesList());
                Assert.False(Core.ServerStatus());
            }
            finally
            {
                // Recreated even when an assertion fails, so later tests that serve pages still
                // find WebView.
                ProgramFolder.CreateWebView();
            }
        }
    }
}
