namespace Brimeto.MonSol.HttpApiClient
{
    public class HttpCallStreamContent : IHttpCallContentProvider
    {
        public System.IO.Stream Stream { get; set; }

        public HttpCallStreamContent() { }

        public HttpCallStreamContent(System.IO.Stream stream)
        {
            Stream = stream;
        }

        System.Net.Http.HttpContent IHttpCallContentProvider.GetContent()
        {
            return new System.Net.Http.StreamContent(Stream ?? new System.IO.MemoryStream());
        }

        public string GetContentDescription()
        {
            return $"[Stream({ (Stream == null ? "0" : Stream.CanSeek ? Stream.Length.ToString() : "?")})]";
        }
    }
}
