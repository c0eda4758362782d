/*
 * Declares an empty attribute with no members and no usage restrictions.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public class ComputationAttribute : Attribute
    {
    }
}
