/*
 * Reads a document type's metadata and a list's items through the first API. Each method wraps one
 * GET through ObAnswer and escapes its id into the query string. It then projects the matching
 * elements, found anywhere in the answer, into plain response objects. Portal errors arrive as
 * exceptions from ObAnswer.
 */
using System.Collections.Generic;
using System.Linq;
using OpenBeeApi.Common.Request;
using OpenBeeApi.WSRestRequest.GetRequest;
using OpenBeeApi.WSRestResponse;

namespace OpenBeeApi
{
    public static partial class WSRestFacade
    {
        /// <summary>
        /// The metadata of a document type, with the list each one takes its values from.
        /// </summary>
        public static ObGetResponseGetIndexes GetIndexes(ObGetRequestGetIndexes request)
        {
            // Query escapes the id, so a value such as "a b" is sent as "a%20b" and cannot add
            // extra parameters.
            var answer = ObAnswer.Send(request.WsRequest, "GET", "/browse/getIndexes/?idDocumentType=" + ObAnswer.Query(request.IdDocumentType));
            // Every index element in the answer becomes one entry. An absent idIndex or
            // idIndexList child reads as null through the string cast.
            return new ObGetResponseGetIndexes
            {
                Indexes = new ObIndexes
                {
                    IndexList = answer.Body.Descendants("index").Select(i => new ObIndex { idIndex = (string)i.Element("idIndex"), idIndexList = (string)i.Element("idIndexList") }).ToList()
                }
            };
        }

        public static ObGetResponseGetListItems GetListItems(ObGetRequestGetListItems request)
        {
            var answer = ObAnswer.Send(request.WsRequest, "GET", "/browse/getListItems/?idList=" + ObAnswer.Query(request.IdList));
            // An answer with no item elements yields an empty list, not null.
            return new ObGetResponseGetListItems
            {
                Items = new ObItems { items = answer.Body.Descendants("item").Select(i => new ObItem { metadataListValue = (string)i.Element("metadataListValue") }).ToList() }
            };
        }
    }
}

namespace OpenBeeApi.WSRestRequest.GetRequest
{
    /// <summary>
    /// Immutable input for GetIndexes: the connection and the document type id.
    /// </summary>
    public class ObGetRequestGetIndexes
    {
        public ObWsRequest WsRequest { get; private set; }
        public string IdDocumentType { get; private set; }

        public ObGetRequestGetIndexes(ObWsRequest wsRequest, string idDocumentType)
        {
            WsRequest = wsRequest;
            IdDocumentType = idDocumentType;
        }
    }

    /// <summary>
    /// Immutable input for GetListItems: the connection and the list id.
    /// </summary>
    public class ObGetRequestGetListItems
    {
        public ObWsRequest WsRequest { get; private set; }
        public string IdList { get; private set; }

        public ObGetRequestGetListItems(ObWsRequest wsRequest, string idList)
        {
            WsRequest = wsRequest;
            IdList = idList;
        }
    }
}

namespace OpenBeeApi.WSRestResponse
{
    public class ObGetResponseGetIndexes
    {
        public ObIndexes Indexes { get; set; }
    }

    public class ObIndexes
    {
        public List<ObIndex> IndexList { get; set; }
    }

    public class ObIndex
    {
        public string idIndex;
        public string idIndexList;
    }

    public class ObGetResponseGetListItems
    {
        public ObItems Items { get; set; }
    }

    public class ObItems
    {
        public List<ObItem> items { get; set; }
    }

    public class ObItem
    {
        public string metadataListValue;
    }
}
