using Borland.Delphi;

namespace DQMlayer
{
    /// <summary>
    /// The layer flag bits pushed on the layer manager's stack, by layer id (-1 where no layer
    /// has that id).
    /// </summary>
    [TUnitNameAttribute("DQMlayer")]
    public class TLayerStackEntry
    {
        public int[] LayerActiveData;

        public void Free() { TObjectHelper.Free(this); }
    }
}
