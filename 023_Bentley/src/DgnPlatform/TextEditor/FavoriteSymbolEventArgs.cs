/*
 * Carries a FavoriteSymbol along with a routed event, so handlers can read the symbol through
 * GetFavoriteSymbol.
 */
using System.Windows;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// Implements RoutedEventArgs wrapper around favorite symbol.
    /// </summary>
    class FavoriteSymbolEventArgs : RoutedEventArgs
        {
        #region Data Members

        private FavoriteSymbol m_favoriteSymbol;

        #endregion

        #region Methods

        public FavoriteSymbol GetFavoriteSymbol()
            {
            return m_favoriteSymbol;
            }

        #endregion

        /// <summary>
        /// Uses the parameterless base constructor, then assigns the routed event identifier given
        /// by the caller.
        /// </summary>
        public FavoriteSymbolEventArgs (RoutedEvent id, FavoriteSymbol favoriteSymbol) : base()
            {
            m_favoriteSymbol = favoriteSymbol;
            RoutedEvent = id;
            }
        };
    }
