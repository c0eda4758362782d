using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Custom <see cref="Attribute"/> class used to show/hide line weight byLayer value from dropdown of the pair of
    /// line weight editor.
    /// </summary>
    public class ShowLineWeightByLayer : Attribute
    {
        private readonly bool show;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowLineWeightByLayer"/> class.
        /// </summary>
        /// <param name="show">Show or hide.</param>
        public ShowLineWeightByLayer(bool show)
        {
            this.show = show;
        }

        /// <summary>
        /// Returns true if show line weight byLayer value.
        /// </summary>
        public bool ShowByLayer => show;
    }
}
