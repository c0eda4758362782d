// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): how a pen combines with what is drawn under it.
namespace Borland.Vcl
{
    public enum TPenMode : byte { pmBlack, pmWhite, pmNop, pmNot, pmCopy, pmNotCopy, pmMergePenNot, pmMaskPenNot, pmMergeNotPen, pmMaskNotPen, pmMerge, pmNotMerge, pmMask, pmNotMask, pmXor, pmNotXor }
}
