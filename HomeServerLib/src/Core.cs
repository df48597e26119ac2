/*
 * Holds the process-wide state of a file-sharing HTTP host in static members: the executable's
 * paths, the loaded settings, a map of shared directories, the user list and the server instance.
 * Init must run first: it fills the paths, loads or creates the settings, loads directories from
 * the JSON string kept in the settings and users from users.xml, and may start the server. Request
 * helpers turn a directory key into its root path and use IsPathWithin to keep requested paths
 * under that root. They answer with JSON strings built by Json.NET or by hand. StartServer and
 * StopServer run netsh to reset a firewall rule for the configured port.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using HttpMultipartParser;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;

namespace HomeServer.Lib
{
    public static class Core
    {
        public static string ApplicationPath { get; set; }
        public static string ApplicationDirectory { get; set; }
        public static string ApplicationNameExe { get; set; }
        public static string ApplicationName { get; set; }
        public static Settings HsSettings { get; set; }
        public static bool IsFirstStart { get; private set; }

        /// <summary>
        /// Starts with a backslash because it is appended directly to ApplicationDirectory, which
        /// Path.GetDirectoryName returns without a trailing separator.
        /// </summary>
        private static string SettingsFileName { get { return "\\HomeServer.settings"; } }
        private static HttpServer _server;

        /// <summary>
        /// Maps a display key to a path and a shared flag. Init replaces it from the settings
        /// string, and SaveSettings writes it back.
        /// </summary>
        private static Directories _directories = new Directories();
        private static UsersList _usersList = new UsersList();
        /// <summary>
        /// Holds distinct user names, kept in memory only and never persisted.
        /// </summary>
        private static List<string> _connectedUsers = new List<string>();
        private static List<string> _ipAddresses = new List<string>();

        /// <summary>
        /// Stays empty until the first StartServer call, which sets it to the WebView folder under
        /// ApplicationDirectory; later starts reuse that value.
        /// </summary>
        private static string _webViewPath = string.Empty;

        /// <summary>
        /// Returns false and sets IsFirstStart on any exception, including one thrown while
        /// starting the server.
        /// </summary>
        public static bool Init(string appPath)
        {
            try
            {
                ApplicationPath = appPath;
                ApplicationDirectory = Path.GetDirectoryName(appPath);
                ApplicationNameExe = Path.GetFileName(appPath);
                try
                {
                    // Cuts the name at its last dot, so "App.exe" becomes "App". With no dot,
                    // LastIndexOf gives -1, Substring throws, and the catch keeps the full file
                    // name.
                    if (!string.IsNullOrEmpty(ApplicationNameExe))
                        ApplicationName = ApplicationNameExe.Substring(0, ApplicationNameExe.LastIndexOf(".", StringComparison.Ordinal));
                }
                catch (Exception)
                {
                    ApplicationName = ApplicationNameExe;
                }

                // The addresses are gathered before the settings load because DefaultSettings
                // takes the first one as the default address.
                _ipAddresses = GetCurrentIpAddresses();
                
                // The first-start flag depends only on whether the settings file exists, and it is
                // read before anything could create that file.
                IsFirstStart = !File.Exists(ApplicationDirectory + SettingsFileName);
                HsSettings = new Settings();
                // If loading fails, defaults are applied. An existing but unreadable file is left
                // on disk rather than overwritten.
                if (!LoadSettings())
                {
                    DefaultSettings();
                    if (!File.Exists(ApplicationDirectory + SettingsFileName))
                        SaveSettings();
                }
                // Load returns a new map rather than filling this one, so its result must be
                // assigned. A null deserialization result gives an empty map.
                _directories = _directories.Load(HsSettings.DirectoriesList);
                LoadUsers();

                if (HsSettings.StartServerOnStartup)
                    StartServer();
                return true;
            }
            catch (Exception)
            {
                IsFirstStart = true;
                return false;
            }
        }

        /// <summary>
        /// Serializes the current directory map into the settings before writing, so the file
        /// reflects every directory change made since the last save. Each save also rewrites the
        /// startup registry entry.
        /// </summary>
        public static bool SaveSettings()
        {
            HsSettings.DirectoriesList = _directories.Save();
            AutoStartupWithSystem(HsSettings.StartOnSystemStartup, ApplicationName, ApplicationPath);
            return HsSettings.Save(ApplicationDirectory + SettingsFileName);
        }

        public static bool LoadSettings()
        {
            return HsSettings.Load(ApplicationDirectory + SettingsFileName);
        }

        /// <summary>
        /// Defaults to port 80 and the first detected IPv4 address, or null when none was found.
        /// Because StartOnSystemStartup is set to true, this also writes the startup registry
        /// value.
        /// </summary>
        public static bool DefaultSettings()
        {
            HsSettings.CurrentIpAddress = _ipAddresses.FirstOrDefault();
            HsSettings.CurrentPort = 80;
            HsSettings.DirectoriesList = string.Empty;
            HsSettings.StartOnSystemStartup = true;
            HsSettings.StartServerOnStartup = true;
            HsSettings.MinimizeOnStartup = false;
            HsSettings.ShowHiddenFilesAndFolders = false;
            HsSettings.ChangeDirectoriesCompressionLevel("No Compression");
            // Rebuilds the map from the empty string just stored, which leaves it empty.
            _directories = _directories.Load(HsSettings.DirectoriesList);
            AutoStartupWithSystem(HsSettings.StartOnSystemStartup, ApplicationName, ApplicationPath);
            return true;
        }

        /// <summary>
        /// Opens the current user's RunOnce key for writing and returns false if it is missing.
        /// Enabling writes the path only when no value with that name exists, so an existing entry
        /// keeps its old path. Disabling removes the value. Registry exceptions turn into false.
        /// </summary>
        public static bool AutoStartupWithSystem(bool enabled, string appName, string appPath)
        {
            var k = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\RunOnce", true);
            if (k == null)
                return false;

            if (enabled)
            {
                try
                {
                    if (k.GetValue(appName) == null)
                        k.SetValue(appName, appPath);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                try
                {
                    if (k.GetValue(appName) != null)
                        k.DeleteValue(appName, false);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Performs the same RunOnce update as AutoStartupWithSystem, but uses the stored
        /// ApplicationName and ApplicationPath instead of parameters.
        /// </summary>
        public static bool CheckRunOnceKey(bool enabled)
        {
            var k = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\RunOnce", true);
            if (k == null)
                return false;

            if (enabled)
            {
                try
                {
                    if (k.GetValue(ApplicationName) == null)
                        k.SetValue(ApplicationName, ApplicationPath);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                try
                {
                    if (k.GetValue(ApplicationName) != null)
                        k.DeleteValue(ApplicationName, false);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        public static void AddConnectedUser(string user)
        {
            // The Contains check keeps the list free of duplicates.
            if (!_connectedUsers.Contains(user))
                _connectedUsers.Add(user);
        }
        public static List<string> GetConnectedUsers()
        {
            // Returns the live list, so callers see later additions and can change it directly.
            return _connectedUsers;
        }

        public static bool AddUser(User user)
        {
            try
            {
                // Does not check for an existing username; GetUserByUsername then returns
                // whichever matching user comes first.
                _usersList.Users.Add(user);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool EditUser(string username, User editedUser)
        {
            try
            {
                // If the username is unknown, IndexOf gives -1, RemoveAt throws, and the method
                // returns false with the list unchanged. Otherwise the edited user takes the old
                // position.
                var index = _usersList.Users.IndexOf(GetUserByUsername(username));
                _usersList.Users.RemoveAt(index);
                _usersList.Users.Insert(index, editedUser);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool DeleteUser(User user)
        {
            try
            {
                // Returns true even when the user was not in the list, because the result of
                // Remove is ignored.
                _usersList.Users.Remove(user);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static List<User> GetUsersList()
        {
            return _usersList.Users;
        }

        public static User GetUserByUsername(string username)
        {
            try
            {
                // Uses string.Equals, so the match is case-sensitive and ordinal. An exception
                // such as a user with a null Username gives null.
                return _usersList.Users.FirstOrDefault(item => item.Username.Equals(username));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string GetUserRoleByUsername(string username)
        {
            try
            {
                // An unknown username makes FirstOrDefault return null; reading Role then throws,
                // and the catch returns an empty string.
                return _usersList.Users.FirstOrDefault(item => item.Username.Equals(username)).Role;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static void SaveUsers()
        {
            // users.xml sits next to the executable, in the same folder as the settings file.
            _usersList.Save(ApplicationDirectory + "\\users.xml");
        }

        public static void LoadUsers()
        {
            _usersList.Load(ApplicationDirectory + "\\users.xml");
        }

        public static bool ServerStatus()
        {
            return _server != null && _server.IsStarted;
        }

        public static bool StartServer()
        {
            // Only a non-empty value set earlier avoids rebuilding this path.
            if (string.IsNullOrEmpty(_webViewPath))
                _webViewPath = ApplicationDirectory + "\\WebView\\";

            // Without a WebView folder, no server is created and the method just reports the state
            // of any earlier server.
            if (!Directory.Exists(_webViewPath))
                return _server != null && _server.IsStarted;

            // Deleting before adding leaves a single rule under the executable's name, and that
            // rule opens the current port, even if the port changed since the last start.
            PermissionToTheUrl("delfw", HsSettings.CurrentIpAddress, HsSettings.CurrentPort);
            PermissionToTheUrl("addfw", HsSettings.CurrentIpAddress, HsSettings.CurrentPort);

            // Replaces the stored reference, so ServerStatus reports only the newest server.
            _server = new HttpServer(HsSettings.CurrentPort)
            {
                RootDirectory = _webViewPath
            };
            _server.Start(HsSettings.CurrentIpAddress);
            return _server != null && _server.IsStarted;
        }

        public static bool StopServer()
        {
            // Removes the firewall rule after stopping, so the port closes together with the
            // server.
            _server.Stop();
            PermissionToTheUrl("delfw", HsSettings.CurrentIpAddress, HsSettings.CurrentPort);
            return !_server.IsStarted;
        }

        public static List<string> GetCurrentIpAddressesList()
        {
            return _ipAddresses;
        }

        /// <summary>
        /// Builds the netsh arguments for one of four actions; any other action returns false
        /// without starting netsh. The netsh output is discarded, so true only means netsh ran. For
        /// example, "addfw" with App.exe and port 8080 gives: advfirewall firewall add rule
        /// name="App.exe" dir=in action=allow protocol=TCP localport=8080.
        /// </summary>
        public static bool PermissionToTheUrl(string action, string address, int port)
        {
            var arguments = string.Empty;

            switch (action)
            {
                case "addurl":
                    arguments = "http add urlacl url=http://" + address + ":" + port + "/ user=\\Everyone listen=yes";
                    break;
                case "delurl":
                    arguments = "http del urlacl url=http://" + address + ":" + port + "/";
                    break;
                case "addfw":
                    arguments = "advfirewall firewall add rule name=\"" + QuoteSafe(ApplicationNameExe) + "\" dir=in action=allow protocol=TCP localport=" + port;
                    break;
                case "delfw":
                    arguments = "advfirewall firewall delete rule name=\"" + QuoteSafe(ApplicationNameExe) + "\"";
                    break;
                default:
                    return false;
            }

            RunNetsh(arguments);
            return true;
        }

        private static string QuoteSafe(string value)
        {
            // Removes double quotes so the name cannot end the quoted name= argument early. Null
            // becomes an empty name.
            return (value ?? string.Empty).Replace("\"", string.Empty);
        }

        /// <summary>
        /// Does nothing when the OS major version is below 6. Otherwise it starts appName with the
        /// runas verb, which asks Windows for elevation, and then ends this process with exit code
        /// 0.
        /// </summary>
        public static void RestartAsAdmin(string appName)
        {
            if (Environment.OSVersion.Version.Major < 6) 
                return;

            var process = new ProcessStartInfo(appName)
            {
                Verb = "runas"
            };
            Process.Start(process);
            Environment.Exit(0);
        }

        public static Directories GetDirectoriesList()
        {
            return _directories;
        }

        public static List<string> GetDirectoriesKeysList()
        {
            return _directories.Keys.ToList();
        }

        public static List<string> GetDirectoriesPathsList()
        {
            return _directories.Values.Select(directory => directory.Path).ToList();
        }

        public static bool IsDirectoryValid(string key)
        {
            return _directories.ContainsKey(key);
        }

        public static bool IsDirectoryChecked(string key)
        {
            // Throws KeyNotFoundException for an unknown key, so check IsDirectoryValid first.
            return _directories[key].IsChecked;
        }

        /// <summary>
        /// Whether the path lies in one of the shared (checked) directories.
        /// </summary>
        public static bool IsPathShared(string path)
        {
            // An unchecked directory does not count even when the path lies inside it. Matching is
            // case-insensitive through IsPathWithin.
            return _directories.Values.Any(directory => directory.IsChecked && IsPathWithin(path, directory.Path));
        }

        public static bool AddDirectory(string directoryPath)
        {
            try
            {
                // The key is the last path segment, for example "Music" for C:\Music. A trailing
                // separator makes GetFileName return empty, which triggers the fallbacks below.
                var key = Path.GetFileName(directoryPath);
                if (string.IsNullOrEmpty(key))
                {
                    try
                    {
                        // For C:\Music\ the parent is C:\Music, named "Music". For a root such as
                        // C:\ the parent is null, reading Name throws, and the drive root "C:\"
                        // becomes the key.
                        key = Directory.GetParent(directoryPath).Name;
                    }
                    catch (Exception)
                    {
                        key = Directory.GetDirectoryRoot(directoryPath);
                    }
                }
                var foundEmptySpot = false;
                var patternNumber = 0;
                if (_directories.Count > 0)
                {
                    var tmpKey = key;
                    // Appends 1, 2, and so on until the key is unused. With "Music" and "Music1"
                    // taken, the new key becomes "Music2".
                    while (foundEmptySpot == false)
                    {
                        if (_directories.Select(item => item.Key).Any(item => item.Equals(tmpKey)))
                        {
                            patternNumber++;
                            tmpKey = key + patternNumber;
                        }
                        else
                        {
                            key = tmpKey;
                            foundEmptySpot = true;
                        }
                    }
                }
                // New directories start as checked, which means shared.
                _directories.Add(key, directoryPath, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool ChangeDirectory(string path, string newPath)
        {
            try
            {
                // Matches the stored path exactly and case-sensitively. With no match, the key is
                // null, Remove throws, and false is returned without adding newPath.
                var key = _directories.Where(item => item.Value.Path.Equals(path)).Select(item => item.Key).FirstOrDefault();
                _directories.Remove(key);
                // The new entry gets a key derived from the new path and is checked again,
                // whatever the old state was.
                return AddDirectory(newPath);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool DeleteDirectory(string path)
        {
            try
            {
                // With no exact path match, the key is null, Remove throws, and the method returns
                // false.
                var key = _directories.Where(item => item.Value.Path.Equals(path)).Select(item => item.Key).FirstOrDefault();
                _directories.Remove(key);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool DeleteAllDirectories()
        {
            try
            {
                _directories.Clear();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool ChangeCheckState(string path, bool checkState)
        {
            try
            {
                // With no match, the key is null, the indexer throws, and the method returns
                // false.
                var key = _directories.Where(item => item.Value.Path.Equals(path)).Select(item => item.Key).FirstOrDefault();
                _directories[key].IsChecked = checkState;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Lists one folder inside the root stored under key and returns it as JSON. An unknown key
        /// throws KeyNotFoundException to the caller.
        /// </summary>
        public static string ComposeDirectoryContent(string key, string path)
        {
            var currentPath = _directories[key].Path;
            // An empty path means the root itself. A path outside the root is replaced by the
            // root, so listings never leave the shared directory.
            path = string.IsNullOrEmpty(path) ? currentPath : path;
            if (!IsPathWithin(path, currentPath))
                path = currentPath;

            var files = new DirectoryContent
            {
                Entries = new List<Entry>()
            };

            if (!path.Equals(currentPath))
            {
                var tmpPath = string.Empty;
                try
                {
                    // Cuts the path at its last separator to get the parent. For root C:\Share and
                    // path C:\Share\a\b, the back entry points to C:\Share\a.
                    tmpPath = path.Equals(currentPath) ? currentPath : path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar));
                    // A cut that ends in ":" is a bare drive such as "C:", so the back entry
                    // points to the root instead.
                    tmpPath = tmpPath.EndsWith(":") ? currentPath : tmpPath;
                }
                catch (Exception)
                {
                    tmpPath = currentPath;
                    path = currentPath;
                }
                files.Entries.Add(new Entry()
                {
                    FullPath = tmpPath,
                    Name = "back",
                    Extension = "DIR",
                    Size = "",
                    Type = FileAttributes.Directory.ToString()
                });
            }

            // An unreadable folder makes GetFileSystemEntries throw, and the exception goes to the
            // caller.
            files.Entries.AddRange(GetDirectoryContent(path));

            // Entry.CompareTo puts every "DIR" entry, including back, before files. List.Sort
            // gives no fixed order inside each group.
            files.Entries.Sort();
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(files);
            return json;
        }

        public static string ArchiveDirectory(string path)
        {
            // The archive goes to the temp folder under the directory's name, so C:\Share\Photos
            // becomes Photos.zip there.
            var zipFileName = Path.Combine(Path.GetTempPath(), new DirectoryInfo(path).Name + ".zip");
            var freeDiskSpace = GetFreeDiskSpace(zipFileName);
            var directorySize = GetDirectorySize(path);

            // Compares free space on the temp drive with the uncompressed size of all files. When
            // space is short, the returned string is a JSON error instead of a file path, and
            // callers must tell the two apart.
            if (freeDiskSpace < directorySize)
                zipFileName = "{ \"error\": \"Not enough free space on the disk for archive operation!\" }";
            else
                ZipFile.CreateFromDirectory(path, zipFileName, HsSettings.DirectoriesCompressionLevel, false);
            
            return zipFileName;
        }

        public static string ComposeMenu(string type)
        {
            string json = string.Empty;
            switch (type)
            {
                case "sidebar":
                    // Maps each checked key to its path, so only shared directories appear in the
                    // sidebar.
                    var menu = Core.GetDirectoriesList().Where(directory => directory.Value.IsChecked)
                        .ToDictionary(directory => directory.Key, directory => directory.Value.Path);

                    json = Newtonsoft.Json.JsonConvert.SerializeObject(menu);
                    break;
                case "top":
                    break;
                // "top" and any other type return an empty string.
                default:
                    break;
            }
            return json;
        }

        public static bool Signin(string login, string password)
        {
            var user = GetUserByUsername(login);
            // Compares the stored password with the given one by plain, case-sensitive string
            // equality.
            return user != null && user.Password.Equals(password);
        }

        /// <summary>
        /// Expects the hash from CreateHash of username, the "$+ES+$" separator and password. It
        /// checks users in list order and returns the role of the first match, or "none".
        /// </summary>
        public static string CheckLoginAndPassword(string hashString)
        {
            foreach (var item in _usersList.Users)
            {
                var tmpString = item.Username + "$+ES+$" + item.Password;
                if (CreateHash(tmpString).Equals(hashString))
                    return item.Role;
            }
            return "none";
        }
        public static string CreateHash(string userString)
        {
            var convertedBytes = Encoding.UTF8.GetBytes(userString);
            var sha256 = new SHA256Managed();
            var convertedHashBytes = sha256.ComputeHash(convertedBytes);

            // Turns the 32 hash bytes into 64 lowercase hex characters, two for each byte, so 0x0A
            // becomes "0a".
            return convertedHashBytes.Aggregate(string.Empty, (current, b) => current + string.Format("{0:x2}", b));
        }

        public static string CreateNewFolder(string path)
        {
            var result = string.Empty;
            // Directory.Exists is false for an existing file, so CreateDirectory then throws and
            // the error JSON is returned.
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                    result = "{ \"status\": \"The directory was created successfully!\" }";
                }
                catch (Exception)
                {
                    result = "{ \"error\": \"Can't create directory!\" }";
                }
            }
            else
                result = "{ \"error\": \"The directory already exists!\" }";

            return result;
        }

        public static string Delete(string path)
        {
            var result = string.Empty;

            try
            {
                // The attributes decide between a recursive folder delete and a file delete. A
                // missing path makes GetAttributes throw, which gives the error JSON.
                var attribute = File.GetAttributes(path);
                var type = string.Empty;
                if ((attribute & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    Directory.Delete(path, true);
                    type = "directory";
                }
                else
                {
                    File.Delete(path);
                    type = "file";
                }
                result = "{ \"status\": \"The " + type + " was deleted successfully!\" }";
            }
            catch (Exception)
            {
                result = "{ \"error\": \"Can't delete item!\" }";
            }
            return result;
        }

        public static Dictionary<string, string> ToDictionary(this NameValueCollection nvc)
        {
            // The NameValueCollection indexer joins several values under one key with commas, so
            // each key maps to a single string.
            return nvc.AllKeys.ToDictionary(k => k, k => nvc[k]);
        }

        private static Dictionary<string, string> RunNetsh(string arguments)
        {
            var nshProcess = new Process();

            // Output is redirected so netsh runs without a window and both of its text streams can
            // be captured.
            var processInfo = new ProcessStartInfo
            {
                Verb = "runas",
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                FileName = "netsh",
                Arguments = arguments
            };

            nshProcess.StartInfo = processInfo;
            nshProcess.Start();

            // Both streams are read to the end before WaitForExit, so the process has finished by
            // the time the result is built.
            var output = nshProcess.StandardOutput.ReadToEnd();
            var error = nshProcess.StandardError.ReadToEnd();
            nshProcess.WaitForExit();
            nshProcess.Close();

            return new Dictionary<string, string> { { "output", output }, { "error", error } };
        }

        private static List<Entry> GetDirectoryContent(string path)
        {
            // Lists files and folders together, one level deep. Each entry is then checked in its
            // own try, so one bad entry does not stop the others.
            var files = Directory.GetFileSystemEntries(path);

            var contentsList = new List<Entry>();
            foreach (var entryPath in files)
            {
                try
                {
                    var extension = string.Empty;

                    var fileName = Path.GetFileName(entryPath);

                    if (string.IsNullOrEmpty(fileName))
                    {
                        try
                        {
                            fileName = Directory.GetParent(entryPath).Name;
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }

                    // Skips the application's own folder and entries whose paths contain these
                    // system folder names.
                    if (entryPath.Equals(ApplicationDirectory) || entryPath.Contains("System Volume Information")
                        || entryPath.Contains("$RECYCLE.BIN") || entryPath.Contains("lost+found"))
                        continue;

                    var attributes = File.GetAttributes(entryPath);

                    // Hidden items are skipped unless the setting allows them.
                    if (!HsSettings.ShowHiddenFilesAndFolders)
                        if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                            continue;

                    var type = (attributes & FileAttributes.Directory) == FileAttributes.Directory ? FileAttributes.Directory.ToString() : "File";
                    long fileSize;
                    // A folder's size is the recursive total of its files, which makes listings
                    // slower for large trees.
                    if ((attributes & FileAttributes.Directory) == FileAttributes.Directory)
                        fileSize = GetDirectorySize(entryPath);
                    else
                    {
                        var fileParams = new FileInfo(entryPath);
                        fileSize = fileParams.Length;
                        extension = fileParams.Extension;
                    }

                    // Folders get "DIR" as their extension, the value CompareTo uses to sort them
                    // first.
                    extension = type.Equals("File") ? extension : "DIR";
                    contentsList.Add(new Entry() { FullPath = entryPath, Name = fileName, Extension = extension, Size = SetSizePrefix(fileSize), Type = type });
                }
                catch (Exception)
                {
                    // ignored
                }
            }
            return contentsList;
        }

        /// <summary>
        /// Both paths go through GetFullPath, which resolves segments such as "..", and they are
        /// compared case-insensitively. Equal paths, ignoring trailing separators, count as within.
        /// Otherwise the base gets a trailing separator before the prefix test, so C:\Share2 is not
        /// within C:\Share. Invalid paths return false.
        /// </summary>
        public static bool IsPathWithin(string path, string basePath)
        {
            try
            {
                var fullBase = Path.GetFullPath(basePath);
                var fullPath = Path.GetFullPath(path);
                if (string.Equals(fullPath.TrimEnd(Path.DirectorySeparatorChar), fullBase.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                    return true;
                if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                    fullBase += Path.DirectorySeparatorChar;
                return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static long GetDirectorySize(string path)
        {
            var directoryInfo = new DirectoryInfo(path);
            long size = 0;
            try
            {
                // One unreadable subfolder throws during enumeration and makes the whole size 0.
                foreach (var fileInfo in directoryInfo.EnumerateFiles("*", SearchOption.AllDirectories))
                    size += fileInfo.Length;
            }
            catch (Exception)
            {
                size = 0;
            }
            return size;
        }

        /// <summary>
        /// Divides by 1024 for each prefix until the value drops below 1, then shows the value from
        /// one step earlier with that prefix. For 1536, the first step gives 1.5, which is not
        /// below 1, and the second gives about 0.0015 at "k", so the result is "1.50 kB". For 500,
        /// the result is "500.00 B". Sizes of 1024 TB or more leave the result empty.
        /// </summary>
        private static string SetSizePrefix(long sizeInBytes)
        {
            var sizePrefixes = new[] { "", "k", "M", "G", "T" };
            var result = string.Empty;
            double size = sizeInBytes;
            try
            {
                foreach (var prefix in sizePrefixes)
                {
                    size = size / 1024;
                    if (size >= 1) continue;
                    result = string.Format("{0:F}", size * 1024) + " " + prefix + "B";
                    break;
                }
            }
            catch (Exception)
            {
                result = "- B";
            }
            return result;
        }

        private static long GetFreeDiskSpace(string path)
        {
            // The first DriveInfo reduces the full file path to its drive, and its root Name
            // builds the DriveInfo that is queried.
            var dirInfo = new DriveInfo(path);
            var driveInfo = new DriveInfo(dirInfo.Name);
            return driveInfo.AvailableFreeSpace;
        }

        private static List<string> GetCurrentIpAddresses()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());

            // Keeps only IPv4 addresses, in the order the host's DNS entry returns them; that
            // order decides the default address.
            var ipAddresses = (from address in host.AddressList where address.AddressFamily == AddressFamily.InterNetwork select address.ToString()).ToList();

            // Drops addresses containing these prefixes, so they are never offered or picked as
            // defaults.
            ipAddresses.RemoveAll(item => item.Contains("192.168.56."));
            ipAddresses.RemoveAll(item => item.Contains("169.254."));

            return ipAddresses;
        }
    }

    /// <summary>
    /// Holds one shared directory: its path and whether it is currently shared.
    /// </summary>
    public class Values
    {
        public string Path { get; set; }
        public bool IsChecked { get; set; }
    }

    /// <summary>
    /// Maps a unique display key to a directory. It is stored in the settings as a single JSON
    /// string.
    /// </summary>
    public class Directories : Dictionary<string, Values>
    {
        public void Add(string key, string path, bool isChecked)
        {
            var content = new Values
            {
                Path = path,
                IsChecked = isChecked,
            };
            Add(key, content);
        }

        public string Save()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Does not change this instance. It returns a new map, or an empty one when
        /// deserialization yields null.
        /// </summary>
        public Directories Load(string dirsString)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Directories>(dirsString) ?? new Directories();
        }
    }

    public class DirectoryContent
    {
        public List<Entry> Entries { get; set; }
    }

    /// <summary>
    /// Describes one listing row. Size is already formatted text, and Type is "Directory" or
    /// "File".
    /// </summary>
    public class Entry : IComparable<Entry>
    {
        public string FullPath { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
        public string Size { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// Orders only "DIR" entries before all others. Two entries compare equal when their
        /// extensions match or neither is "DIR", and a null other sorts first.
        /// </summary>
        public int CompareTo(Entry other)
        {
            if (other == null)
                return 1;
            if (other.Extension == Extension)
                return 0;

            var thisExtension = Extension == "DIR" ? 0 : 1;
            var otherExtension = other.Extension == "DIR" ? 0 : 1;
            if (thisExtension == otherExtension)
                return 0;

            return thisExtension < otherExtension ? -1 : 1;
        }
    }
}
