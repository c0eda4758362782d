// Stand-in for the appearances of an Infragistics explorer bar group (Infragistics.Win.UltraWinExplorerBar): its header's and item area's looks.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public class GroupAppearances
    {
        public Appearance HeaderAppearance { get; set; }
        public Appearance ItemAreaAppearance { get; set; }
    
        public Appearance ActiveHeaderAppearance { get; set; }
    }
}
