using System.Text;

namespace Brimeto.MonSol.HttpApiClient
{
    public class HttpCallStringContent : IHttpCallContentProvider
    {
        public string StringContent { get; set; }

        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public string MediaType { get; set; } = "application/json";

        public HttpCallStringContent() { }

        public HttpCallStringContent(string stringContent)
        {
            StringContent = stringContent;
        }

        public HttpCallStringContent(string stringContent, string mediaType)
        {
            StringContent = stringContent;
            MediaType = mediaType;
        }

        public HttpCallStringContent(string stringContent, Encoding encoding, string mediaType)
        {
            StringContent = stringContent;
            Encoding = encoding;
            MediaType = mediaType;
        }

        System.Net.Http.HttpContent IHttpCallContentProvider.GetContent()
        {
            return new System.Net.Http.StringContent(StringContent ?? "", Encoding, MediaType);
        }

        public string GetContentDescription()
        {
            return StringContent ?? "";
        }
    }
}
