/*
 * A date picker that can show no date. A nullable field holds the chosen date, and ShowValue draws
 * null as a blank box and a date in long format. The picker starts blank, and Space or Enter
 * clears it back to null. While the calendar drop-down is open, a flag lets value changes flow
 * into the nullable field. Closing the calendar clears the flag and captures the final date.
 */
using System;

using System.Windows.Forms;



namespace GARTEBEX.UI.Commands.Controls

{

    public class NullableDateTimePicker : DateTimePicker

    {

        private DateTime? _nullOrDateTime;

        /// <summary>
        /// True only between DropDown and CloseUp.
        /// </summary>
        private bool _dirty;



        public NullableDateTimePicker()

        {

            this.ValueChanged += NdpValueChanged;

            this.DropDown += NdpPreDropDown;

            this.CloseUp += NdpCloseUp;

            this.KeyDown += NdpKeyDown;

            ShowValue(_nullOrDateTime);

        }



        public DateTime? NullableDateTime

        {

            get => _nullOrDateTime;

        }



        private void NdpKeyDown(Object s, KeyEventArgs e)

        {

            // KeyData must match exactly, so modified keys such as Shift+Space do not clear the
            // date.
            if (e.KeyData == Keys.Space || e.KeyData == Keys.Enter)

            {

                _nullOrDateTime = null;

                ShowValue(_nullOrDateTime);

            }

        }



        private void NdpValueChanged(Object s, EventArgs e)

        {

            // Outside a drop-down session, value changes, including typed edits, leave the
            // nullable date unchanged.
            if (!_dirty) return;



            _nullOrDateTime = this.Value;

            ShowValue(_nullOrDateTime);

        }



        private void NdpPreDropDown(Object s, EventArgs e)

        {

            _dirty = true;

        }



        private void NdpCloseUp(Object s, EventArgs e)

        {

            _dirty = false;



            _nullOrDateTime = this.Value;

            ShowValue(_nullOrDateTime);

        }



        private void ShowValue(DateTime? pValue)

        {

            if (!pValue.HasValue)

            {

                this.Format = DateTimePickerFormat.Custom;

                // A single space as the custom format makes the box look empty while the
                // underlying Value is kept.
                this.CustomFormat = " ";

            }

            else

            {

                this.Format = DateTimePickerFormat.Long;

                // Setting Value here may raise ValueChanged, which only has an effect while the
                // drop-down is open.
                this.Value = (DateTime)pValue;

            }

        }

    }

}
