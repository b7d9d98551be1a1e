/*
 * Calls the portal's second API and maps its XML replies into response objects. Each public method
 * builds its path, plus a list of named fields for POSTs, and hands them to ObAnswer.Send. Send
 * supplies the credentials and throws on portal errors. The reply is then read either for its
 * elements or for the location header of what was created. Field, Type and DocumentFields are
 * shared helpers for field lists and type elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using OpenBeeApi.Common.Request;
using OpenBeeApi.Common.Serialisation;
using OpenBeeApi.Common.Utility;
using OpenBeeApi.WSRestV2Request;
using OpenBeeApi.WSRestV2Request.DocumentTypes;
using OpenBeeApi.WSRestV2Request.Documents;
using OpenBeeApi.WSRestV2Response;
using OpenBeeApi.WSRestV2Response.Documents;

namespace OpenBeeApi
{
    /// <summary>
    /// The portal's second REST API (/api/v2/...).
    /// </summary>
    public static class WSRestV2Facade
    {
        /// <summary>
        /// A null value is sent as an empty string, so every field appears in the multipart body
        /// even when it is unset.
        /// </summary>
        private static KeyValuePair<string, string> Field(string name, string value)
        {
            return new KeyValuePair<string, string>(name, value ?? string.Empty);
        }

        /// <summary>
        /// A missing id or name child becomes null.
        /// </summary>
        private static DocumentTypeObject Type(XElement type)
        {
            return new DocumentTypeObject { id = (string)type.Element("id"), name = (string)type.Element("name") };
        }

        public static ObResponseVersion Version(ObRequestVersion request)
        {
            var answer = ObAnswer.Send(request.WsRequest, "GET", "/api/v2/version");
            // Only a version element under app under a version element counts. When that path is
            // absent the version string is null, but the wrapper objects are still created.
            return new ObResponseVersion { Version = new ObVersion { app = new ObApp { version = (string)answer.Body.Descendants("version").Elements("app").Elements("version").FirstOrDefault() } } };
        }

        public static ObResponseDocumentTypesGET DocumentTypes(ObRequestDocumentTypesGET request)
        {
            var answer = ObAnswer.Send(request.WsRequest, "GET", "/api/v2/documentTypes");
            // Every type element anywhere in the reply is taken, so a reply without any gives an
            // empty list.
            return new ObResponseDocumentTypesGET { DocumentTypes = new ObDocumentTypes { types = answer.Body.Descendants("type").Select(Type).ToList() } };
        }

        public static ObResponseDocumentTypesPOST AddDocumentType(ObRequestDocumentTypesPOST request)
        {
            var answer = ObAnswer.Send(request.WsRequest, "POST", "/api/v2/documentTypes", new[] { Field("name", request.Name) });
            var type = answer.Body.Descendants("type").FirstOrDefault();
            // The first type element describes the created type. Without one the method returns
            // null rather than an empty response.
            return type == null ? null : new ObResponseDocumentTypesPOST { DocumentType = new ObDocumentType { type = Type(type) } };
        }

        public static ObResponseCreateMetadata AddMetadata(ObRequestCreateMetadata request)
        {
            // The type id is escaped into the path. The flag values are passed on as the caller's
            // strings, unchanged.
            var answer = ObAnswer.Send(request.WsRequest, "POST", "/api/v2/documentTypes/" + ObAnswer.Query(request.IdType) + "/metadata", new[]
            {
                Field("name", request.Name), Field("type", request.Type), Field("idList", request.IdList), Field("isMandatory", request.IsMandatory), Field("isIndexing", request.IsIndexing)
            });
            // Only the location of the created metadata is returned: Content-Location, else
            // Location, else null when neither header is sent.
            return new ObResponseCreateMetadata { ContentLocation = answer.ContentLocation };
        }

        public static ObResponseListsGET Lists(ObRequestListsGET request)
        {
            var answer = ObAnswer.Send(request.WsRequest, "GET", "/api/v2/lists");
            // Each list element yields its id and name; absent children read as null.
            return new ObResponseListsGET { Lists = answer.Body.Descendants("list").Select(l => new ListObject { id = (string)l.Element("id"), name = (string)l.Element("name") }).ToList() };
        }

        /// <summary>
        /// Replaces the values of the list.
        /// </summary>
        public static ObResponseEditList EditList(ObRequestEditList request)
        {
            var fields = new List<KeyValuePair<string, string>> { Field("name", request.Name) };
            // List values are numbered by position, as values[0], values[1] and so on. A null list
            // throws from Select.
            fields.AddRange(request.Values.Select((value, i) => Field("values[" + i + "]", value)));
            var answer = ObAnswer.Send(request.WsRequest, "POST", "/api/v2/lists/" + ObAnswer.Query(request.IdList), fields);
            // The reply body is not read for data; only its location header is returned.
            return new ObResponseEditList { ContentLocation = answer.ContentLocation };
        }

        /// <summary>
        /// Files the document with its metadata; the portal checks the file against the checksum.
        /// </summary>
        public static ObResponseCreateDocumentPost CreateDocumentPost(ObRequestCreateDocumentPost request)
        {
            // The document's file is read whole into memory and sent as the part named file. A
            // null file path sends the fields alone.
            var answer = ObAnswer.Send(request.WsRequest, "POST", "/api/v2/documents", DocumentFields(request.Document, request.Checksum, request.Algo), request.Document.file);
            return new ObResponseCreateDocumentPost { ContentLocation = answer.ContentLocation };
        }

        internal static List<KeyValuePair<string, string>> DocumentFields(Document2 document, string checksum, ObChecksumAlgo algo)
        {
            // The fixed fields come first, in this order. The algorithm is sent by its enum name,
            // so SHA256 goes as "SHA256".
            var fields = new List<KeyValuePair<string, string>>
            {
                Field("idParentFolder", document.idParentFolder), Field("name", document.name), Field("description", document.description), Field("type", document.type),
                Field("signature", document.signature), Field("todolist", document.todolist), Field("checksum", checksum), Field("checksumAlgo", algo.ToString())
            };
            // Each metadata pair becomes its own field keyed by name: {"Date": "x"} is sent as
            // metadatas[Date]=x. The dictionary must not be null.
            fields.AddRange(document.metadatas.Select(m => Field("metadatas[" + m.Key + "]", m.Value)));
            return fields;
        }
    }
}

namespace OpenBeeApi.WSRestV2Request
{
    /// <summary>
    /// Each request class below is an immutable holder for the connection and the values that its
    /// facade method sends.
    /// </summary>
    public class ObRequestVersion
    {
        public ObWsRequest WsRequest { get; private set; }

        public ObRequestVersion(ObWsRequest wsRequest)
        {
            WsRequest = wsRequest;
        }
    }

    public class ObRequestListsGET
    {
        public ObWsRequest WsRequest { get; private set; }

        public ObRequestListsGET(ObWsRequest wsRequest)
        {
            WsRequest = wsRequest;
        }
    }

    public class ObRequestEditList
    {
        public ObWsRequest WsRequest { get; private set; }
        public string IdList { get; private set; }
        public string Name { get; private set; }
        public List<string> Values { get; private set; }

        public ObRequestEditList(ObWsRequest wsRequest, string idList, string name, List<string> values)
        {
            WsRequest = wsRequest;
            IdList = idList;
            Name = name;
            Values = values;
        }
    }
}

namespace OpenBeeApi.WSRestV2Request.DocumentTypes
{
    public class ObRequestDocumentTypesGET
    {
        public ObWsRequest WsRequest { get; private set; }

        public ObRequestDocumentTypesGET(ObWsRequest wsRequest)
        {
            WsRequest = wsRequest;
        }
    }

    public class ObRequestDocumentTypesPOST
    {
        public ObWsRequest WsRequest { get; private set; }
        public string Name { get; private set; }

        public ObRequestDocumentTypesPOST(ObWsRequest wsRequest, string name)
        {
            WsRequest = wsRequest;
            Name = name;
        }
    }

    public class ObRequestCreateMetadata
    {
        public ObWsRequest WsRequest { get; private set; }
        public string IdType { get; private set; }
        public string Name { get; private set; }
        public string Type { get; private set; }
        public string IdList { get; private set; }
        public string IsMandatory { get; private set; }
        public string IsIndexing { get; private set; }

        /// <summary>
        /// All values are kept as strings, including the mandatory and indexing flags, and are sent
        /// as given.
        /// </summary>
        public ObRequestCreateMetadata(ObWsRequest wsRequest, string idType, string name, string type, string idList, string isMandatory, string isIndexing)
        {
            WsRequest = wsRequest;
            IdType = idType;
            Name = name;
            Type = type;
            IdList = idList;
            IsMandatory = isMandatory;
            IsIndexing = isIndexing;
        }
    }
}

namespace OpenBeeApi.WSRestV2Request.Documents
{
    public class ObRequestCreateDocumentPost
    {
        public ObWsRequest WsRequest { get; private set; }
        public Document2 Document { get; private set; }
        public string Checksum { get; private set; }
        public ObChecksumAlgo Algo { get; private set; }

        /// <summary>
        /// The checksum is not computed here; the caller supplies it for the file named in
        /// Document.file.
        /// </summary>
        public ObRequestCreateDocumentPost(ObWsRequest wsRequest, Document2 document, string checksum, ObChecksumAlgo algo)
        {
            WsRequest = wsRequest;
            Document = document;
            Checksum = checksum;
            Algo = algo;
        }
    }
}

namespace OpenBeeApi.WSRestV2Response
{
    /// <summary>
    /// The response classes below only carry what the facade read from the reply; any field left
    /// unread stays null.
    /// </summary>
    public class ObResponseVersion
    {
        public ObVersion Version { get; set; }
    }

    public class ObVersion
    {
        public ObApp app;
    }

    public class ObApp
    {
        public string version;
    }

    public class ObResponseDocumentTypesGET
    {
        public ObDocumentTypes DocumentTypes { get; set; }
    }

    public class ObDocumentTypes
    {
        public List<DocumentTypeObject> types;
    }

    public class ObResponseDocumentTypesPOST
    {
        public ObDocumentType DocumentType { get; set; }
    }

    public class ObDocumentType
    {
        public DocumentTypeObject type;
    }

    public class ObResponseCreateMetadata
    {
        public string ContentLocation { get; set; }
    }

    public class ObResponseListsGET
    {
        public List<ListObject> Lists { get; set; }
    }

    public class ObResponseEditList
    {
        public string ContentLocation { get; set; }
    }
}

namespace OpenBeeApi.WSRestV2Response.Documents
{
    public class ObResponseCreateDocumentPost
    {
        public string ContentLocation { get; set; }
    }
}
