/*
 * Kinds of attribute domain; Unknown is zero, so default(DomainType) is Unknown.
 */
using System;

namespace Brimeto.MGISSDK.Data.Common
{
    public enum DomainType
    {
        Unknown = 0,

        Range = 1,

        ValueList = 2,

        CodedValue = 3
    }
}
