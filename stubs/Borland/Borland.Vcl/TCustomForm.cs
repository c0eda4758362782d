// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Forms unit): the base of Pascal forms as a windowed control.
namespace Borland.Vcl
{
    public class TCustomForm : TWinControl
    {
        /// <summary>True while the form holds the focus.</summary>
        public bool Active { get { return ContainsFocus; } }
    }
}
