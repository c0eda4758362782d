// Stand-in for Brimeto.Vce.Interfaces.Content.ContentManagementSystem of the host application's SDK: where the program's content lies.
using System;

namespace Brimeto.Vce.Interfaces.Content
{
    public static class ContentManagementSystem
    {
        /// <summary>The folder of the client's data (icons and the like): the stand-in keeps it beside the program.</summary>
        public static string ClientAreaDataLocation => AppDomain.CurrentDomain.BaseDirectory;
    }
}
