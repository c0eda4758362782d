namespace IxviRio.Authentication
{
    /// <summary>
    /// The body of a token endpoint answer.
    /// </summary>
    public class TokenResponse
    {
        public string access_token { get; set; }

        public string id_token { get; set; }

        public string refresh_token { get; set; }

        public string token_type { get; set; }

        public int expires_in { get; set; }
    }
}
