/*
 * Sends every backend call as an HTTP POST with a UTF-8 body and returns either the reply text or
 * a file written to disk. TokenPost and Post1 go through Send and ReadText; the two download
 * methods first work out a local path and then share Download, which also calls Send. Send returns
 * an error status as a normal response, so callers get the backend's error body as text (or false
 * from a download) and only see a WebException when no response came back at all.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using ClassLibrary.TableStructure;
using ClassLibrary.UpdateTables;

namespace ClassLibrary.Httplib
{
    /// <summary>
    /// 后台接口调用：以 POST 发送 JSON 报文，返回应答文本。超时单位为秒。
    /// 带令牌的调用在请求头 Authorization 中放 "Bearer " + token。
    /// 后台返回错误状态码时返回其应答文本；连不上或超时则抛出 WebException。
    /// </summary>
    public static class HttpService
    {
        /// <summary>
        /// 带令牌的 POST
        /// </summary>
        public static string TokenPost(string body, string url, string token, string contentType = "application/json;charset=UTF-8", bool keepAlive = false, int timeout = 50)
        {
            // The using block disposes the response once its body has been read, which frees the
            // connection.
            using (HttpWebResponse response = Send(body, url, token, contentType, keepAlive, timeout))
            {
                return ReadText(response);
            }
        }

        /// <summary>
        /// 不带令牌的 POST（登录、维护模式查询、版本查询、日志上传）
        /// </summary>
        public static string Post1(string body, string url, string contentType, bool keepAlive, int timeout)
        {
            // Passing a null token means Send adds no Authorization header.
            return TokenPost(body, url, null, contentType, keepAlive, timeout);
        }

        /// <summary>
        /// 下载广告图片到 Images\advertisement\ 下（与 AuthControlManager 校验的路径相同）
        /// </summary>
        public static bool PostDownloadScreenImageFile(string body, string url, string token, string contentType, bool keepAlive, int timeout, ClientScreenFiles clientScreenFiles, ref int readLength)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "Images\\advertisement\\";
            if (!string.IsNullOrEmpty(clientScreenFiles.relativePath))
            {
                // No separator is placed between relativePath and fileName, so relativePath must
                // end with "/": "img/top/" plus "a.png" gives "img\top\a.png".
                path += clientScreenFiles.relativePath.Replace("/", "\\");
            }
            path += clientScreenFiles.fileName;
            return Download(body, url, token, contentType, keepAlive, timeout, path, ref readLength);
        }

        /// <summary>
        /// 下载版本文件：在主程序中存到 autoUpdateTemp\，在更新程序（autoUpdate\ 目录）中存到主程序的 temp\，
        /// 与两处 ClientVersionManager 校验的路径相同
        /// </summary>
        public static bool PostDownloadFile(string body, string url, string contentType, bool keepAlive, int timeout, ClientVersionFiles clientVersionFiles, ref int readLength)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // Trailing separators are trimmed before the test so that a directory like
            // ...\autoUpdate\ is matched. In that case "autoUpdate\" is removed and "temp\"
            // appended, giving ...\temp\; any other directory gets ...\autoUpdateTemp\ added to
            // it.
            string path = baseDir.TrimEnd('\\', '/').EndsWith("autoUpdate")
                ? baseDir.Replace("autoUpdate" + Path.DirectorySeparatorChar, "") + "temp\\"
                : baseDir + "autoUpdateTemp\\";
            if (!string.IsNullOrEmpty(clientVersionFiles.relativePath))
            {
                path += clientVersionFiles.relativePath.Replace("/", "\\");
            }
            path += clientVersionFiles.fileName;
            return Download(body, url, null, contentType, keepAlive, timeout, path, ref readLength);
        }

        private static bool Download(string body, string url, string token, string contentType, bool keepAlive, int timeout, string path, ref int readLength)
        {
            using (HttpWebResponse response = Send(body, url, token, contentType, keepAlive, timeout))
            {
                // A non-200 reply returns false before any file is touched, and readLength keeps
                // whatever value the caller passed in.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    return false;
                }
                // The folder is created first because relativePath can name subfolders that do not
                // exist yet. FileMode.Create replaces an existing file, and readLength restarts at
                // 0 and counts the bytes written, so a failure part-way through leaves a partial
                // file and the count reached so far.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                readLength = 0;
                using (Stream input = response.GetResponseStream())
                using (FileStream output = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    byte[] buffer = new byte[8192];
                    int n;
                    while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, n);
                        readLength += n;
                    }
                }
                return true;
            }
        }

        private static HttpWebResponse Send(string body, string url, string token, string contentType, bool keepAlive, int timeout)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.KeepAlive = keepAlive;
            // The timeout is given in seconds; Timeout covers getting the request stream and the
            // response, and ReadWriteTimeout covers each read from or write to those streams, e.g.
            // 50 seconds becomes 50000 ms.
            request.Timeout = timeout * 1000;
            request.ReadWriteTimeout = timeout * 1000;
            if (contentType != null)
            {
                request.ContentType = contentType;
            }
            if (!string.IsNullOrEmpty(token))
            {
                request.Headers["Authorization"] = "Bearer " + token;
            }
            // A null body is sent as an empty body. ContentLength is the UTF-8 byte count, not the
            // character count, so Chinese text counts three bytes per character.
            byte[] data = Encoding.UTF8.GetBytes(body ?? "");
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // For an error status such as 401 or 500, WebException still carries the reply,
                // and it is returned so the caller can read the error body. Without a reply (DNS
                // failure, refused connection, timeout) the filter does not match and the
                // exception propagates.
                return (HttpWebResponse)ex.Response;
            }
        }

        private static string ReadText(HttpWebResponse response)
        {
            // The body is always decoded as UTF-8, whatever charset the response header declares.
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
