// Stand-in for Brimeto.Vce.Core.UnCompress of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;

namespace Brimeto.Vce.Core
{
    /// <summary>Inflates a deflate-compressed stream.</summary>
    public static class UnCompress
    {
        public static void DecompressToStream(Stream source, Stream destination)
        {
            using (var inflater = new DeflateStream(source, CompressionMode.Decompress, leaveOpen: true))
                inflater.CopyTo(destination);
        }
    }
}
