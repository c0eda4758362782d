using System;
using System.Windows;
using System.Windows.Media.Animation;

using Bentley.DgnPlatform;
using Bentley.UI.InteropHelpers;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// Mode for ApplyStyleArgs to apply text style
    /// </summary>
    internal enum ApplyStyleMode
        {
        /// <summary>
        /// This mode will apply full style to text, similar to pressing style tool button. 
        /// </summary>
        FullStyle = 1,
        /// <summary>
        /// This mode will unset certain style characteristics on selected text, similar to using edittextstyle with keyin arg r. 
        /// </summary>
        RemoveStyle = 2,
        /// <summary>
        /// This mode will apply masked style properties to text, similar to using edittextstyle with no arg. 
        /// </summary>
        MaskedProperties = 0,
        /// <summary>
        /// This mode will revert properties to that of DgnTextStyle for selected text, similar to using edittextstyle with keyin arg d. 
        /// </summary>
        RevertStyle = 3
        }

    /// <summary>
    /// Host for the spell check user interface.
    /// </summary>
    public interface IDgnSpellCheckUIHost
        {
        /// <summary>
        /// Takes and returns native SpellCheckEngine pointers, so implementations need an unsafe
        /// context.
        /// </summary>
        unsafe SpellCheckEngine* CreateSpellCheckEngine (SpellCheckEngine* engine);

        string GetUserDictionaryPath ();

        /// <summary>
        /// ValueType is a reference type, so the word travels boxed in both directions and its
        /// runtime type is not fixed here.
        /// </summary>
        ValueType ProvideNextSpellingWord (ValueType previousWord);

        DgnSpellCheckOptions ProvideSpellCheckOptions ();
        };

    /// <summary>
    /// Interface to DgnPlatform MSWord like TextEditor.
    /// </summary>
	public interface IDgnTextEditor
        {
        #region text editor basic operations

        void ShowEditorWindow  ();

        void CloseEditorWindow ();

        void ReDraw ();

        void RefreshBackgroundColor ();
       
        void RefreshTextLevel ();
       
        /// <summary>
        /// GetTextBlock and SetTextBlock exchange a native TextBlock pointer and require an unsafe
        /// context.
        /// </summary>
        unsafe TextBlock*   GetTextBlock ();

        unsafe void SetTextBlock (TextBlock* textBlock);

        void SelectAll  ();

        void OnTextBlockContentChanged ();

        unsafe void  OnActiveStyleChanged (DgnTextStyle *previousStyle, DgnTextStyle *updatedStyle, bool onlyUpdateProperties);

        void        OnAvailableTextStylesChanged ();

       #endregion
        };

    public interface IDgnTextFullEditor : IDgnTextEditor
        {
        #region text editor basic operations

        /// <summary>
        /// Extends IDgnTextEditor only with this member, which takes a native host pointer.
        /// </summary>
        unsafe void  SetHost (IDgnFullTextEditorHost * editorHost );

        #endregion
        };
    }
