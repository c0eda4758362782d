namespace Brimeto.Sdk.UI
{
    // The command-line commands also name a prompt's outcome by PlatformResult: the selection ended without a pick (Complete) or
    // went on with one (Continue), and, under PlatformResultStatus, the response statuses.
    public static class PlatformResult
    {
        public const ResponseStatus Complete = ResponseStatus.Cancel;
        public const ResponseStatus Continue = ResponseStatus.Accept;

        public static class PlatformResultStatus
        {
            public const ResponseStatus Cancelled = ResponseStatus.Cancel;
            public const ResponseStatus Success = ResponseStatus.Accept;
            public const ResponseStatus Keyword = ResponseStatus.Keyword;
        }
    }
}
