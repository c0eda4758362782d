// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Printers unit): the installed printers and the one chosen (-1 for the default printer).
using System.Drawing.Printing;

namespace Borland.Vcl
{
    public class TPrinter
    {
        private TStringList printers;

        public int PrinterIndex { get; set; } = -1;

        /// <summary>The names of the printers installed on this machine.</summary>
        public TStrings Printers
        {
            get
            {
                if (printers == null)
                {
                    printers = new TStringList();
                    try
                    {
                        foreach (string name in PrinterSettings.InstalledPrinters) printers.Add(name);
                    }
                    catch (System.Exception) { }
                }
                return printers;
            }
        }
    }
}
