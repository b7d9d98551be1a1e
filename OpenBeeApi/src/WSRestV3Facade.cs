/*
 * Wraps two POST calls of the portal's v3 REST API. Each public method turns its request object
 * into a list of name/value form fields, sends them with ObAnswer.Send on the request's own
 * ObWsRequest, and reads one element of the answer body into a response object. The request
 * classes expose private setters, so a request is fully set by its constructor before it is passed
 * here.
 */
using System.Collections.Generic;
using System.Linq;
using OpenBeeApi.Common.Request;
using OpenBeeApi.Common.Serialisation;
using OpenBeeApi.Common.Utility;
using OpenBeeApi.WSRestV3Request.Browse;
using OpenBeeApi.WSRestV3Request.Filing;
using OpenBeeApi.WSRestV3Response.Filling;

namespace OpenBeeApi
{
    /// <summary>
    /// The portal's third REST API (/api/v3/...).
    /// </summary>
    public static class WSRestV3Facade
    {
        public static ObResponseAddDocument AddDocument(ObRequestAddDocument request)
        {
            // Starts from the field list the v2 facade builds for the document, checksum and
            // algorithm, and appends the comment to it.
            var fields = WSRestV2Facade.DocumentFields(request.Document, request.Checksum, request.Algo);
            // A null comment is sent as an empty field rather than being left out.
            fields.Add(new KeyValuePair<string, string>("comment", request.Comment ?? string.Empty));
            var answer = ObAnswer.Send(request.WsRequest, "POST", "/api/v3/filing/documents", fields, request.Document.file);
            // When the answer holds no result element, Result falls back to the empty string.
            return new ObResponseAddDocument { Result = (string)answer.Body.Descendants("result").FirstOrDefault() ?? string.Empty };
        }

        public static ObResponseAddList AddList(ObRequestAddList request)
        {
            var fields = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("idParent", request.IdParent ?? string.Empty), new KeyValuePair<string, string>("name", request.Name)
            };
            // Each value is sent under a key built from its position, so values A and B become
            // values[0] and values[1] with their names. Values must not be null, because Select
            // throws on a null source.
            fields.AddRange(request.Values.Select((value, i) => new KeyValuePair<string, string>("values[" + i + "]", value.name)));
            var answer = ObAnswer.Send(request.WsRequest, "POST", "/api/v3/browse/lists", fields);
            var added = answer.Body.Descendants("listAdded").FirstOrDefault();
            // Returns null rather than an empty response when the answer lacks a listAdded
            // element, so callers must check.
            return added == null ? null : new ObResponseAddList { ListAdded = added.Value };
        }
    }
}

namespace OpenBeeApi.WSRestV3Request.Browse
{
    public class ObRequestAddDocument
    {
        public ObWsRequest WsRequest { get; private set; }
        public Document2 Document { get; private set; }
        public string Checksum { get; private set; }
        public ObChecksumAlgo Algo { get; private set; }
        public string Comment { get; private set; }

        public ObRequestAddDocument(ObWsRequest wsRequest, Document2 document, string checksum, ObChecksumAlgo algo, string comment)
        {
            WsRequest = wsRequest;
            Document = document;
            Checksum = checksum;
            Algo = algo;
            Comment = comment;
        }
    }
}

namespace OpenBeeApi.WSRestV3Request.Filing
{
    public class ObRequestAddList
    {
        public ObWsRequest WsRequest { get; private set; }
        public string IdParent { get; private set; }
        public string Name { get; private set; }
        public List<ListValue> Values { get; private set; }

        public ObRequestAddList(ObWsRequest wsRequest, string idParent, string name, List<ListValue> values)
        {
            WsRequest = wsRequest;
            IdParent = idParent;
            Name = name;
            Values = values;
        }
    }
}

namespace OpenBeeApi.WSRestV3Response.Filling
{
    public class ObResponseAddDocument
    {
        public string Result { get; set; }
    }

    public class ObResponseAddList
    {
        public string ListAdded { get; set; }
    }
}
