// Stand-in for Infragistics.Win.UltraWinToolbars.ToolPropsBase of the Infragistics WinForms controls: a tool's shared properties
// seen through their base type (a cast of SharedProps gives one that reads and writes the same properties).
namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolPropsBase
    {
        private readonly SharedProps props;

        private ToolPropsBase(SharedProps props) { this.props = props; }

        public static explicit operator ToolPropsBase(SharedProps props) => props == null ? null : new ToolPropsBase(props);

        public string Caption
        {
            get => props.Caption;
            set => props.Caption = value;
        }

        public AppearanceHolder AppearancesSmall => props.AppearancesSmall;
    }
}
