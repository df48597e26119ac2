// Stand-in for the HttpMultipartParser package, which the package registry here does not serve.
// It holds only what HomeServer.Lib.HttpServer calls: it reads a multipart/form-data body and hands
// each file part's bytes to FileHandler in pieces of one fixed buffer. The last piece of a file is
// always shorter than the buffer (zero bytes when the data filled the last buffer exactly).
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace HttpMultipartParser
{
    public class StreamingMultipartFormDataParser
    {
        public delegate void FileStreamDelegate(string name, string fileName, string contentType, string contentDisposition, byte[] buffer, int bytes);

        public event FileStreamDelegate FileHandler;

        private const int BufferSize = 4096;
        private readonly Stream _stream;

        public StreamingMultipartFormDataParser(Stream stream)
        {
            _stream = new BufferedStream(stream);
        }

        /// <summary>
        /// Parses the whole body. The boundary is taken from its first line.
        /// </summary>
        public void Run()
        {
            var firstLine = ReadLine();
            if (firstLine == null || !firstLine.StartsWith("--"))
                return;
            var delimiter = Encoding.ASCII.GetBytes("\r\n" + firstLine);

            while (true)
            {
                string name = null, fileName = null, contentType = null, disposition = null;
                string line;
                while (!string.IsNullOrEmpty(line = ReadLine()))
                {
                    var colon = line.IndexOf(':');
                    if (colon < 0)
                        continue;
                    var header = line.Substring(0, colon).Trim().ToLowerInvariant();
                    var value = line.Substring(colon + 1).Trim();
                    if (header == "content-type")
                        contentType = value;
                    else if (header == "content-disposition")
                    {
                        disposition = value.Split(';')[0].Trim();
                        name = HeaderParameter(value, "name");
                        fileName = HeaderParameter(value, "filename");
                    }
                }
                if (line == null)
                    return;

                Action<byte[], int> piece = null;
                if (fileName != null)
                    piece = (buffer, bytes) =>
                    {
                        var handler = FileHandler;
                        if (handler != null)
                            handler(name, fileName, contentType, disposition, buffer, bytes);
                    };
                if (!ReadPart(delimiter, piece))
                    return;

                // The rest of a delimiter's line is "--" after the last part, and empty before the next.
                line = ReadLine();
                if (line == null || line.StartsWith("--"))
                    return;
            }
        }

        /// <summary>
        /// Reads a part's data up to the delimiter, handing it on in pieces when piece is given.
        /// Returns false when the body ends before the delimiter.
        /// </summary>
        private bool ReadPart(byte[] delimiter, Action<byte[], int> piece)
        {
            var buffer = new byte[BufferSize];
            var count = 0;
            var matched = 0;
            int b;
            while ((b = _stream.ReadByte()) >= 0)
            {
                if (b == delimiter[matched])
                {
                    if (++matched < delimiter.Length)
                        continue;
                    if (piece != null)
                        piece(buffer, count);
                    return true;
                }
                // The delimiter holds '\r' only as its first byte, so a failed match can restart only
                // at the current byte.
                for (var i = 0; i < matched; i++)
                    Append(delimiter[i], buffer, ref count, piece);
                matched = b == delimiter[0] ? 1 : 0;
                if (matched == 0)
                    Append((byte)b, buffer, ref count, piece);
            }
            return false;
        }

        private static void Append(byte value, byte[] buffer, ref int count, Action<byte[], int> piece)
        {
            if (piece == null)
                return;
            buffer[count++] = value;
            if (count < buffer.Length)
                return;
            piece(buffer, count);
            count = 0;
        }

        /// <summary>
        /// Reads one line ended by LF (a CR before it is dropped) as UTF-8; null at the end of the body.
        /// </summary>
        private string ReadLine()
        {
            var bytes = new MemoryStream();
            int b;
            while ((b = _stream.ReadByte()) >= 0 && b != '\n')
                bytes.WriteByte((byte)b);
            if (b < 0 && bytes.Length == 0)
                return null;
            return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
        }

        private static string HeaderParameter(string header, string parameter)
        {
            // A value is quoted, or, as some clients send it, a plain token.
            var match = Regex.Match(header, ";\\s*" + parameter + "=(?:\"([^\"]*)\"|([^;\\s]*))", RegexOptions.IgnoreCase);
            if (!match.Success)
                return null;
            return match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
        }
    }
}
