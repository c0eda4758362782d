/*
 * Wraps a native object handle; the classifier treats zero obj as already deleted.
 */
using System;
using System.Drawing.Imaging;

namespace BelreRel.Net
{
    public struct BrarerixOpaquePtr
    {
        public IntPtr obj;
    }
}
