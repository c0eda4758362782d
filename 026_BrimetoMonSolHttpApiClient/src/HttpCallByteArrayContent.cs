namespace Brimeto.MonSol.HttpApiClient
{
    public class HttpCallByteArrayContent : IHttpCallContentProvider
    {
        public byte[] ByteArray { get; set; }

        public HttpCallByteArrayContent() { }

        public HttpCallByteArrayContent(byte[] byteArray)
        {
            ByteArray = byteArray;
        }

        public System.Net.Http.HttpContent GetContent()
        {
            return new System.Net.Http.ByteArrayContent(ByteArray ?? new byte[] { });
        }

        public string GetContentDescription()
        {
            return $"[ByteArray({ ByteArray?.Length ?? 0 })]";
        }
    }
}
