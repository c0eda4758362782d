using System;
using System.Globalization;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Brimeto.Vce.UI.Converters
{
    /// <summary>
    /// Converter used to implement the gibberish slider tickmarks that can be arbitrary placed either on the Top or Bottom or both...
    /// </summary>
    public class BooleanToTickPlacementConverter : IValueConverter
    {
        private bool topOnly = false;
        /// <summary>
        /// Gets or sets a value indicating whether ticks should be drawn on the top.
        /// </summary>
        /// <value>
        /// The top only.
        /// </value>
        public bool TopOnly
        {
            get
            {
                return topOnly;
            }
            set
            {
                topOnly = value;
            }
        }

        private bool bottomOnly = false;
        /// <summary>
        /// Gets or sets a value indicating whether ticks should be drawn on the bottom.
        /// </summary>
        /// <value>
        /// The bottom only.
        /// </value>
        public bool BottomOnly
        {
            get
            {
                return bottomOnly;
            }
            set
            {
                bottomOnly = value;
            }
        }
        /// <summary>
        /// Converts a value
        /// </summary>
        /// <param name="value">Input value.</param>
        /// <param name="targetType">Output type.</param>
        /// <param name="parameter">Converter paramter.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>TickPlacement.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool bValue = (bool)value;
            System.Windows.Controls.Primitives.TickPlacement tickPlacement = System.Windows.Controls.Primitives.TickPlacement.None;
            if (bValue)
            {
                if (BottomOnly && !TopOnly)
                {
                    tickPlacement = System.Windows.Controls.Primitives.TickPlacement.BottomRight;
                }
                else if (TopOnly && !BottomOnly)
                {
                    tickPlacement = System.Windows.Controls.Primitives.TickPlacement.TopLeft;
                }
                else
                {
                    tickPlacement = System.Windows.Controls.Primitives.TickPlacement.Both;
                }
            }
            return tickPlacement;
        }
        /// <summary>
        /// Converts value back from the underlying object
        /// </summary>
        /// <param name="value">Actual value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Converter parameter.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>bool.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
