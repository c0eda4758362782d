/*
 * Pairs a file name, initially null, with a capsule type value.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class MediaFileModel
    {
        public string FileName { get; set; }

        public CapsuleType CapsuleType { get; set; }
    }
}
