/*
 * Holds one favorite symbol as three WPF dependency properties, Description, Font and Symbol, each
 * defaulting to null, so dialogs and lists can bind to them. The static helpers convert between a
 * symbol string and its numeric code point through UTF-32 bytes. Both helpers use zero to mean "no
 * symbol".
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// Provides base implementation for storing favorite symbols.
    /// </summary>
    public class FavoriteSymbol : DependencyObject
        {
        #region Data Members

        /// <summary>
        /// Registered with a null default, so a new instance has no description until one is set.
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register (
                                                                        "Description",
                                                                        typeof (string),
                                                                        typeof (FavoriteSymbol),
                                                                        new FrameworkPropertyMetadata (null)
                                                                        );

        /// <summary>
        /// Typed as DgnFontHolder, so any value bound or set here must be of that type.
        /// </summary>
        public static readonly DependencyProperty FontProperty = DependencyProperty.Register
                                                                    (
                                                                    "Font",
                                                                    typeof (DgnFontHolder),
                                                                    typeof (FavoriteSymbol),
                                                                    new FrameworkPropertyMetadata (null)
                                                                    );

        /// <summary>
        /// Null by default, which CharacterToCodePoint turns into code point 0.
        /// </summary>
        public static readonly DependencyProperty SymbolProperty = DependencyProperty.Register (
                                                                        "Symbol",
                                                                        typeof (string),
                                                                        typeof (FavoriteSymbol),
                                                                        new FrameworkPropertyMetadata (null)
                                                                        );

        #endregion

        #region Properties
        /// <summary>
        /// Description of the symbol.
        /// </summary>
        public string Description 
            {
            get { return (string)GetValue (DescriptionProperty); }
            set { SetValue (DescriptionProperty, value); } 
            }

        /// <summary>
        /// Font holder
        /// </summary>
        public DgnFontHolder Font
            {
            get { return (DgnFontHolder) GetValue (FontProperty); }
            set { SetValue (FontProperty, value); }
            }

        /// <summary>
        /// Unencoded symbol string. For UTF-32 fonts, this string value consists of a single UTF-32 character.
        /// </summary>
        public string Symbol
            {
            get { return (string) GetValue (SymbolProperty); }
            set { SetValue (SymbolProperty, value); }
            }

        #endregion

        #region Methods

        /// <summary>
        /// Encodes the string as UTF-32 and reads the first four bytes as an unsigned integer, so
        /// only the first character counts. For example, "A" becomes bytes 41 00 00 00, which reads
        /// as 0x41 (65). A surrogate pair in the .NET string becomes one 4-byte UTF-32 unit, so its
        /// full code point comes back.
        /// </summary>
        public static UInt32 CharacterToCodePoint (string str)
            {
            // Null and empty strings both give 0, the same value CodePointToCharacter treats as no
            // symbol.
            if (string.IsNullOrEmpty (str))
                return 0;

            return BitConverter.ToUInt32 (Encoding.UTF32.GetBytes (str), 0);
            }

        /// <summary>
        /// Reverses CharacterToCodePoint by turning the integer's four bytes back into a UTF-32
        /// string. For example, 0x41 gives "A".
        /// </summary>
        public static string CodePointToCharacter (UInt32 codePoint)
            {
            // Zero returns null rather than a string holding a NUL character, so converting null
            // to a code point and back gives null again.
            if (0 == codePoint)
                return null;

            return Encoding.UTF32.GetString (BitConverter.GetBytes (codePoint));
            }

        #endregion
        }


    /// <summary>
    /// Adds no members; an instance has exactly the properties and helpers of FavoriteSymbol.
    /// </summary>
    public sealed class NamedSymbol : FavoriteSymbol
        {
        }
    }
