// Stand-in for Brimeto.Vce.Alignment.CrackModel.DamageAreaSettings of the host application's SDK: the colour and visibility of the damage areas of one kind.
using System.Drawing;

namespace Brimeto.Vce.Alignment.CrackModel
{
    public class DamageAreaSettings
    {
        public DamageAreaSettings(bool visible, DamageArea.DamageAreaType damageType, Color color)
        {
            Visible = visible;
            DamageType = damageType;
            DamageColor = color;
        }

        public bool Visible { get; }
        public DamageArea.DamageAreaType DamageType { get; }
        public Color DamageColor { get; }
    }
}
