/*
 * Sends one request to the portal and turns the reply into an XML answer. The connection settings
 * supply the address, credentials and proxy, and named fields plus an optional file become a
 * multipart body. An error element in the reply becomes an ObException; failing that, an HTTP
 * status of 400 or more becomes a WebException. The facades build their paths with Query and read
 * Body and ContentLocation from the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace OpenBeeApi.Common.Request
{
    /// <summary>
    /// One call to the portal: Basic credentials, an XML answer; an answer holding an error (any
    /// HTTP status) throws ObException with its code and message.
    /// </summary>
    internal class ObAnswer
    {
        public XDocument Body;
        public string ContentLocation;

        public static ObAnswer Send(ObWsRequest wsRequest, string method, string path, IEnumerable<KeyValuePair<string, string>> fields = null, string file = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(wsRequest.Url + path);
            request.Method = method;
            request.Proxy = wsRequest.Proxy;
            request.Timeout = wsRequest.Timeout;
            request.KeepAlive = wsRequest.KeepAlive;
            // Credentials are sent as Basic authentication on every call: login "a" with password
            // "b" is sent as "Basic YTpi", the Base64 of "a:b".
            request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(wsRequest.Login + ":" + wsRequest.Password));
            // A body is written only when fields are given, and the file is attached only inside
            // that body. So a call that passes a file with null fields sends no body at all.
            if (fields != null)
            {
                var boundary = "----" + DateTime.Now.Ticks.ToString("x");
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                using (var body = new MemoryStream())
                {
                    foreach (var field in fields)
                    {
                        Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n");
                    }
                    if (file != null)
                    {
                        Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + Path.GetFileName(file) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                        var bytes = File.ReadAllBytes(file);
                        body.Write(bytes, 0, bytes.Length);
                        Write(body, "\r\n");
                    }
                    Write(body, "--" + boundary + "--\r\n");
                    // The whole body is buffered first so that its exact byte length can be set
                    // before the request stream is opened.
                    request.ContentLength = body.Length;
                    using (var stream = request.GetRequestStream())
                    {
                        body.WriteTo(stream);
                    }
                }
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // An error status surfaces as a WebException; taking its response lets the
                // portal's error element still be read. Failures that carry no response, such as
                // timeouts, still propagate.
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                var text = reader.ReadToEnd();
                // An empty reply becomes an empty response root, so the lookups below find nothing
                // instead of failing on parse.
                var answer = new ObAnswer
                {
                    Body = string.IsNullOrEmpty(text) ? new XDocument(new XElement("response")) : XDocument.Parse(text),
                    ContentLocation = response.Headers["Content-Location"] ?? response.Headers["Location"]
                };
                var error = answer.Body.Descendants("error").FirstOrDefault();
                if (error != null)
                {
                    throw new ObException((string)error.Element("code") ?? string.Empty, (string)error.Element("message") ?? error.Value);
                }
                if ((int)response.StatusCode >= 400)
                {
                    throw new WebException(response.StatusDescription, null, WebExceptionStatus.ProtocolError, response);
                }
                return answer;
            }
        }

        private static void Write(Stream stream, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        public static string Query(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }
    }
}
