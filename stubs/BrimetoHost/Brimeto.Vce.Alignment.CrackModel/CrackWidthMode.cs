// Stand-in for Brimeto.Vce.Alignment.CrackModel.CrackWidthMode of the host application's SDK: which width a crack is drawn with.
namespace Brimeto.Vce.Alignment.CrackModel
{
    public enum CrackWidthMode
    {
        /// <summary>The narrowest width of the crack, for the whole crack.</summary>
        Minimum,
        /// <summary>The widest width of the crack, for the whole crack.</summary>
        Maximum,
        /// <summary>The crack's average width, for the whole crack.</summary>
        Average,
        /// <summary>Each point's own measured width.</summary>
        Measured,
    }
}
