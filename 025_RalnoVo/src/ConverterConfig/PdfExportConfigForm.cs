/*
 * Shows a dialog of PDF export options and converts them to and from one integer flag value built
 * from powers of two between 1 and 131072. ConfigDwgToPDF_Out adds up the chosen options and
 * returns the sum as a decimal string. It also stores the layout, solid hatching and object-zoom
 * choices in Properties.Settings.Default. LoadDwgToPDF_Out reverses this: it reads most options
 * from the integer, but it takes the layout and solid hatching groups from those settings. The
 * CheckedChanged handlers and Form2_Load keep each search box unchecked and disabled while its
 * figure box is off.
 */
using System;
using System.Windows.Forms;

namespace RalnoVo.ConverterConfig
{
    public partial class PdfExportConfigForm : Form
    {

        #region constructor

        public PdfExportConfigForm()
        {
            InitializeComponent();
            // This must come after InitializeComponent, which assigns the icon from the form's
            // resources; assigning it here replaces that icon.
            Icon = Common.AppIcon;
        }

        #endregion

        public void SetControl(bool pdfBlack)
        {
            if (pdfBlack)
            {
                // When pdfBlack is true, the zoom box is forced on and locked, so bit 16 is always
                // set and the stored PdfFlagObjectZoom is ignored. Whichever of this method and
                // LoadDwgToPDF_Out runs later decides the box's state.
                checkBoxPdfFlagObjectZoom.Checked = true;
                checkBoxPdfFlagObjectZoom.Enabled = false;
            }
            else
            {
                // Only the exact string "1" counts as on; any other stored value, including an
                // empty one, leaves the box unchecked.
                if (Properties.Settings.Default.PdfFlagObjectZoom == "1")
                {
                    checkBoxPdfFlagObjectZoom.Checked = true;
                }
                else
                {
                    checkBoxPdfFlagObjectZoom.Checked = false;
                }
                checkBoxPdfFlagObjectZoom.Enabled = true;
            }

        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // Setting Checked to the value it already has raises no CheckedChanged, so the
            // search-box rule is applied again here when the form loads.
            if (checkBoxPdfFlagTrueFigure.Checked == false)
            {
                checkBoxPdfFlagSearchTrue.Checked = false;
                checkBoxPdfFlagSearchTrue.Enabled = false;
            }
            else
            {
                checkBoxPdfFlagSearchTrue.Enabled = true;
            }
            if (checkBoxPdfFlagShxFigure.Checked == false)
            {
                checkBoxPdfFlagSearchShx.Checked = false;
                checkBoxPdfFlagSearchShx.Enabled = false;
            }
            else
            {
                checkBoxPdfFlagSearchShx.Enabled = true;
            }
        }

        private void checkBoxPdfFlagTrueFigure_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the figure option also clears its search option, so ConfigDwgToPDF_Out does
            // not see a checked search box under an unchecked figure box.
            if (checkBoxPdfFlagTrueFigure.Checked == false)
            {
                checkBoxPdfFlagSearchTrue.Checked = false;
                checkBoxPdfFlagSearchTrue.Enabled = false;
            }
            else
            {
                checkBoxPdfFlagSearchTrue.Enabled = true;
            }
        }

        private void checkBoxPdfFlagShxFigure_CheckedChanged(object sender, EventArgs e)
        {
            // This applies the same rule for SHX: SearchShx is cleared and disabled whenever
            // ShxFigure is off.
            if (checkBoxPdfFlagShxFigure.Checked == false)
            {
                checkBoxPdfFlagSearchShx.Checked = false;
                checkBoxPdfFlagSearchShx.Enabled = false;
            }
            else
            {
                checkBoxPdfFlagSearchShx.Enabled = true;
            }
        }

        /// <summary>
        /// Adds one power of two for each selected option. For example, active layout only (1),
        /// solid hatching as lines (2), other hatching as bitmap (0), zoom (16) and TrueType
        /// embedding (32) give 51, which is returned as "51". As a side effect it writes three
        /// settings, but nothing here saves the settings store.
        /// </summary>
        public string ConfigDwgToPDF_Out()
        {
            Int32 c = 0;

            if (radioButtonPdfFlagActiveLay.Checked == true)
            {
                c = c + 1;
                // The stored code runs opposite to the bit: active layout adds 1 but is saved as
                // "0", while all layouts adds nothing and is saved as "1".
                Properties.Settings.Default.PDFgroupBox3 = "0";
            }
            else
            {
                c = c + 0;
                Properties.Settings.Default.PDFgroupBox3 = "1";
            }


            if (radioButtonPdfFlagSolidBit.Checked == true)
            {
                c = c + 0;
                Properties.Settings.Default.PDFgroupBox4 = "0";
            }
            else if (radioButtonPdfFlagSolidLine.Checked == true)
            {
                // Solid hatching is kept both as bit 2 or 4 and as setting code "1" or "2".
                // LoadDwgToPDF_Out restores this group from the setting, not from the bits.
                c = c + 2;
                Properties.Settings.Default.PDFgroupBox4 = "1";
            }
            else
            {
                c = c + 4;
                Properties.Settings.Default.PDFgroupBox4 = "2";
            }

            // Other hatching has no setting, so bit 8 alone carries it.
            if (radioButtonPdfFlagOtherBit.Checked == true)
            {
                c = c + 0;
            }
            else
            {
                c = c + 8;
            }

            if (checkBoxPdfFlagObjectZoom.Checked == true)
            {
                c = c + 16;
                Properties.Settings.Default.PdfFlagObjectZoom = "1";
            }
            else
            {
                Properties.Settings.Default.PdfFlagObjectZoom = "0";
            }

            if (checkBoxPdfFlagTrueUse.Checked == true)
            {
                c = c + 32;
            }
            if (checkBoxPdfFlagTrueOptimisation.Checked == true)
            {
                c = c + 64;
            }
            if (checkBoxPdfFlagTrueFigure.Checked == true)
            {
                c = c + 128;
                // Bits 32768 and 65536 are added only inside their figure branches, so this method
                // never returns a search bit without its figure bit.
                if (checkBoxPdfFlagSearchTrue.Checked == true)
                {
                    c = c + 32768;
                }
            }
            if (checkBoxPdfFlagShxFigure.Checked == true)
            {
                c = c + 256;
                if (checkBoxPdfFlagSearchShx.Checked == true)
                {
                    c = c + 65536;
                }
            }
            if (checkBoxPdfFlagOutLay.Checked == true)
            {
                c = c + 512;
            }
            if (checkBoxPdfFlagOutHideLay.Checked == true)
            {
                c = c + 1024;
            }
            if (checkBoxPdfFlagOutFigureRange.Checked == true)
            {
                c = c + 2048;
            }
            if (checkBoxPdfFlagEncode.Checked == true)
            {
                c = c + 4096;
            }
            if (checkBoxPdfFlagHexEncode.Checked == true)
            {
                c = c + 8192;
            }
            if (checkBoxPdfFlagInsen.Checked == true)
            {
                c = c + 16384;
            }
            if (checkBoxPdfFlagLink.Checked == true)
            {
                c = c + 131072;
            }
            // Bits 2 and 4 exclude each other, so the largest possible result is 262141.
            return c.ToString();
        }

        /// <summary>
        /// Decodes by testing bits from the largest down and subtracting each one found. For
        /// example, 145 checks TrueFigure (leaving 17), then ObjectZoom (leaving 1), and clears the
        /// others. The low bits 1, 2 and 4 are not decoded; those groups come from PDFgroupBox3 and
        /// PDFgroupBox4.
        /// </summary>
        public void LoadDwgToPDF_Out(Int32 index)
        {
            if ((index - 131072) >= 0)
            {
                checkBoxPdfFlagLink.Checked = true;
                index = index - 131072;
            }
            else
            {
                checkBoxPdfFlagLink.Checked = false;
            }
            if ((index - 65536) >= 0)
            {
                // SearchShx is set before ShxFigure. If ShxFigure then changes from checked to
                // unchecked, its handler clears SearchShx again.
                checkBoxPdfFlagSearchShx.Checked = true;
                index = index - 65536;
            }
            else
            {
                checkBoxPdfFlagSearchShx.Checked = false;
            }
            if ((index - 32768) >= 0)
            {
                checkBoxPdfFlagSearchTrue.Checked = true;
                index = index - 32768;
            }
            else
            {
                checkBoxPdfFlagSearchTrue.Checked = false;
            }
            if ((index - 16384) >= 0)
            {
                checkBoxPdfFlagInsen.Checked = true;
                index = index - 16384;
            }
            else
            {
                checkBoxPdfFlagInsen.Checked = false;
            }
            if ((index - 8192) >= 0)
            {
                checkBoxPdfFlagHexEncode.Checked = true;
                index = index - 8192;
            }
            else
            {
                checkBoxPdfFlagHexEncode.Checked = false;
            }
            if ((index - 4096) >= 0)
            {
                checkBoxPdfFlagEncode.Checked = true;
                index = index - 4096;
            }
            else
            {
                checkBoxPdfFlagEncode.Checked = false;
            }
            if ((index - 2048) >= 0)
            {
                checkBoxPdfFlagOutFigureRange.Checked = true;
                index = index - 2048;
            }
            else
            {
                checkBoxPdfFlagOutFigureRange.Checked = false;
            }
            if ((index - 1024) >= 0)
            {
                checkBoxPdfFlagOutHideLay.Checked = true;
                index = index - 1024;
            }
            else
            {
                checkBoxPdfFlagOutHideLay.Checked = false;
            }
            if ((index - 512) >= 0)
            {
                checkBoxPdfFlagOutLay.Checked = true;
                index = index - 512;
            }
            else
            {
                checkBoxPdfFlagOutLay.Checked = false;
            }
            if ((index - 256) >= 0)
            {
                checkBoxPdfFlagShxFigure.Checked = true;
                index = index - 256;
            }
            else
            {
                checkBoxPdfFlagShxFigure.Checked = false;
            }
            if ((index - 128) >= 0)
            {
                // If TrueFigure changes here, checkBoxPdfFlagTrueFigure_CheckedChanged runs and
                // either enables SearchTrue or clears and disables it.
                checkBoxPdfFlagTrueFigure.Checked = true;
                index = index - 128;
            }
            else
            {
                checkBoxPdfFlagTrueFigure.Checked = false;
            }
            if ((index - 64) >= 0)
            {
                checkBoxPdfFlagTrueOptimisation.Checked = true;
                index = index - 64;
            }
            else
            {
                checkBoxPdfFlagTrueOptimisation.Checked = false;
            }
            if ((index - 32) >= 0)
            {
                checkBoxPdfFlagTrueUse.Checked = true;
                index = index - 32;
            }
            else
            {
                checkBoxPdfFlagTrueUse.Checked = false;
            }
            if ((index - 16) >= 0)
            {
                checkBoxPdfFlagObjectZoom.Checked = true;
                index = index - 16;
            }
            else
            {
                checkBoxPdfFlagObjectZoom.Checked = false;
            }
            if ((index - 8) >= 0)
            {
                // OtherLine and OtherBit share one group box, so checking one unchecks the other.
                radioButtonPdfFlagOtherLine.Checked = true;
                index = index - 8;
            }
            else
            {
                radioButtonPdfFlagOtherBit.Checked = true;
            }

            // Any setting other than "2" or "1", including an empty one, falls back to bitmap
            // solid hatching.
            if (Properties.Settings.Default.PDFgroupBox4 == "2")
            {
                radioButtonPdfFlagSolidPass.Checked = true;
            }
            else if (Properties.Settings.Default.PDFgroupBox4 == "1")
            {
                radioButtonPdfFlagSolidLine.Checked = true;
            }
            else
            {
                radioButtonPdfFlagSolidBit.Checked = true;
            }
            if (Properties.Settings.Default.PDFgroupBox3 == "1")
            {
                radioButtonPdfFlagAllLay.Checked = true;
            }
            else
            {
                radioButtonPdfFlagActiveLay.Checked = true;
            }
            // チェック入らない
            if (index < 0)
            {
                // A negative index fails every subtraction and stays negative down to here. All
                // check boxes end cleared, other hatching is set to bitmap, and these two defaults
                // override the settings applied above.
                radioButtonPdfFlagSolidBit.Checked = true;
                radioButtonPdfFlagActiveLay.Checked = true;
            }
        }

        private void buttonPdfFlagOK_Click(object sender, EventArgs e)
        {
            // The returned string is discarded; the call is made only for its writes to the
            // settings.
            ConfigDwgToPDF_Out();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonPdfFlagClear_Click(object sender, EventArgs e)
        {
            // Closes without calling ConfigDwgToPDF_Out, so the settings stay unchanged. For a
            // dialog shown modally, closing without setting DialogResult reports Cancel. The
            // edited control states still remain on this instance.
            Close();
        }
    }
}
