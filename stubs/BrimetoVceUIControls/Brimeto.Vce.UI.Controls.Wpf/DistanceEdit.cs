// Stand-in for Brimeto.Vce.UI.Controls.Wpf.DistanceEdit of the host application: the WPF box a distance is keyed into (a plain WPF control holding the value).
using System;
using System.Windows.Controls;
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.Controls.Wpf
{
    public class DistanceEdit : Control
    {
        private double distance = double.NaN;

        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        /// <summary>The distance in metres; NaN while empty. Setting it from code tells the listeners, as set programmatically.</summary>
        public double Distance
        {
            get => distance;
            set
            {
                if (distance.Equals(value))
                {
                    return;
                }
                distance = value;
                ValueChanged?.Invoke(this, new ValueChangedEventArgs(InputMethod.Programmatically));
            }
        }
    }
}
