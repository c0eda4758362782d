/*
 * Gives GoToLocationCommand a separate persistent type and the ITakeoffCommand interface, adding
 * no fields or behaviour.
 */
using System.Runtime.InteropServices;

using Brimeto.BestPractices.SnapIns.Interfaces;

using Brimeto.Vce.Core;

namespace Brimeto.BestPractices.SnapIns.Model
{
    [PersistentObject]
    [Guid("6B1F3730-7411-43BA-9A72-B47B7CBA3411")]
    public class TakeoffCommand : GoToLocationCommand, ITakeoffCommand
    {
    }
}
