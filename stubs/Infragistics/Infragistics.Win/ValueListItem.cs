// Stand-in for Infragistics.Win.ValueListItem of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System;

namespace Infragistics.Win
{
    /// <summary>One item of a value list: its value and the text shown for it.</summary>
    public class ValueListItem
    {
    }
}
