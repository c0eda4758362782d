// Stand-in for the Delphi for .NET runtime (Borland.Vcl, StdCtrls unit): an edit box; a windowed control whose Text is the edited text.
namespace Borland.Vcl
{
    public class TCustomEdit : TWinControl
    {
        /// <summary>When set, the user may not change the text.</summary>
        public bool ReadOnly { get; set; }
    }
}
