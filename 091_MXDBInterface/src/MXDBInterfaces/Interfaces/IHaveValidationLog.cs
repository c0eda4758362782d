/*
 * Exposes a validity flag alongside an error log keyed by string.
 */
using System.Collections.Generic;

namespace MXDBInterfaces.Interfaces
{
    public interface IHaveValidationLog
    {
        bool IsValid { get; }
        Dictionary<string, string> ErrorLog { get; }
    }
}
