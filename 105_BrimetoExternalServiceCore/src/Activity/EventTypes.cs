/*
 * Byte-backed event kinds; numbering starts at 1, so zero matches no member.
 */
using Newtonsoft.Json.Linq;


namespace Brimeto.ExternalService.Core.Activity
{
    public enum EventTypes : byte
    {
        Status = 1,
        Progress = 2,
        Output = 3
    }
}
