using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Brimeto.MonSol.HttpApiClient
{
    public class HttpCallFormContent : IHttpCallContentProvider
    {
        public List<KeyValuePair<string, string>> KeyValuePairs { get; set; } = new List<KeyValuePair<string, string>>();

        public HttpCallFormContent() { }

        public HttpCallFormContent(params KeyValuePair<string, string>[] pairs)
        {
            KeyValuePairs = pairs.ToList();
        }

        public HttpCallFormContent Add(string key, string value)
        {
            KeyValuePairs.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        System.Net.Http.HttpContent IHttpCallContentProvider.GetContent()
        {
            return new System.Net.Http.FormUrlEncodedContent(KeyValuePairs);
        }

        public string GetContentDescription()
        {
            var result = new StringBuilder();
            foreach(var pair in KeyValuePairs)
            {
                result.AppendLine($@"{pair.Key}: {pair.Value}");
            }

            return $"[FormContent({ result.ToString() })]";
        }
    }
}
