// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Forms unit): the state flags of a form (8 is a modal form being shown).
using System;

namespace Borland.Vcl
{
    [Flags]
    public enum TFormState : byte { fsCreating = 1, fsVisible = 2, fsShowing = 4, fsModal = 8, fsCreatedMDIChild = 16, fsActivated = 32 }
}
