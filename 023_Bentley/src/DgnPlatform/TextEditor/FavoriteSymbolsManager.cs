/*
 * Keeps the list of favorite symbols in an ObservableCollection, exposed as a read-only dependency
 * property, so bound lists update as entries are added or removed. The constructor is private, so
 * instances come only from Create, which always installs an empty collection. FindSymbol searches
 * that collection for an entry that matches both a native font and a symbol string.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// Manages the set of favorite symbols and provides persistence and observable list support.
    /// </summary>
    internal sealed class FavoriteSymbolsManager : DependencyObject
        {
        #region Data Members

        static readonly string                              XMLELEM_FavoriteSymbols     = "FavoriteSymbols";
        static readonly string                              XMLATTR_FavoriteSymbols_Version     = "Version";
        static readonly string                              XMLELEM_FavoriteSymbol      = "FavoriteSymbol";
        static readonly string                              XMLATTR_FavoriteSymbol_FontType     = "FontType";
        static readonly string                              XMLATTR_FavoriteSymbol_FontFace     = "FontFace";
        static readonly string                              XMLATTR_FavoriteSymbol_CodePoint    = "CodePoint";
        static readonly string                              XMLATTR_FavoriteSymbol_Description  = "Description";

        /// <summary>
        /// Registered read-only, so only this class can assign Symbols through the key, while
        /// outside code can still change the collection's contents.
        /// </summary>
        static readonly DependencyPropertyKey SymbolsPropertyKey = DependencyProperty.RegisterReadOnly (
                                                                    "Symbols",
                                                                    typeof (ICollection<FavoriteSymbol>),
                                                                    typeof (FavoriteSymbolsManager),
                                                                    new FrameworkPropertyMetadata (null)
                                                                    );

        public static readonly DependencyProperty SymbolsProperty = SymbolsPropertyKey.DependencyProperty;

        #endregion

        #region Properties

        /// <summary>
        /// Typed as ICollection, but Create stores an ObservableCollection, which raises change
        /// notifications for bindings.
        /// </summary>
        public ICollection<FavoriteSymbol> Symbols
            {
            get { return (ICollection<FavoriteSymbol>) GetValue (SymbolsProperty); }
            private set {SetValue (SymbolsPropertyKey, value);}
            }

        #endregion

        #region Methods
        
        /// <summary>
        /// Private, so no manager can exist without the collection that Create sets.
        /// </summary>
        private FavoriteSymbolsManager()
            {
            }

        /// <summary>
        /// Starts with an empty collection; the caller fills it afterwards.
        /// </summary>
        public static FavoriteSymbolsManager Create()
            {
            FavoriteSymbolsManager newManager = new FavoriteSymbolsManager();

            newManager.Symbols = new ObservableCollection<FavoriteSymbol>();
            return newManager;
            }

        /// <summary>
        /// Scans the collection in order and returns the first entry whose font holder wraps the
        /// same native font pointer and whose symbol string is equal. Returns null if there is no
        /// match. Fonts are compared by address, so two distinct font objects never match, even if
        /// they describe the same font.
        /// </summary>
        public unsafe FavoriteSymbol FindSymbol (DgnFont* font, string symbol)
            {
            foreach (FavoriteSymbol favoriteSymbol in Symbols)
                {
                // string.Equals compares ordinally, so a symbol differing only in case or culture
                // form does not match.
                if ((IntPtr) favoriteSymbol.Font.GetFont() == (IntPtr) font && favoriteSymbol.Symbol.Equals (symbol))
                    return favoriteSymbol;
                }
            
            return null;
            }
        #endregion
        }
    }
