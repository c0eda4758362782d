/*
 * Capsule kinds: none is 0, and the rest count up from 1 to 8.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum CapsuleType
    {
        none = 0,
        photo,
        sketch,
        fingerprint,
        postproc,
        signature,
        xfile,
        gnss_photo,
        sticky_note,
    }
}
