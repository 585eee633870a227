/*
 * Adds a Url to the shared media document fields. Its setter records "url" in the inherited
 * InitialisedFields before storing the value, so assigning null is tracked too.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;
using Quanevio.Serialisation;
using Newtonsoft.Json;

namespace Quanevio.Media
{
    public class MediaDocumentRequestData : AbstractMediaDocument, RequestData, HasInitialisedData
    {
        private string url;
        public string Url
        {
            get => url;
            set
            {
                InitialisedFields.Add("url");
                url = value;
            }
        }
    }
}
