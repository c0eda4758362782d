#region Namespaces

using System;
using System.Collections;
using System.ComponentModel;
using Brimeto.Sdk.UI.SdkEventArgs;

#endregion

namespace Brimeto.Sdk.UI
{
	/// <summary>
	///   Provides a combo box UI element
	/// </summary>
	public interface IComboBoxAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter,
		IFocusable, IDisplayStatus
	{
		/// <summary>
		/// Dropdown style; with the list style, MouseLeftButtonDownAction events are not raised.
		/// </summary>
		ComboBoxDropdownStyle DropDownStyle { get; set; }

		/// <summary>
		///   Sets the combo box textbox. <br />
		///   NOTE: The <see cref="IMouseEventAdapter.MouseLeftButtonDownAction" /> supported events are not supported if the combo
		///   box is set to ReadOnly(true) or ComboBoxStyle.DropDownList.
		/// </summary>
		string TextThatShowsUpWhenTheComboBoxIsClosed { get; set; }

		/// <summary>
		///   Sets/Gets whether the user will be able to type text in the text box portion of the combo box.
		/// </summary>
		bool IsReadOnly { get; set; }

		/// <summary>
		///   Gets the set of items in the drop-down portion of the combobox
		/// </summary>
		IList Items { get; }

		/// <summary>
		///   Sets/gets the item in the drop-down portion of the list that's currently selected. <br />
		///   Null means nothing selected.
		/// </summary>
		object SelectedItem { get; set; }

		/// <summary>
		///   Defines the maximum number of items to display in the combo box list before providing the scroll bars.
		/// </summary>
		int MaxDropDownItems { get; set; }

		/// <summary>
		///   Gets/Sets the Index of SelectedItem
		/// </summary>
		int SelectedIndex { get; set; }

		/// <summary>
		///   Sets/Gets whether to show the combo box list (drop-down) when form is loaded
		/// </summary>
		bool DroppedDown { get; set; }

		/// <summary>
		/// Adds all entries to Items in array order.
		/// </summary>
		void AddRange( object[] toArray );

		/// <summary>
		///   Event will occur when the enter key was pressed for the combo box. <br />
		///   NOTES: <br />
		///   --------> Please keep in mind of the following points when using the combo box. ---------- <br />
		///   1) When the keys for {Enter, Tab, Alt +Tab, Up key, Down key, ESC} were pressed while the drop-down list portion is
		///   opened <br />
		///   for the combo box, the combo box will be closed and that the newly selected text will be applied to the combo box. <br />
		///   2) When the keys for {Enter, Tab, Up key, Down key}. The selected change will also occur as well. <br />
		///   3) When the key for {ESC} was pressed. No selection change was occurred. <br />
		///   4) When the key for {Alt +Tab} was pressed, will not be able to capture the event usign <see cref="Action" /> OnLeaveAction;
		///   therefore, the associated code can be put into Presentation,
		///   by partially overriding the method {OnPreviewKeyDown}.
		/// </summary>
		Action OnLeaveAction { get; set; }

		/// <summary>
		///   Event occur on up arrow keys or down arrow keys is pressed.
		/// </summary>
		Action OnSpaceBarUpAction { get; set; }

		/// <summary>
		///   Event is fired when the index of selected item has been changed.
		/// </summary>
		Action OnSelectedIndexChangedAction { get; set; }

		/// <summary>
		///   Event occur when the combo box is dropping down.
		/// </summary>
		Action ComboBoxDropDownAction { get; set; }

		/// <summary>
		///   Event occur after the combo box was closed from dropping down.
		/// </summary>
		Action ComboBoxDropDownClosedAction { get; set; }


		/// <summary>
		///   Action which is triggered when a character is entered into the combo box.
		///   This combo box action is equivalent to the key down event handler action of a text box.
		/// </summary>
		Action OnEnteredTextChangedAction { get; set; }

		/// <summary>
		///   Height of an individual, one-line item in the list (in pixels). This property determines the size of the item when
		///   no Measure Item style is specified.
		/// </summary>
		int ItemHeight { get; }

		/// <summary>
		///   Manually fire the ComboBox.TextChanged event.
		/// </summary>
		void FireTextChanged();

		/// <summary>
		///   Programatically set the combo backs text.
		/// </summary>
		string EnteredText { get; }
	}
}
