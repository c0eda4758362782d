/*
 * Bit flags: AttributesUpdated | GeometryUpdated yields 3, meaning both changed.
 */
using System;

namespace Brimeto.MGISSDK.Data.Common
{
    [Flags]
    public enum SyncUpdateStatus
    {
        NoChange = 0,
        AttributesUpdated = 1,
        GeometryUpdated = 2

    }
}
