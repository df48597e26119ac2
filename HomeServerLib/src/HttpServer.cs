/*
 * Serves files and JSON over HttpListener. Start registers a prefix built from the address and
 * port, then queues Listen on the thread pool. Listen runs a long-lived loop that keeps one
 * BeginGetContext outstanding at a time. The loop waits until ListenerCallback sets the
 * per-listener AutoResetEvent or until Stop sets _stopEvent. Each accepted context goes to
 * ProcessRequest, which picks an action from the path and the cookies, checks the role through
 * Core, and gives WriteResponse a file path, a JSON string or a download path. CallbackState
 * carries the listener and the next-request event between these methods, and Start replaces
 * _stopEvent each time.
 */
using HttpMultipartParser;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace HomeServer.Lib
{
    public class HttpServer
    {
        /// <summary>
        /// Holds the address passed to the last Start call; BaseUrl reads it.
        /// </summary>
        private string _address;
        /// <summary>
        /// Chosen once in the constructor, so every later Start listens on the same port.
        /// </summary>
        private int _port;
        /// <summary>
        /// Listen waits on this event alongside ListenForNextRequest; it is at index 1 of that wait
        /// array.
        /// </summary>
        private ManualResetEvent _stopEvent = new ManualResetEvent(false);

        /// <summary>
        /// ServerError puts a title between ErrorHead and ErrorTail; for example, "404 Not Found"
        /// becomes the h1 text, followed by a link back to "/".
        /// </summary>
        private const string ErrorHead = "<html>" +
                                             "<head><title>Error</title></head>" +
                                             "<body><div align=\"center\"><h1>";
        private const string ErrorTail = "</h1><br><a href=\"/\">back</a></div></body></html>";

        /// <summary>
        /// Http server base url.
        /// </summary>
        public Uri BaseUrl
        {
            get
            {
                return new Uri("http://" + _address + ":" + _port + "/");
            }
        }

        /// <summary>
        /// Indicates the status of the server; true: started; false: stopped/not yet started.
        /// </summary>
        public bool IsStarted
        {
            get;
            private set;
        }

        /// <summary>
        /// Web root directory; can be a relative path.
        /// </summary>
        public string RootDirectory
        {
            get;
            set;
        }

        public HttpServer(int port = -1)
        {
            RootDirectory = string.Empty;
            IsStarted = false;

            if (port.Equals(-1) || port.Equals(0))
            {
                Random random = new Random();
                // The upper bound of Random.Next is exclusive, so a port of -1 or 0 becomes a
                // value from 8080 to 65534; nothing checks whether that port is free.
                _port = random.Next(8080, 65535);
            }
            else
                _port = port;
        }

        /// <summary>
        /// Starts listening http requests using the specified address.
        /// </summary>
        public void Start(string address)
        {
            try
            {
                // A second Start while running returns without touching the listener or the
                // address.
                if (IsStarted) return;

                if (string.IsNullOrEmpty(address))
                    throw new ArgumentNullException("address");

                // The constructor leaves RootDirectory empty, so Start fails until the caller sets
                // it; the exception is caught below and only shows up as IsStarted staying false.
                if (string.IsNullOrEmpty(RootDirectory))
                    throw new ArgumentNullException("RootDirectory");

                _address = address;
                // A new stop event for each start: the one that Stop set still ends the earlier listener.
                _stopEvent = new ManualResetEvent(false);

                var listener = new HttpListener();
                listener.Prefixes.Add("http://" + address + ":" + _port + "/");
                // HttpListener.Start can throw, for example when the prefix is not allowed or the
                // port is taken; that also ends in the catch below.
                listener.Start();

                var callbackState = new CallbackState(listener);
                ThreadPool.QueueUserWorkItem(Listen, callbackState);

                // Set only after the listener has started, so IsStarted true means the prefix is
                // registered.
                IsStarted = true;
            }
            catch (Exception)
            {
                // No exception leaves Start; callers must read IsStarted to learn whether the
                // server came up.
                IsStarted = false;
            }
        }

        /// <summary>
        /// Shuts down the http server.
        /// </summary>
        public void Stop()
        {
            IsStarted = false;
            // Stop only signals the event and returns at once; the Listen loop wakes with index 1
            // and stops the listener on its own thread.
            _stopEvent.Set();
        }

        /// <summary>
        /// Keeps exactly one BeginGetContext pending. After each call the loop blocks until
        /// ListenerCallback sets ListenForNextRequest (index 0), which makes it go round and accept
        /// the next request. If _stopEvent (index 1) is signalled instead, the loop stops the
        /// listener and ends. LongRunning hints that the loop should get a dedicated thread rather
        /// than hold a pool thread.
        /// </summary>
        private void Listen(object state)
        {
            var callbackState = (CallbackState)state;

            Task.Factory.StartNew(() =>
            {
                while (callbackState.Listener.IsListening)
                {
                    callbackState.Listener.BeginGetContext(ListenerCallback, callbackState);

                    // WaitAny returns the index of the handle that was signalled, so 1 means stop
                    // and 0 means a request was accepted.
                    if (WaitHandle.WaitAny(new WaitHandle[] { callbackState.ListenForNextRequest, _stopEvent }) == 1)
                    {
                        // stopEvent was signalled
                        callbackState.Listener.Stop();
                        break;
                    }
                }
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Runs when a request arrives or when the listener is stopped. EndGetContext throws in the
        /// stopped case, and the method returns.
        /// </summary>
        private void ListenerCallback(IAsyncResult ar)
        {
            var callbackState = (CallbackState)ar.AsyncState;
            HttpListenerContext context = null;
            try
            {
                context = callbackState.Listener.EndGetContext(ar);
            }
            catch (Exception)
            {
                // return because Stop() has been called and _listener is no longer available
                return;
            }
            finally
            {
                // Set in finally so the Listen loop is released on both success and failure; it
                // can accept the next request before this one is processed.
                callbackState.ListenForNextRequest.Set();
            }
            if (context == null) return;

            // Each request is processed on its own task with the context passed as state, so a
            // slow response does not delay the accept loop.
            Task.Factory.StartNew(async (ctx) =>
            {
                await ProcessRequest((HttpListenerContext)ctx);
            }, context, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Records the caller's address, then routes on the path. Paths starting with "signin" and
        /// the path "status" are answered without a cookie. Any other path needs a role from the
        /// logged-in cookie; without one, only static assets or the sign-in page are served. The
        /// chosen action decides whether the result is JSON, a file or a download, and
        /// WriteResponse sends it.
        /// </summary>
        private async Task ProcessRequest(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;

            try
            {
                // A failure while recording the address is ignored so that it cannot block the
                // request.
                Core.AddConnectedUser(request.RemoteEndPoint.Address.ToString());
            }
            catch (Exception)
            { }

            HttpListenerResponse response = context.Response;
            // Construct a response.
            response.StatusCode = (int)HttpStatusCode.OK;
            // Every response is chunked and marked no-cache before routing decides anything else.
            response.SendChunked = true;
            response.AddHeader("Cache-Control", "no-cache");

            // Get document for the url
            string path = "";
            string type = "";
            string action = "";
            // "none" means not signed in; IsAuthorized replaces it with the role string from Core.
            string role = "none";
            Dictionary<string, string> arguments = new Dictionary<string, string>();

            try
            {
                // If requesting base url, then return index.html (Home page)
                string url = (request.Url.AbsolutePath == "/") ? "index.html" : request.Url.AbsolutePath.Substring(1);

                bool signinError = false;

                // Matches any path starting with "signin". For example, "signin.html" is not in
                // IsAction's list, so it gets empty arguments, signinError stays false, and the
                // reply is the "Signin error!" JSON.
                if (url.StartsWith("signin"))
                {
                    action = "signin";

                    // For "signin", IsAction reads the credentials from the form-encoded request
                    // body.
                    arguments = IsAction(url, request);

                    if (arguments == null)
                        arguments = new Dictionary<string, string>();

                    // An empty body counts as no attempt and gives the generic error, while wrong
                    // credentials give the "Incorrect login or password!" message.
                    if (arguments.Count > 0)
                    {
                        if (CheckSigninData(arguments))
                        {
                            action = "enter";

                            string userString = arguments["login"] + "$+ES+$" + arguments["password"];
                            // The cookie value is Core.CreateHash of the login and password joined
                            // by a fixed separator; IsAuthorized later passes this value to
                            // Core.CheckLoginAndPassword to recover the role.
                            response.SetCookie(new Cookie("logged-in", Core.CreateHash(userString), "/"));
                        }
                        else
                            signinError = true;
                    }
                    else
                        signinError = false;
                }
                else if (url.Equals("status"))
                    action = url;
                else
                {
                    // The role comes from the first cookie named logged-in, or is "none".
                    role = IsAuthorized(request.Cookies, response);

                    if (role.Equals("none"))
                    {
                        action = string.Empty;

                        url = request.Url.AbsolutePath;
                        // Without a role, only paths under /img/, /css/ and /js/ and the root "/"
                        // (mapped to signin.html) are served. Any other path becomes "error",
                        // which the default case looks up under RootDirectory and answers with 404
                        // unless such a file exists.
                        if (url.StartsWith("/img/") || url.StartsWith("/css/") || url.StartsWith("/js/"))
                            url = request.Url.AbsolutePath.Substring(1);
                        else if (url.Equals("/"))
                            url = "signin.html";
                        else
                            url = "error";
                    }
                    else
                    {
                        // With a role, names that IsAction knows become actions; any other path
                        // gets empty arguments and action "", so the default case serves it as a
                        // file.
                        arguments = IsAction(url, request);

                        if (arguments == null)
                            arguments = new Dictionary<string, string>();

                        // IsAction always adds the "action" key when it returns arguments, so a
                        // count above zero guarantees the key is present.
                        action = (arguments.Count > 0) ? arguments["action"] : "";

                        // The role is sent back as a cookie on every signed-in response.
                        response.SetCookie(new Cookie("role", role, "/"));
                    }
                }

                switch (action)
                {
                    case "signin":
                        path = (signinError)
                            ? "{ \"error\": \"Incorrect login or password!\" }"
                            : "{ \"error\": \"Signin error!\" }";
                        type = "json";
                        break;
                    case "enter":
                        path = "{ \"status\": \"ok\" }";
                        type = "json";
                        break;
                    case "status":
                        path = "{ \"alive\": \"yes\" }";
                        type = "json";
                        break;
                    case "access":
                        // Answers whether the current role may perform checkAction. For example,
                        // role "user" with checkAction "delete" gets "denied"; a missing
                        // checkAction key throws and the response is aborted.
                        path = (CheckRole(arguments["checkAction"], role)) ? "{ \"access\": \"granted\" }" : "{ \"access\": \"denied\" }";
                        type = "json";
                        break;
                    case "player":
                        path = await ProcessQuery(action, role, arguments);
                        // When CheckRole rejects the role, the string ProcessQuery returned is
                        // sent as JSON text instead of being streamed.
                        type = (CheckRole(action, role)) ? "player" : "json";
                        break;
                    case "download":
                        path = await ProcessQuery(action, role, arguments);
                        type = (CheckRole(action, role)) ? "download" : "json";
                        // ProcessQuery returns either a file path or error JSON, so a permitted
                        // role still gets a JSON reply when the returned text starts with the
                        // error prefix.
                        type = (!type.Equals("json") && path.StartsWith("{ \"error\"")) ? "json" : type;
                        break;
                    case "upload":
                        // IsAction parsed upload arguments from the URL query, which leaves the
                        // request body unread for the multipart parser.
                        path = await ProcessQuery(action, role, arguments, request.InputStream);
                        type = "json";
                        break;
                    case "menu":
                    case "files":
                    case "create":
                    case "delete":
                    case "deleteall":
                        // These actions return JSON built by ProcessQuery, which makes the
                        // permission checks itself.
                        path = await ProcessQuery(action, role, arguments);
                        type = "json";
                        break;
                    case "popup-content":
                        // The file path comes from the URL query and is served only if it exists
                        // and Core.IsPathShared accepts it.
                        path = arguments["path"];

                        if (!File.Exists(path) || !Core.IsPathShared(path))
                        {
                            FileNotFound(response);
                            // FileNotFound has already written a 404 page; the throw skips
                            // WriteResponse and leads to the catch below.
                            throw new Exception();
                        }

                        type = "path";
                        break;
                    default:
                        // Joins the relative path to the web root; the file must exist and
                        // Core.IsPathWithin must accept it against RootDirectory.
                        path = Path.Combine(RootDirectory, url);

                        if (!File.Exists(path) || !Core.IsPathWithin(path, RootDirectory))
                        {
                            FileNotFound(response);
                            throw new Exception();
                        }

                        type = "path";
                        break;
                }

                WriteResponse(response, type, path);
            }
            catch (Exception)
            {
                // Any exception, including the deliberate throws after a 404, ends with Abort on
                // the response.
                response.Abort();
            }
            finally
            {
                // For a directory download, the path ProcessQuery produced is deleted in finally,
                // so it goes once the response has been written or has failed.
                if (action.Equals("download") && arguments.ContainsKey("downloadType") && arguments["downloadType"].Equals("directory"))
                    File.Delete(path);
            }
        }

        /// <summary>
        /// Type "path" sends a whole file with a content type chosen by extension, and "download"
        /// or "player" streams the file as an attachment. Any other type ("json", "error") sends
        /// the data itself as UTF-8 text. A failure in either file branch becomes a 500 page
        /// through InternalServerError, which calls back here with type "error" and so reaches the
        /// text branch.
        /// </summary>
        private void WriteResponse(HttpListenerResponse response, string type, string data)
        {
            byte[] outputData = null;

            try
            {
                if (type.Equals("path"))
                {
                    // if extension is gif, jpg, png, txt, html, ...
                    string extension = Path.GetExtension(data).ToLowerInvariant();

                    response.ContentType = GetContentType(extension);
                    // Reads the whole file into memory before writing, unlike WriteFile, which
                    // streams in chunks.
                    outputData = File.ReadAllBytes(data);
                    response.ContentLength64 = outputData.Length;

                    // Disposing the output stream completes the response.
                    using (Stream output = response.OutputStream)
                    {
                        output.Write(outputData, 0, outputData.Length);
                    }
                    return;
                }
                else if (type.Equals("download") || type.Equals("player"))
                {
                    WriteFile(response, data);
                    return;
                }
            }
            catch (Exception)
            {
                InternalServerError(response);
                return;
            }

            // if not file, assume
            response.ContentType = (type.Equals("json")) ? GetContentType("json") : GetContentType(".html");
            response.ContentEncoding = Encoding.UTF8;
            outputData = Encoding.UTF8.GetBytes(data);
            response.ContentLength64 = outputData.Length;

            using (Stream output = response.OutputStream)
            {
                output.Write(outputData, 0, outputData.Length);
            }
        }

        /// <summary>
        /// Streams a file in 128 KiB chunks, flushing after each one so the client receives data as
        /// it is read. The length header is taken from the file size. The file name is URL-encoded
        /// in Content-Disposition; for example, WebUtility.UrlEncode turns "my song.mp3" into
        /// "my+song.mp3".
        /// </summary>
        private void WriteFile(HttpListenerResponse response, string path, string action = "")
        {
            using(FileStream fs = File.OpenRead(path))
            {
                string fileName = Path.GetFileName(path);
                string extension = Path.GetExtension(path).ToLowerInvariant();

                response.ContentLength64 = fs.Length;
                response.ContentType = GetContentType(extension);
                response.AddHeader("Content-Disposition", "attachment; filename=" + WebUtility.UrlEncode(fileName));

                response.StatusCode = (int)HttpStatusCode.OK;
                response.StatusDescription = "OK";

                byte[] buffer = new byte[128 * 1024];  // 128Kb
                using (BinaryWriter writer = new BinaryWriter(response.OutputStream))
                {
                    int totalBytes;
                    while ((totalBytes = fs.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        writer.Write(buffer, 0, totalBytes);
                        writer.Flush();
                    }
                }
                response.OutputStream.Close();
            }
        }

        /// <summary>
        /// Parses the multipart body with StreamingMultipartFormDataParser and writes file chunks
        /// into the directory filePath, under the last segment of the client's file name. A chunk
        /// shorter than the buffer counts as the end of the file: the writer is closed, the handler
        /// is removed and the result becomes true. An exception in the handler gives false. Run is
        /// synchronous, so the returned task is already complete; an exception from Run itself
        /// propagates to the caller.
        /// </summary>
        private Task<bool> WriteFileAsync(Stream stream, string filePath)
        {
            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();

            StreamingMultipartFormDataParser parser = new StreamingMultipartFormDataParser(stream);
            BinaryWriter writer = null;
            // Declared as null first so that the lambda can refer to itself when it unsubscribes.
            StreamingMultipartFormDataParser.FileStreamDelegate dataHandler = null;
            dataHandler = (name, fileName, type, disposition, buffer, bytes) =>
            {
                try
                {
                    if (writer == null)
                    {
                        // The file is created on the first chunk only; later chunks append to the
                        // same writer.
                        writer = new BinaryWriter(File.Create(Path.Combine(filePath, Path.GetFileName(fileName))));
                    }

                    writer.Write(buffer, 0, bytes);

                    // For example, with a 4096-byte buffer, a 10000-byte file arrives as 4096,
                    // 4096 and 1808 bytes, and the 1808-byte chunk ends it.
                    if (bytes < buffer.Length)
                    {
                        writer.Dispose();
                        parser.FileHandler -= dataHandler;
                        tcs.TrySetResult(true);
                    }

                }
                catch (Exception)
                {
                    tcs.TrySetResult(false);
                }
            };

            parser.FileHandler += dataHandler;
            try
            {
                parser.Run();
            }
            finally
            {
                // Covers the cases where Run throws or where the last chunk exactly filled the
                // buffer and so never triggered the close above.
                if (writer != null)
                    writer.Dispose();
            }
            // Run has read the whole body: a file whose last piece fills the buffer, or no file at all, ends here.
            tcs.TrySetResult(writer != null);

            return tcs.Task;
        }

        #region Misc

        /// <summary>
        /// Gets the content-type of an extension.
        /// </summary>
        private string GetContentType(string fileExtension)
        {
            string contentType = string.Empty;

            // Keys carry a leading dot, except "json", which WriteResponse passes for JSON bodies.
            // Matching is case-sensitive, and any key not listed gives application/octet-stream.
            switch (fileExtension)
            {
                case ".gif":
                    contentType = "image/gif";
                    break;
                case ".jpg":
                case ".jpeg":
                    contentType = "image/jpeg";
                    break;
                case ".tiff":
                    contentType = "image/tiff";
                    break;
                case ".png":
                    contentType = "image/png";
                    break;
                case ".svg":
                case ".svgz":
                    contentType = "image/svg+xml";
                    break;
                case ".pdf":
                    contentType = "application/pdf";
                    break;
                case ".zip":
                    contentType = "application/zip";
                    break;
                case ".htm":
                case ".html":
                    contentType = "text/html";
                    break;
                case ".txt":
                    contentType = "text/plain";
                    break;
                case ".xml":
                    contentType = "text/xml";
                    break;
                case ".css":
                    contentType = "text/css";
                    break;
                case ".js":
                    contentType = "text/javascript";
                    break;
                case "json":
                    contentType = "application/json";
                    break;
                case ".m4v":
                case ".mp4":
                    contentType = "video/mp4";
                    break;
                case ".ogm":
                case ".ogv":
                    contentType = "video/ogg";
                    break;
                case ".flv":
                    contentType = "video/flv";
                    break;
                case ".avi":
                    contentType = "video/avi";
                    break;
                case ".mkv":
                    contentType = "video/mkv";
                    break;
                case ".webmv":
                case ".webma":
                case ".webm":
                    contentType = "video/webm";
                    break;
                case ".asx":
                    contentType = "video/x-ms-asf";
                    break;
                case ".mpga":
                case ".mp2":
                case ".mp2a":
                case ".m2a":
                case ".m3a":
                case ".mp3":
                    contentType = "audio/mpeg";
                    break;
                case ".M3U":
                case ".m3u":
                    contentType = "audio/x-mpegurl";
                    break;
                case ".pls":
                    contentType = "audio/x-scpls";
                    break;
                case ".m4a":
                case ".mp4a":
                    contentType = "audio/mp4";
                    break;
                case ".wav":
                    contentType = "audio/wav";
                    break;
                case ".spx":
                case ".oga":
                case ".ogg":
                    contentType = "audio/ogg";
                    break;
                default:
                    contentType = "application/octet-stream";
                    break;
            }

            return contentType;
        }

        /// <summary>
        /// Returns null unless the name, lowercased, is one of the listed actions. The actions
        /// player, upload and popup-content take their arguments from the URL query; the others
        /// parse the request body as form data. An empty URL query makes Substring(1) throw. The
        /// "action" key is then added; if the input already has one, Add throws and ProcessRequest
        /// aborts the response.
        /// </summary>
        public Dictionary<string, string> IsAction(string name, HttpListenerRequest request)
        {
            List<string> actions = new List<string>
            {
                "menu", "files", "popup-content", "player",
                "signin", "signout", "upload", "download", "access",
                "create", "delete", "deleteall"
            };

            if (!actions.Any((val) => name.ToLowerInvariant().Equals(val)))
                return null;

            Dictionary<string, string> arguments =
                (name.Equals("player") || name.Equals("upload") || name.Equals("popup-content"))
                ? ParseQuery(request.Url.Query.Substring(1), "args")
                : ParseQuery(request.InputStream);

            arguments.Add("action", name);

            return arguments;
        }

        private string IsAuthorized(CookieCollection cookies, HttpListenerResponse response)
        {
            // With no cookies, or no cookie named logged-in, the caller is treated as not signed
            // in.
            if (cookies.Count < 1)
                return "none";

            foreach (Cookie cookie in cookies)
            {
                if (cookie.Name.Equals("logged-in"))
                    return Core.CheckLoginAndPassword(cookie.Value);
            }

            return "none";
        }

        private bool CheckSigninData(Dictionary<string, string> arguments)
        {
            string login;
            try
            {
                login = arguments["login"];
            }
            catch (Exception)
            {
                // A missing key becomes an empty string, so Core.Signin always receives two
                // strings.
                login = "";
            }

            string password;
            try
            {
                password = arguments["password"];
            }
            catch (Exception)
            {
                password = "";
            }

            return Core.Signin(login, password);
        }

        /// <summary>
        /// Guest may use menu, files and any action containing "player". User adds download and
        /// upload. Admin may use everything. Any other role, including "none", gets false, so
        /// create, delete and deleteall need admin.
        /// </summary>
        private bool CheckRole(string action, string role)
        {
            bool status = false;

            switch (role)
            {
                case "guest":
                    if ((action.Equals("menu") || action.Equals("files") || action.Contains("player")))
                        status = true;
                    break;
                case "user":
                    if ((action.Equals("menu") || action.Equals("files") || action.Contains("player") || action.Equals("download"))
                        || action.Equals("upload"))
                        status = true;
                    break;
                case "admin":
                    status = true;
                    break;
            }

            return status;
        }

        /// <summary>
        /// "args" parses URL query syntax and "json" deserializes a flat JSON object. Any other
        /// type converts an empty collection and so returns no entries.
        /// </summary>
        private Dictionary<string, string> ParseQuery(string query, string type)
        {
            NameValueCollection collection = new NameValueCollection();

            if (type.Equals("args"))
                collection = HttpUtility.ParseQueryString(query);

            var queryDictionary = (type.Equals("json"))
                ? Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(query)
                : Core.ToDictionary(collection);

            return queryDictionary;
        }

        private Dictionary<string, string> ParseQuery(Stream stream)
        {
            // Reads the whole body as text and decodes it as form-encoded key/value pairs.
            TextReader reader = new StreamReader(stream);
            string query = reader.ReadToEnd();
            NameValueCollection collection = HttpUtility.ParseQueryString(query);

            var queryDictionary = Core.ToDictionary(collection);
            return queryDictionary;
        }

        /// <summary>
        /// Missing rootKey, path or downloadType arguments default to "". Each action checks the
        /// role and whether the path is shared before acting, and returns JSON text or a file path
        /// that ProcessRequest then sends. An action with no case, or a check that fails without an
        /// error message, leaves data as "".
        /// </summary>
        private async Task<string> ProcessQuery(string action, string role, Dictionary<string, string> arguments, Stream stream = null)
        {
            string data = string.Empty;

            string rootKey = string.Empty;
            string path = string.Empty;
            string downloadType = string.Empty;

            try
            {
                rootKey = arguments["rootKey"];
            }
            catch (Exception)
            {
                rootKey = "";
            }

            try
            {
                path = arguments["path"];
            }
            catch (Exception)
            {
                path = "";
            }

            try
            {
                downloadType = arguments["downloadType"];
            }
            catch (Exception)
            {
                downloadType = "";
            }

            switch (action)
            {
                case "menu":
                    // "menu" needs a "value" argument; without it the lookup throws and the
                    // response is aborted.
                    data = Core.ComposeMenu(arguments["value"]);
                    break;
                case "files":
                    bool isValid = Core.IsDirectoryValid(rootKey);
                    bool isChecked = Core.IsDirectoryChecked(rootKey);

                    // The non-short-circuit & runs both Core checks; when either fails, data stays
                    // "" and an empty body is sent.
                    if (isValid & isChecked)
                        data = Core.ComposeDirectoryContent(rootKey, path);

                    break;
                case "player":
                    // Returns the path itself for ProcessRequest to stream, or "" when the path is
                    // not shared.
                    data = (Core.IsPathShared(path)) ? path : string.Empty;
                    break;
                case "download":
                    // "directory" returns whatever Core.ArchiveDirectory produced, which
                    // ProcessRequest streams and then deletes. "list" leaves data "". Any other
                    // value returns the file path itself.
                    if (downloadType.Equals("directory"))
                    {
                        data = (CheckRole(action, role) && Core.IsPathShared(path)) ? Core.ArchiveDirectory(path) : "{ \"error\": \"Permissions error!\" }";
                    }
                    else if (!downloadType.Equals("list"))
                        data = (CheckRole(action, role) && Core.IsPathShared(path)) ? path : "{ \"error\": \"Permissions error!\" }";

                    break;
                case "upload":
                    // The target directory is the path argument; the multipart body comes from the
                    // request stream.
                    data = (CheckRole(action, role) && Core.IsPathShared(path))
                        ? ((await WriteFileAsync(stream, path)) ? "{ \"status\": \"File uploaded successfully!\" }" : "{ \"error\": \"Error while uploading!\" }")
                        : "{ \"error\": \"Permissions error!\" }";
                    break;
                case "create":
                    data = (CheckRole(action, role) && Core.IsPathShared(path)) ? Core.CreateNewFolder(path) : "{ \"error\": \"Permissions error!\" }";
                    break;
                case "delete":
                    data = (CheckRole(action, role) && Core.IsPathShared(path)) ? Core.Delete(path) : "{ \"error\": \"Permissions error!\" }";
                    break;
                case "deleteall":
                    // deleteall makes the same check and the same Core.Delete call as delete.
                    data = (CheckRole(action, role) && Core.IsPathShared(path)) ? Core.Delete(path) : "{ \"error\": \"Permissions error!\" }";
                    break;
            }

            return data;
        }

        private void FileNotFound(HttpListenerResponse response)
        {
            ServerError(response, (int)HttpStatusCode.NotFound);
        }

        private void InternalServerError(HttpListenerResponse response)
        {
            ServerError(response, (int)HttpStatusCode.InternalServerError);
        }

        private void Forbidden(HttpListenerResponse response)
        {
            ServerError(response, (int)HttpStatusCode.Forbidden);
        }

        /// <summary>
        /// Sets the status code and a description such as "404 Not Found" (the code followed by the
        /// message, which starts with a space). It then writes the HTML page through WriteResponse
        /// as type "error". An unlisted code gets the title "Server Error" and a description that
        /// is just the number.
        /// </summary>
        private void ServerError(HttpListenerResponse response, int statusCode)
        {
            string title;
            string message = string.Empty;

            switch (statusCode)
            {
                case (int)HttpStatusCode.NotFound:
                    message = " Not Found";
                    title = "404 Not Found";
                    break;
                case (int)HttpStatusCode.InternalServerError:
                    message = " Internal Server Error";
                    title = "500 Internal Server Error";
                    break;
                case (int)HttpStatusCode.Forbidden:
                    message = " Forbidden";
                    title = "403 Forbidden";
                    break;
                default:
                    title = "Server Error";
                    break;
            }

            string error = ErrorHead + title + ErrorTail;

            response.StatusCode = statusCode;
            response.StatusDescription = response.StatusCode + message;

            WriteResponse(response, "error", error);
        }

        #endregion

        /// <summary>
        /// Created once per Start. The AutoResetEvent resets itself after releasing the waiting
        /// Listen loop, so each Set allows exactly one more BeginGetContext.
        /// </summary>
        private class CallbackState
        {
            private readonly HttpListener _listener;
            private readonly AutoResetEvent _listenForNextRequest;
            internal CallbackState(HttpListener listener)
            {
                // Rejects a null listener at construction, so Listener is non-null wherever it is
                // read.
                if (listener == null) throw new ArgumentNullException("listener");
                _listener = listener;
                _listenForNextRequest = new AutoResetEvent(false);
            }
            internal HttpListener Listener
            {
                get
                {
                    return _listener;
                }
            }
            internal AutoResetEvent ListenForNextRequest
            {
                get
                {
                    return _listenForNextRequest;
                }
            }
        }
    }
}
