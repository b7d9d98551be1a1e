/*
 * Creates a list of values through the first API. AddList turns the name and values into multipart
 * fields, and PostMultipart sends them with Basic credentials and returns the raw reply.
 * ThrowOnError then turns an error element in that reply into an ObException before the new list
 * id is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using OpenBeeApi.Common;
using OpenBeeApi.Common.Request;
using OpenBeeApi.WSRestRequest.PostRequest;
using OpenBeeApi.WSRestResponse;

namespace OpenBeeApi
{
    /// <summary>
    /// The portal's first REST API (/browse/...).
    /// </summary>
    public static partial class WSRestFacade
    {
        /// <summary>
        /// Creates a list of values; an error answer throws ObException.
        /// </summary>
        public static ObResponseAddList AddList(ObPostRequestAddList request)
        {
            var fields = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("listName", request.ListName) };
            // Values are numbered by position, so ["A", "B"] become items[0]=A and items[1]=B.
            // Values must not be null, since Select throws on a null source.
            fields.AddRange(request.Values.Select((value, i) => new KeyValuePair<string, string>("items[" + i + "]", value)));
            var answer = XDocument.Parse(PostMultipart(request.WsRequest, "/browse/addList/", fields));
            ThrowOnError(answer);
            var idList = answer.Descendants("idList").FirstOrDefault();
            // Returns null when the reply carries no idList element.
            return idList == null ? null : new ObResponseAddList { IdList = idList.Value };
        }

        private static void ThrowOnError(XDocument answer)
        {
            var error = answer.Descendants("error").FirstOrDefault();
            if (error != null)
            {
                // A missing code becomes empty, and a missing message falls back to the error
                // element's whole text.
                throw new ObException((string)error.Element("code") ?? string.Empty, (string)error.Element("message") ?? error.Value);
            }
        }

        private static string PostMultipart(ObWsRequest wsRequest, string path, IEnumerable<KeyValuePair<string, string>> fields)
        {
            // The boundary comes from the current clock ticks written in hex, which gives a fresh
            // separator for each call.
            var boundary = "----" + DateTime.Now.Ticks.ToString("x");
            var request = (HttpWebRequest)WebRequest.Create(wsRequest.Url + path);
            request.Method = "POST";
            request.Proxy = wsRequest.Proxy;
            request.Timeout = wsRequest.Timeout;
            request.KeepAlive = wsRequest.KeepAlive;
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(wsRequest.Login + ":" + wsRequest.Password));
            var body = new StringBuilder();
            foreach (var field in fields)
            {
                body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n");
            }
            body.Append("--" + boundary + "--\r\n");
            // The body is built whole and encoded once, so every field is sent as UTF-8.
            var bytes = Encoding.UTF8.GetBytes(body.ToString());
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            // GetResponse throws WebException for an error HTTP status, so such replies never
            // reach ThrowOnError. Only error elements in successful replies are turned into
            // ObException.
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}

namespace OpenBeeApi.WSRestRequest.PostRequest
{
    /// <summary>
    /// Immutable input for AddList: the connection, the list name and its values.
    /// </summary>
    public class ObPostRequestAddList
    {
        public ObWsRequest WsRequest { get; private set; }
        public string ListName { get; private set; }
        public List<string> Values { get; private set; }

        public ObPostRequestAddList(ObWsRequest wsRequest, string listName, List<string> values)
        {
            WsRequest = wsRequest;
            ListName = listName;
            Values = values;
        }
    }
}

namespace OpenBeeApi.WSRestResponse
{
    public class ObResponseAddList
    {
        public string IdList { get; set; }
    }
}
