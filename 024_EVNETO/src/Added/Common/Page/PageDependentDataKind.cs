using System;

namespace EVNETO.Common.Page
{
    /// <summary>
    /// Which page data a pass over the pages touches (flags; 7 is all of them).
    /// </summary>
    [Flags]
    public enum PageDependentDataKind
    {
        None = 0,
        PageSymbol = 1,
        Wire = 2,
        Report = 4,
        All = PageSymbol | Wire | Report,
    }
}
