/*
 * List view that catches mouse-button messages landing on no item or outside the client area,
 * swallows them, and reports them through IsClickedMargin and a PropertyChanged event.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace EVNETO.GUI.Control
{
    public class CustomListView : ListView
    {
        private bool _isClickedMargin;

        public bool IsClickedMargin
        {
            get
            {
                return this._isClickedMargin;
            }

            set
            {
                // PropertyChanged fires only on a real change, so once the flag is true, later
                // margin clicks raise nothing until a caller sets it back to false.
                if (this._isClickedMargin != value)
                {
                    this._isClickedMargin = value;
                    this.OnPropertyChanged("IsClickedMargin");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected override void WndProc(ref Message msg)
        {
            // マージンボタンクリック判別
            if (msg.Msg >= 0x201 && msg.Msg <= 0x209)
            {
                // LParam packs client coordinates, with x in the low 16 bits and y in the high 16
                // bits: 0x00320014 gives (20, 50).
                var pt = new Point(msg.LParam.ToInt32() & 0xFFFF, msg.LParam.ToInt32() >> 16);
                var hitTest = HitTest(pt).Location;
                switch (hitTest)
                {
                    case ListViewHitTestLocations.None:
                    case ListViewHitTestLocations.BelowClientArea:
                    case ListViewHitTestLocations.RightOfClientArea:
                    case ListViewHitTestLocations.LeftOfClientArea:
                    case ListViewHitTestLocations.AboveClientArea:
                        this.IsClickedMargin = true;
                        // Returning without calling base keeps the list view's default handling of
                        // this click from running.
                        return;

                    default:
                        break;
                }
            }

            base.WndProc(ref msg);
        }
    }
}
