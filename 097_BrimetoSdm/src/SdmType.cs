/*
 * Declares object type codes for this library, numbered from 10000.
 */
using System;
using Brimeto.Sde;

namespace Brimeto.Sdm
{
    public enum SdmType : long
    {
        /* New Object Type */
        SdmNewObjectType = 10000,
    }
}
