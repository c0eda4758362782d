using System;
using Borland.Delphi;
using Borland.Vcl;

namespace DQMlayer
{
    /// <summary>
    /// One layer of the layer manager: its name and id, its flag bits (LayerActive: 1 shown,
    /// 4 selected as entry layer, 8 searched; the manager sets and clears them through SetLayer),
    /// its CAD and private marks and its entity counts by entity type. The unit's declaration is
    /// not in this part; it holds what TLayerManager uses.
    /// </summary>
    [TUnitNameAttribute("DQMlayer")]
    public class TDQMLayer
    {
        private static readonly int EntityTypeCount = Enum.GetValues(typeof(DQMtype.entity_type)).Length;

        private readonly TLayerManager owner;

        public string Name = "";

        public int LayerID;

        public int LayerActive;

        public bool Cad_layer;

        public bool CAD_selected;

        public bool LayerIsPrivate;

        public int[] EntityCount = new int[EntityTypeCount];

        public int[] VerifiedEntityCount = new int[EntityTypeCount];

        public TDQMLayer(TLayerManager AOwner)
        {
            owner = AOwner;
        }

        /// <summary>Sets the bits of mask to those of set_to, the others stay.</summary>
        public void SetLayer(int mask, int set_to, bool redraw)
        {
            LayerActive = LayerActive & ~mask | mask & set_to;
            if (redraw) Redraw();
        }

        public void ShowLayer(bool redraw) { SetLayer(1, 1, redraw); }

        public void HideLayer(bool redraw) { SetLayer(1, 0, redraw); }

        public bool LayerShown() { return (LayerActive & 1) != 0; }

        public bool LayerIsVisible() { return (LayerActive & 1) != 0; }

        public bool LayerIsSelected() { return (LayerActive & 4) != 0; }

        public bool LayerIsEmpty()
        {
            foreach (int count in EntityCount)
                if (count != 0) return false;
            return true;
        }

        private void Redraw()
        {
            if (owner != null && owner.DrawScreen != null) owner.DrawScreen();
        }

        /// <summary>Writes the id, the name, the flag bits and the CAD and private marks.</summary>
        public bool SaveToStream(TStream Stream)
        {
            Stream.Write(LayerID, 4);
            StreamUtils.Units.StreamUtils.WriteWideStringToStream(Stream, Name);
            Stream.Write(LayerActive, 4);
            Stream.Write(Cad_layer, 1);
            Stream.Write(CAD_selected, 1);
            Stream.Write(LayerIsPrivate, 1);
            return true;
        }

        /// <summary>Reads what SaveToStream writes, in the same order.</summary>
        public bool LoadFromStream(TStream Stream)
        {
            Stream.ReadBuffer(ref LayerID, 4);
            Name = StreamUtils.Units.StreamUtils.ReadWideStringFromStream(Stream);
            Stream.ReadBuffer(ref LayerActive, 4);
            Stream.ReadBuffer(ref Cad_layer, 1);
            Stream.ReadBuffer(ref CAD_selected, 1);
            Stream.ReadBuffer(ref LayerIsPrivate, 1);
            return true;
        }

        public void Free() { TObjectHelper.Free(this); }
    }
}
