// Stand-in for Brimeto.Vce.ReportEngine.ReportAttribute of the host application's SDK: marks a class as a report the host lists.
using System;

namespace Brimeto.Vce.ReportEngine
{
    /// <summary>Marks a class as a report the host lists.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ReportAttribute : Attribute
    {
    }
}
