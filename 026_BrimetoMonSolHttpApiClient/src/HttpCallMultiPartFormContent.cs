using System.Collections.Generic;

namespace Brimeto.MonSol.HttpApiClient
{
    public class HttpCallMultiPartFormContent : IHttpCallContentProvider
    {
        public string Boundary { get; set; }

        private List<ProviderItem> _ProviderItems = new List<ProviderItem>();

        public HttpCallMultiPartFormContent() { }

        public HttpCallMultiPartFormContent(string boundary)
        {
            Boundary = boundary;
        }

        public HttpCallMultiPartFormContent Add(string name, string filename, IHttpCallContentProvider contentProvider)
        {
            _ProviderItems.Add(new ProviderItem
            {
                Name = name,
                Filename = filename,
                ContentProvider = contentProvider
            });
            return this;
        }

        System.Net.Http.HttpContent IHttpCallContentProvider.GetContent()
        {
            var result = Boundary == null
                ? new System.Net.Http.MultipartFormDataContent()
                : new System.Net.Http.MultipartFormDataContent(Boundary);

            foreach(var item in _ProviderItems)
            {
                result.Add(item.ContentProvider.GetContent(), item.Name, item.Filename);
            }

            return result;
        }

        public string GetContentDescription()
        {
            return $"[MultiPartFormContent({ _ProviderItems.Count })]";
        }

        class ProviderItem
        {
            public string Name { get; set; }
            public string Filename { get; set; }
            public IHttpCallContentProvider ContentProvider { get; set; }
        }
    }
}
