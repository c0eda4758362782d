/*
 * Declares a sort progress callback that takes the list and a progress index.
 */
namespace Biglist {
    [Borland.Delphi.TUnitName("Biglist")]
    public delegate void TSortProgressProc(Borland.Vcl.TList Sender, int ProgressIdx);
}
