/*
 * Declares a per-vertex callback that receives X, Y and whether the vertex is first, intermediate
 * or last.
 */
using Borland.Delphi;

namespace NFFUtils {
	[TUnitName("NFFUtils")]
	public delegate void TDecompositionCallback(double X, double Y, TDecompositionVertexLocation VertexLocation);

	[TUnitName("NFFUtils")]
	public enum TDecompositionVertexLocation : byte {
		dvlFirst,
		dvlIntermediate,
		dvlLast
	}
}
