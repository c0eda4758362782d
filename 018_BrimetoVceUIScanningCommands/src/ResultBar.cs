/*
 * Shows where a measured value falls on a scale of bar positions by turning it into a progress bar
 * value and coloring the bar by that position. Each anchor is a pair of bar position and measured
 * value: Value1 and Value2 come from the caller, while the worst and best values are pinned to
 * positions 0 and 11. Every setter stores its input and calls RecalcProgressBarValue, which finds
 * the two anchors around the current value and interpolates linearly between them. Each change of
 * the bar's value raises ValueChanged, whose handler UpdateProgressBarColor picks red, orange or
 * green against the positions of Value1 and Value2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinProgressBar;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [ToolboxItem(false)]
    public class ResultBar : UserControl
    {
        /// <summary>
        /// Anchors are (bar position, measured value) pairs; NaN in Item2 marks an anchor as unset.
        /// </summary>
        Tuple<int, double> _value1;
        Tuple<int, double> _value2;
        /// <summary>
        /// Stays NaN until CurrentValue is set, and while NaN the bar is held at 0.
        /// </summary>
        double _currVal;
        Tuple<int, double> _worst;
        Tuple<int, double> _best;

        /// <summary>
        /// The first extreme
        /// </summary>
        public Tuple<int, double> Value1
        {
            get
            {
                return _value1;
            }
            set
            {
                _value1 = value;
                RecalcProgressBarValue();
            }
        }

        /// <summary>
        /// The second extreme
        /// </summary>
        public Tuple<int, double> Value2
        {
            get
            {
                return _value2;
            }
            set
            {
                _value2 = value;
                RecalcProgressBarValue();
            }
        }

        /// <summary>
        /// The 'worst' value
        /// </summary>
        public double WorstValue
        {
            get
            {
                return _worst.Item2;
            }
            set
            {
                // The worst value is always anchored at position 0, whatever position it had
                // before.
                _worst = new Tuple<int, double>(0, value);
                RecalcProgressBarValue();
            }
        }

        /// <summary>
        /// The 'best' value
        /// </summary>
        public double BestValue
        {
            get
            {
                return _best.Item2;
            }
            set
            {
                // The best value is always anchored at position 11, the top of the clamp range in
                // RecalcProgressBarValue.
                _best = new Tuple<int, double>(11, value);
                RecalcProgressBarValue();
            }
        }

        /// <summary>
        /// Set the current value
        /// </summary>
        public double CurrentValue
        {
            set 
            { 
                _currVal = value;
                RecalcProgressBarValue();
            }
        }

        /// <summary>
        /// Progress bar text
        /// </summary>
        public string ProgressText
        {
            set
            {
                progressBar.UseOsThemes = DefaultableBoolean.False;
                progressBar.Text = value;
            }
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public ResultBar()
        {
            // Fields are filled before InitializeComponent wires the ValueChanged handler, so
            // AreExtremesValid never reads a null tuple.
            _value1 = new Tuple<int, double>(0, double.NaN);
            _value2 = new Tuple<int, double>(0, double.NaN);
            _currVal = double.NaN;
            _worst = new Tuple<int, double>(0, double.NaN);
            _best = new Tuple<int, double>(11, double.NaN);

            InitializeComponent();

            progressBar.UseFlatMode = DefaultableBoolean.True;
            progressBar.UseAppStyling = false;
        }

        /// <summary>
        /// Requires the current value and both caller anchors to be set, with the two anchors
        /// differing in both position and value; this also guarantees at least two entries in the
        /// anchor list built by GetClosestLowerAndHigherValues.
        /// </summary>
        private bool AreExtremesValid()
        {
            return !(double.IsNaN(_currVal) || 
                     double.IsNaN(_value1.Item2) || 
                     double.IsNaN(_value2.Item2) || 
                     _value1.Item1 == _value2.Item1 ||
                     _value1.Item2 == _value2.Item2);
        }

        private void GetClosestLowerAndHigherValues(out Tuple<int, double> lower, out Tuple<int, double> higher)
        {
            List<Tuple<int, double>> lst = new List<Tuple<int, double>>();
            if (!double.IsNaN(_value1.Item2))
                lst.Add(_value1);
            if (!double.IsNaN(_value2.Item2))
                lst.Add(_value2);
            // Worst and best are added only when their value matches neither caller anchor, so a
            // shared value is not listed twice.
            if (!double.IsNaN(_worst.Item2) && _value1.Item2 != _worst.Item2 && _value2.Item2 != _worst.Item2)
                lst.Add(_worst);
            if (!double.IsNaN(_best.Item2) && _value1.Item2 != _best.Item2 && _value2.Item2 != _best.Item2)
                lst.Add(_best);
            // Sorting by measured value rather than position lets the scale run either way: if
            // higher values are worse, positions fall along the list and the slope turns negative.
            lst.Sort((t1, t2) => t1.Item2.CompareTo(t2.Item2));

            // res ends as the index of the last anchor whose value is at or below the current
            // value, or -1 if every anchor is above it.
            int res = -1;
            int i = 0;
            foreach (var t in lst)
            {
                if (t.Item2 > _currVal)
                    break;
                res = i;
                ++i;
            }

            // Below every anchor the first two are used, and at or past the last anchor the last
            // two, so the line is extended beyond the ends instead of stopping there.
            if (res == -1)
            {
                lower = lst[0];
                higher = lst[1];
            }
            else if (res == (lst.Count - 1))
            {
                lower = lst[lst.Count - 2];
                higher = lst[lst.Count - 1];
            }
            else if (res + 1 < lst.Count)
            {
                lower = lst[res];
                higher = lst[res + 1];
            }
            else
            {
                lower = lst[res];
                higher = lst[res - 1];
            }
        }

        private void RecalcProgressBarValue()
        {
            try
            {
                if (!AreExtremesValid())
                {
                    progressBar.Value = 0;
                    return;
                }
                Tuple<int, double> lower, higher;
                GetClosestLowerAndHigherValues(out lower, out higher);
                // Example: Value1 (4, 10), Value2 (8, 20) and current 15 give lower (4, 10),
                // higher (8, 20), coef 0.4 and index 0.4*15 + 4 - 0.4*10 = 6; the int cast
                // truncates, so 6.9 would also give 6.
                double coef = (higher.Item1 - lower.Item1) / (double)(higher.Item2 - lower.Item2);
                int index = (int)(coef * _currVal + lower.Item1 - coef * lower.Item2);
                // Valid results are clamped to 1..11, so 0 appears only when the extremes are
                // invalid or an exception is caught.
                index = Math.Max(index, 1);
                index = Math.Min(index, 11);
                progressBar.Value = index;
            }
            catch
            {
                progressBar.Value = 0;
            }
        }

        /// <summary>
        /// Below both caller positions the bar is red, from the lower up to the higher orange, at
        /// or above the higher green; with positions 4 and 8, position 6 is orange. When the
        /// extremes are invalid the previous color is kept.
        /// </summary>
        private void UpdateProgressBarColor(object sender, EventArgs e)
        {
            if (!AreExtremesValid())
                return;
            var color = Color.Red;
            if (progressBar.Value >= Math.Max(_value1.Item1, _value2.Item1))
                color = Color.Green;
            else if (progressBar.Value >= Math.Min(_value1.Item1, _value2.Item1))
                color = Color.Orange;
            progressBar.FillAppearance.BackColor = color;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
        /// The progress bar sits in a single table cell, and its ValueChanged is tied to
        /// UpdateProgressBarColor, so the color follows every change of Value.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultBar));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.progressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.progressBar, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.progressBar.ValueChanged += new System.EventHandler(this.UpdateProgressBarColor);
            // 
            // ResultBar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ResultBar";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UltraProgressBar progressBar;
        private IContainer components;
    }
}
