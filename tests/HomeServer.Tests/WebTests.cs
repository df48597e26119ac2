using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using HomeServer.Lib;
using Newtonsoft.Json.Linq;
using Xunit;

namespace HomeServer.Tests
{
    public class WebTests
    {
        /// <summary>
        /// Every refused action must answer with exactly this body.
        /// </summary>
        private const string Refused = "{ \"error\": \"Permissions error!\" }";
        private readonly string _shared;
        private readonly string _sub;

        /// <summary>
        /// A shared folder with a.txt, song.mp3 and "sub folder/b.txt", an unshared one, and a user of each role.
        /// </summary>
        public WebTests()
        {
            _shared = Path.Combine(ProgramFolder.Directory, "web");
            // Earlier tests upload, create and delete inside this folder, so it is rebuilt from
            // scratch each time.
            if (Directory.Exists(_shared))
                Directory.Delete(_shared, true);
            _sub = Directory.CreateDirectory(Path.Combine(_shared, "sub folder")).FullName;
            File.WriteAllText(Path.Combine(_shared, "a.txt"), "hello");
            File.WriteAllBytes(Path.Combine(_shared, "song.mp3"), new byte[] { 1, 2, 3 });
            File.WriteAllText(Path.Combine(_sub, "b.txt"), "sub");
            var directories = new Directories();
            directories.Add("web", _shared, true);
            // WebView is registered but not shared, which gives the refusal tests a known folder
            // that must stay out of reach.
            directories.Add("hidden", ProgramFolder.WebViewPath, false);

            Assert.True(ProgramFolder.Init(true, directories.Save(),
                new User { Username = "gail", Password = "g", Role = "guest" },
                new User { Username = "uma", Password = "u", Role = "user" },
                new User { Username = "adam", Password = "a&b c", Role = "admin" }));
        }

        [Fact]
        public void SignInServesTheSignInPageUntilTheRightPasswordIsGiven()
        {
            using (var browser = new Browser())
            {
                Assert.Contains("id=\"signin\"", browser.Get("").Content.ReadAsStringAsync().Result);
                // Before sign-in the stylesheet is still served, but index.html is not.
                Assert.Equal(HttpStatusCode.OK, browser.Get("css/style.css").StatusCode);
                Assert.Equal(HttpStatusCode.NotFound, browser.Get("index.html").StatusCode);
                Assert.Equal("{ \"error\": \"Incorrect login or password!\" }", browser.Post("signin", "login", "adam", "password", "a"));
                Assert.Equal("{ \"status\": \"ok\" }", browser.Post("signin", "login", "adam", "password", "a&b c"));
                Assert.Contains("id=\"files\"", browser.Get("").Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void MenuAndFilesListTheSharedFoldersAndBrowseIntoSubfolders()
        {
            using (var browser = new Browser("gail", "g"))
            {
                Assert.Equal(new JObject { { "web", _shared } }, JObject.Parse(browser.Post("menu", "value", "sidebar")));

                var root = Entries(browser.Post("files", "rootKey", "web", "path", ""));
                // Folders come before files; the order of files is not fixed, so they are sorted
                // before comparing.
                Assert.Equal(new[] { "sub folder" }, root.Take(1));
                Assert.Equal(new[] { "a.txt", "song.mp3" }, root.Skip(1).OrderBy(name => name));

                var sub = JObject.Parse(browser.Post("files", "rootKey", "web", "path", _sub))["Entries"];
                // A subfolder listing starts with a "back" entry that points to its parent.
                Assert.Equal("back", (string)sub[0]["Name"]);
                Assert.Equal(_shared, (string)sub[0]["FullPath"]);
                Assert.Equal(new[] { "back", "b.txt" }, sub.Select(entry => (string)entry["Name"]));

                // A path outside every shared folder gives the same listing as the root.
                Assert.Equal(root, Entries(browser.Post("files", "rootKey", "web", "path", ProgramFolder.Directory)));
            }
        }

        [Fact]
        public void DownloadGivesAFileOrAFolderAsAZip()
        {
            using (var browser = new Browser("uma", "u"))
            {
                var file = browser.Send("download", "path", Path.Combine(_shared, "a.txt"), "downloadType", "file");
                Assert.Equal("attachment; filename=a.txt", file.Content.Headers.GetValues("Content-Disposition").Single());
                Assert.Equal("hello", file.Content.ReadAsStringAsync().Result);

                // A file whose text looks like a server reply must still come back as its own
                // contents.
                File.WriteAllText(Path.Combine(_shared, "errors.txt"), "none");
                Assert.Equal("none", browser.Post("download", "path", Path.Combine(_shared, "errors.txt"), "downloadType", "file"));

                var folder = browser.Send("download", "path", _sub, "downloadType", "directory");
                using (var zip = new ZipArchive(folder.Content.ReadAsStreamAsync().Result))
                    Assert.Equal(new[] { "b.txt" }, zip.Entries.Select(entry => entry.FullName));
            }
        }

        [Fact]
        public void UploadWritesTheWholeFileIntoTheFolder()
        {
            // The bytes cycle through "\r\n--x", so 10000 bytes hold 2000 runs that look like a
            // multipart boundary; the upload must not cut the file at any of them.
            var data = Enumerable.Range(0, 10000).Select(i => (byte)"\r\n--x"[i % 5]).ToArray();
            using (var browser = new Browser("uma", "u"))
                Assert.Equal("{ \"status\": \"File uploaded successfully!\" }", browser.Upload(_sub + Path.DirectorySeparatorChar, "up.bin", data));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(_sub, "up.bin")));
        }

        [Fact]
        public void UploadOverAnExistingFileLeavesExactlyTheNewBytes()
        {
            // A 3-byte upload over a 50000-byte file must leave 3 bytes, so the old tail must not
            // survive.
            File.WriteAllBytes(Path.Combine(_sub, "big.bin"), new byte[50000]);
            using (var browser = new Browser("uma", "u"))
                browser.Upload(_sub + Path.DirectorySeparatorChar, "big.bin", new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(_sub, "big.bin")));
        }

        [Fact]
        public void UploadWithoutAFileAnswersAnError()
        {
            using (var browser = new Browser("uma", "u"))
                Assert.Equal("{ \"error\": \"Error while uploading!\" }", browser.Upload(_sub + Path.DirectorySeparatorChar, null, new byte[] { 1 }));
        }

        [Fact]
        public void PathsOutsideTheSharedFoldersAreRefused()
        {
            var outside = ProgramFolder.SettingsPath;
            var unshared = Path.Combine(ProgramFolder.WebViewPath, "index.html");
            using (var guest = new Browser("gail", "g"))
            {
                Assert.Equal(HttpStatusCode.NotFound, guest.Get("popup-content?path=" + WebUtility.UrlEncode(outside)).StatusCode);
                Assert.Equal(HttpStatusCode.NotFound, guest.Get("popup-content?path=" + WebUtility.UrlEncode(unshared)).StatusCode);
                // Only a successful reply counts as a failure here; any other status passes.
                Assert.NotEqual(HttpStatusCode.OK, guest.Get("player?path=" + WebUtility.UrlEncode(outside)).StatusCode);
                // An absolute path used as the URL must not serve that file.
                Assert.Equal(HttpStatusCode.NotFound, guest.Get(outside).StatusCode);
            }
            using (var user = new Browser("uma", "u"))
            {
                Assert.Equal(Refused, user.Post("download", "path", outside, "downloadType", "file"));
                Assert.Equal(Refused, user.Post("download", "path", ProgramFolder.WebViewPath, "downloadType", "directory"));
                Assert.Equal(Refused, user.Upload(ProgramFolder.Directory + Path.DirectorySeparatorChar, "up.bin", new byte[] { 1 }));
                // The "../" parts of the file name are dropped, so the file lands in _sub, as
                // checked below.
                user.Upload(_sub + Path.DirectorySeparatorChar, "../../up.bin", new byte[] { 1 });
            }
            Assert.True(File.Exists(Path.Combine(_sub, "up.bin")));
            Assert.False(File.Exists(Path.Combine(ProgramFolder.Directory, "up.bin")));
            using (var admin = new Browser("adam", "a&b c"))
            {
                // Being an admin does not lift the limit to shared folders.
                Assert.Equal(Refused, admin.Post("create", "path", Path.Combine(ProgramFolder.Directory, "new")));
                Assert.Equal(Refused, admin.Post("delete", "path", outside));
            }
            Assert.True(File.Exists(outside));
        }

        [Fact]
        public void ARefusedFolderDownloadMakesNoZipAndTheNextDownloadWorks()
        {
            using (var guest = new Browser("gail", "g"))
                Assert.Equal(Refused, guest.Post("download", "path", _sub, "downloadType", "directory"));
            using (var user = new Browser("uma", "u"))
            using (var zip = new ZipArchive(user.Send("download", "path", _sub, "downloadType", "directory").Content.ReadAsStreamAsync().Result))
                Assert.Equal(new[] { "b.txt" }, zip.Entries.Select(entry => entry.FullName));
        }

        [Fact]
        public void AdminCreatesAndDeletesFoldersAndFiles()
        {
            using (var browser = new Browser("adam", "a&b c"))
            {
                // The "+" checks that form encoding does not turn it into a space.
                var created = Path.Combine(_shared, "new + folder");
                Assert.Equal("{ \"status\": \"The directory was created successfully!\" }", browser.Post("create", "path", created));
                Assert.True(Directory.Exists(created));
                Assert.Equal("{ \"error\": \"The directory already exists!\" }", browser.Post("create", "path", created));

                Assert.Equal("{ \"status\": \"The file was deleted successfully!\" }", browser.Post("delete", "path", Path.Combine(_shared, "a.txt")));
                Assert.False(File.Exists(Path.Combine(_shared, "a.txt")));
                Assert.Equal("{ \"status\": \"The directory was deleted successfully!\" }", browser.Post("deleteall", "path", _sub));
                Assert.False(Directory.Exists(_sub));
                // _sub was removed just above, so deleting it again fails.
                Assert.Equal("{ \"error\": \"Can't delete item!\" }", browser.Post("delete", "path", _sub));
            }
        }

        [Fact]
        public void PlayerStreamsAndPopupShowsAFileWithItsContentType()
        {
            using (var browser = new Browser("gail", "g"))
            {
                var song = browser.Get("player?path=" + WebUtility.UrlEncode(Path.Combine(_shared, "song.mp3")));
                // The content type follows the file extension.
                Assert.Equal("audio/mpeg", song.Content.Headers.ContentType.MediaType);
                Assert.Equal(new byte[] { 1, 2, 3 }, song.Content.ReadAsByteArrayAsync().Result);

                var text = browser.Get("popup-content?path=" + WebUtility.UrlEncode(Path.Combine(_shared, "a.txt")));
                Assert.Equal("text/plain", text.Content.Headers.ContentType.MediaType);
                Assert.Equal("hello", text.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void RolesLimitWhatEachUserMayDo()
        {
            var file = Path.Combine(_shared, "a.txt");
            using (var guest = new Browser("gail", "g"))
            {
                // A guest may only list files; a user may also download and upload; only an admin
                // may create and delete.
                Assert.Equal("{ \"access\": \"granted\" }", guest.Post("access", "checkAction", "files"));
                Assert.Equal("{ \"access\": \"denied\" }", guest.Post("access", "checkAction", "download"));
                Assert.Equal(Refused, guest.Post("download", "path", file, "downloadType", "file"));
                Assert.Equal(Refused, guest.Upload(_sub + Path.DirectorySeparatorChar, "up.bin", new byte[] { 1 }));
                Assert.Equal(Refused, guest.Post("create", "path", Path.Combine(_shared, "new")));
                Assert.Equal(Refused, guest.Post("delete", "path", file));
            }
            using (var user = new Browser("uma", "u"))
            {
                Assert.Equal("{ \"access\": \"granted\" }", user.Post("access", "checkAction", "upload"));
                Assert.Equal("{ \"access\": \"denied\" }", user.Post("access", "checkAction", "create"));
                Assert.Equal(Refused, user.Post("create", "path", Path.Combine(_shared, "new")));
                Assert.Equal(Refused, user.Post("deleteall", "path", _sub));
            }
            using (var admin = new Browser("adam", "a&b c"))
                Assert.Equal("{ \"access\": \"granted\" }", admin.Post("access", "checkAction", "deleteall"));

            // The refused requests above must have left the disk unchanged.
            Assert.True(File.Exists(file));
            Assert.False(File.Exists(Path.Combine(_sub, "up.bin")));
            Assert.False(Directory.Exists(Path.Combine(_shared, "new")));
        }

        /// <summary>
        /// Entry names in the order the server sent them.
        /// </summary>
        private static string[] Entries(string json)
        {
            return JObject.Parse(json)["Entries"].Select(entry => (string)entry["Name"]).ToArray();
        }
    }
}
