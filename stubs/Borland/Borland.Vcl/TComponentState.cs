// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the state flags of a component.
using System;

namespace Borland.Vcl
{
    [Flags]
    public enum TComponentState : ushort
    {
        csLoading = 1, csReading = 2, csWriting = 4, csDestroying = 8, csDesigning = 16, csAncestor = 32,
        csUpdating = 64, csFixups = 128, csFreeNotification = 256, csInline = 512, csDesignInstance = 1024
    }
}
