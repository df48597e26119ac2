using System;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace HomeServer.Tests
{
    /// <summary>
    /// A client of the running server that keeps its cookies, as a browser does, and encodes a POST
    /// body as the WebView does.
    /// </summary>
    public class Browser : IDisposable
    {
        private readonly HttpClient _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        public Browser(string login = null, string password = null)
        {
            if (login != null)
                Post("signin", "login", login, "password", password);
        }

        public HttpResponseMessage Send(string action, params string[] namesAndValues)
        {
            var body = string.Join("&", Enumerable.Range(0, namesAndValues.Length / 2)
                .Select(i => namesAndValues[2 * i] + "=" + Uri.EscapeDataString(namesAndValues[2 * i + 1])));
            return _client.PostAsync(ProgramFolder.Url(action), new StringContent(body)).Result;
        }

        public string Post(string action, params string[] namesAndValues)
        {
            return Send(action, namesAndValues).Content.ReadAsStringAsync().Result;
        }

        public HttpResponseMessage Get(string path)
        {
            return _client.GetAsync(ProgramFolder.Url(path)).Result;
        }

        public string Upload(string folder, string fileName, byte[] data)
        {
            var content = new MultipartFormDataContent();
            // Without a file name the part is a plain form field, not a file.
            if (fileName == null)
                content.Add(new ByteArrayContent(data), "file");
            else
                content.Add(new ByteArrayContent(data), "file", fileName);
            var response = _client.PostAsync(ProgramFolder.Url("upload?path=" + Uri.EscapeDataString(folder)), content).Result;
            return response.Content.ReadAsStringAsync().Result;
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
