namespace EVNETO.ProjectObject
{
    /// <summary>Values of the project style settings stored as numbers (StyleType).</summary>
    public static class ProjectStyle
    {
        /// <summary>StyleType.XrefStyle: how cross references name the page.</summary>
        public static class XrefStyle
        {
            /// <summary>0: the page number with the address (the other styles use the page name).</summary>
            public const int Ijpp5Style = 0;
        }
    }
}
