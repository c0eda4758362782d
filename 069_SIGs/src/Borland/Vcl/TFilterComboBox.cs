/*
 * A drop-down-list combo box that turns a pipe-separated filter string into pairs of descriptions
 * and file masks, and passes the selected mask to a linked TFileListBox. Setting Filter stores the
 * string and, once a window handle exists, BuildList splits it so that Items holds the
 * descriptions and MaskList holds the masks at the same indices. CreateWnd runs the same split for
 * a filter set before the handle existed. Change runs after a Filter change or a click; it reads
 * Mask and copies it to the linked list before the base behaviour runs. The link goes both ways:
 * the combo sets the list's FFilterCombo and asks to be told when the list is freed, and
 * Notification then drops the reference. Most remaining members are published pass-throughs to the
 * base combo box.
 */
namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [Borland.Delphi.TUnitName("Borland.Vcl.FileCtrl"), SecurityPermission(SecurityAction.Demand, Unrestricted = true)]
    public class TFilterComboBox : TCustomComboBox
    {
        /// <summary>
        /// Raw filter string of alternating description and mask parts separated by "|". It starts
        /// as the resource default and is replaced only through SetCurrentFilter.
        /// </summary>
        internal string CurrentFilter;
        /// <summary>
        /// The file list box that gets the selected mask, or null when none is attached. It is
        /// cleared by Notification when that component is removed.
        /// </summary>
        internal TFileListBox LinkedFileList;
        /// <summary>
        /// Masks parsed by BuildList. Entry i belongs to Items entry i, and GetSelectedMask relies
        /// on that pairing.
        /// </summary>
        internal TStringList MaskList;

        /// <summary>
        /// Returns true when CurrentFilter differs ordinally from the resource default filter
        /// string, and false when the two match exactly. stored_Filter returns this value.
        /// </summary>
        internal bool IsDefaultFilter()
        {
            bool flag = 0 != string.CompareOrdinal(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.Consts), "Borland.Vcl.Consts:SDefaultFilter"), this.CurrentFilter);
            return flag;
        }

        /// <summary>
        /// Returns the mask paired with the selected item, or "*.*" when the list has no items.
        /// Reading it can change the selection.
        /// </summary>
        internal string GetSelectedMask()
        {
            // With nothing selected, the last item is selected. For example, with three items
            // ItemIndex becomes 2. With no items, Count - 1 is -1, so the selection stays at -1
            // and the fallback below is used.
            if (base.ItemIndex < 0)
            {
                base.ItemIndex = base.Items.Count - 1;
            }
            if (base.ItemIndex >= 0)
            {
                TStringList local1 = this.MaskList;
                int local2 = base.ItemIndex;
                // Indexes MaskList with the combo's own index, so the result is right only while
                // BuildList has filled both lists in step.
                return local1[local2];
            }
            // Only reached when Items is empty, for instance when the filter contains no "|".
            return "*.*";
        }

        /// <summary>
        /// Assigns a new filter string and, if it really changed, rebuilds the items and tells the
        /// linked list.
        /// </summary>
        internal void SetCurrentFilter([In] string Value)
        {
            // Uses the file-name comparison from SysUtils rather than an ordinal one. A value that
            // compares equal to the current filter is ignored: nothing is stored, rebuilt or
            // raised.
            if (0 != Borland.Vcl.Units.SysUtils.AnsiCompareFileName(Value, this.CurrentFilter))
            {
                this.CurrentFilter = Value;
                // Without a window handle the rebuild is skipped, because CreateWnd calls
                // BuildList once the handle is created.
                if (base.HandleAllocated())
                {
                    this.BuildList();
                }
                // Runs even when the items were not rebuilt, so the linked list still gets the
                // Mask that GetSelectedMask gives for the current items.
                this.Change();
            }
        }

        /// <summary>
        /// Links a file list box, or unlinks with null, keeping the back-reference on both sides
        /// consistent.
        /// </summary>
        internal void AttachFileList(TFileListBox Value)
        {
            // Clears the old list's pointer back to this combo before the link is replaced.
            if (this.LinkedFileList != null)
            {
                this.LinkedFileList.FFilterCombo = null;
            }
            this.LinkedFileList = Value;
            if (this.LinkedFileList != null)
            {
                // Registers for free notification so that Notification learns when the new list is
                // destroyed.
                this.LinkedFileList.FreeNotification(this);
                this.LinkedFileList.FFilterCombo = this;
            }
        }

        /// <summary>
        /// Forces the FileCtrl unit's class constructor to run before this type is first used.
        /// </summary>
        static TFilterComboBox()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
        }

        /// <summary>
        /// Creates the control with the default filter from resources and an empty mask list. Items
        /// are not parsed here; that waits until CreateWnd.
        /// </summary>
        public TFilterComboBox(Component AOwner) : base(AOwner)
        {
            // Drop-down-list style, so the user can only choose an existing description and cannot
            // type free text.
            base.Style = TComboBoxStyle.csDropDownList;
            this.CurrentFilter = Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.Consts), "Borland.Vcl.Consts:SDefaultFilter");
            this.MaskList = new TStringList();
        }

        /// <summary>
        /// Copies the current mask into the linked file list, then runs the base change handling.
        /// Reading Mask may select the last item when nothing is selected.
        /// </summary>
        protected internal override void Change()
        {
            if (this.LinkedFileList != null)
            {
                this.LinkedFileList.Mask = this.Mask;
            }
            base.Change();
        }

        /// <summary>
        /// The base window is created first, then the items are filled, because SetCurrentFilter
        /// skips BuildList while no handle is allocated.
        /// </summary>
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            this.BuildList();
        }

        /// <summary>
        /// After the base click handling, Change passes the newly chosen mask to the linked list.
        /// </summary>
        protected internal override void Click()
        {
            base.Click();
            this.Change();
        }

        /// <summary>
        /// Splits Filter into description/mask pairs and selects the first pair. Pos is 1-based and
        /// returns 0 when "|" is missing. Example: "Text (*.txt)|*.txt|All (*.*)|*.*" gives Pos 13,
        /// so the description is the first 12 characters "Text (*.txt)". The remainder "*.txt|All
        /// (*.*)|*.*" gives Pos 6, so the mask is "*.txt". The second pass yields "All (*.*)" and
        /// then "*.*", leaves the remainder empty and stops. Result: two items and two masks.
        /// </summary>
        protected internal void BuildList()
        {
            // Both lists are emptied together so their indices stay paired.
            this.Clear();
            this.MaskList.Clear();
            string filter = this.Filter;
            // A filter with no "|" adds nothing at all, and a trailing description with no mask
            // after it is dropped when the loop ends.
            int num = Borland.Delphi.Units.System.Pos("|", filter);
            if (num != 0)
            {
                do
                {
                    // Pos counts from 1, so num - 1 characters is the text before the separator.
                    // Removing num characters then also drops the "|".
                    string str2 = filter.Substring(0, num - 1);
                    filter = filter.Remove(0, num);
                    num = Borland.Delphi.Units.System.Pos("|", filter);
                    string str;
                    // When no further "|" exists, the rest of the string is the last mask and the
                    // remainder becomes empty, which ends the loop.
                    if (num > 0)
                    {
                        str = filter.Substring(0, num - 1);
                        filter = filter.Remove(0, num);
                    }
                    else
                    {
                        str = filter;
                        filter = "";
                    }
                    // The description and the mask are added in the same pass, which keeps
                    // Items[i] and MaskList[i] aligned.
                    base.Items.Add(str2);
                    this.MaskList.Add(str);
                    num = Borland.Delphi.Units.System.Pos("|", filter);
                }
                while (num != 0);
            }
            // Selects the first pair. On an empty list this leaves no valid selection, and
            // GetSelectedMask then falls back to "*.*".
            base.ItemIndex = 0;
        }

        /// <summary>
        /// Drops the linked list reference when that component is being removed, so Change no
        /// longer writes to it.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if ((Operation == TOperation.opRemove) && object.Equals(AComponent, this.LinkedFileList))
            {
                this.LinkedFileList = null;
            }
        }

        /// <summary>
        /// Guarded by Disposed_ so that a second call does nothing. The owned MaskList is freed
        /// before the base teardown.
        /// </summary>
        public override void Destroy()
        {
            if (!this.Disposed_)
            {
                this.MaskList.Free();
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Read-only and hidden from the designer. Its value is worked out from the current
        /// selection each time it is read, rather than stored.
        /// </summary>
        [Browsable(false)]
        public string Mask
        {
            get
            {
                string mask = this.GetSelectedMask();
                return mask;
            }
        }

        /// <summary>
        /// Text and the properties below forward straight to the base combo box, publishing them
        /// with the attributes given here.
        /// </summary>
        [Browsable(false), TCaption]
        public string Text
        {
            [param: In, TCaption]
            set
            {
                base.Text = value;
            }
            [return: TCaption]
            get
            {
                string text = base.Text;
                return text;
            }
        }

        [Browsable(true), DefaultValue((short) 0)]
        public TAlign Align
        {
            set
            {
                base.Align = value;
            }
            get
            {
                TAlign align = base.Align;
                return align;
            }
        }

        public TAnchors Anchors
        {
            set
            {
                base.Anchors = value;
            }
            get
            {
                TAnchors anchors = base.Anchors;
                return anchors;
            }
        }

        /// <summary>
        /// The stored_ methods below tell the streaming system whether to save the property, and
        /// most defer to the base class.
        /// </summary>
        public bool stored_Anchors()
        {
            bool flag = base.stored_Anchors();
            return flag;
        }

        [Browsable(true), DefaultValue((short) (-1))]
        public bool AutoComplete
        {
            set
            {
                base.AutoComplete = value;
            }
            get
            {
                bool autoComplete = base.AutoComplete;
                return autoComplete;
            }
        }

        [Browsable(true), DefaultValue((short) 0)]
        public bool AutoDropDown
        {
            set
            {
                base.AutoDropDown = value;
            }
            get
            {
                bool autoDropDown = base.AutoDropDown;
                return autoDropDown;
            }
        }

        [Browsable(true), DefaultValue((short) 0x0f)]
        public TBevelEdges BevelEdges
        {
            [param: In]
            set
            {
                base.BevelEdges = value;
            }
            get
            {
                TBevelEdges bevelEdges = base.BevelEdges;
                return bevelEdges;
            }
        }

        [Browsable(true), DefaultValue((short) 2)]
        public TBevelCut BevelInner
        {
            [param: In]
            set
            {
                base.BevelInner = value;
            }
            get
            {
                TBevelCut bevelInner = base.BevelInner;
                return bevelInner;
            }
        }

        [DefaultValue((short) 0), Browsable(true)]
        public TBevelKind BevelKind
        {
            [param: In]
            set
            {
                base.BevelKind = value;
            }
            get
            {
                TBevelKind bevelKind = base.BevelKind;
                return bevelKind;
            }
        }

        [Browsable(true), DefaultValue((short) 1)]
        public TBevelCut BevelOuter
        {
            [param: In]
            set
            {
                base.BevelOuter = value;
            }
            get
            {
                TBevelCut bevelOuter = base.BevelOuter;
                return bevelOuter;
            }
        }

        public TColor Color
        {
            set
            {
                base.Color = value;
            }
            get
            {
                TColor color = base.Color;
                return color;
            }
        }

        public bool stored_Color()
        {
            bool flag = base.stored_Color();
            return flag;
        }

        [Browsable(true)]
        public TSizeConstraints Constraints
        {
            [param: In]
            set
            {
                base.Constraints = value;
            }
            get
            {
                TSizeConstraints constraints = base.Constraints;
                return constraints;
            }
        }

        public bool Ctl3D
        {
            set
            {
                base.Ctl3D = value;
            }
            get
            {
                bool Ctl3D = base.Ctl3D;
                return Ctl3D;
            }
        }

        public bool stored_Ctl3D()
        {
            bool flag = base.stored_Ctl3D();
            return flag;
        }

        [Browsable(true), DefaultValue((short) 0)]
        public TDragMode DragMode
        {
            set
            {
                base.DragMode = value;
            }
            get
            {
                TDragMode dragMode = base.DragMode;
                return dragMode;
            }
        }

        [DefaultValue((short) (-12)), Browsable(true)]
        public TCursor DragCursor
        {
            set
            {
                base.DragCursor = value;
            }
            get
            {
                TCursor dragCursor = base.DragCursor;
                return dragCursor;
            }
        }

        public bool Enabled
        {
            set
            {
                base.Enabled = value;
            }
            get
            {
                bool enabled = base.Enabled;
                return enabled;
            }
        }

        public bool stored_Enabled()
        {
            bool flag = base.stored_Enabled();
            return flag;
        }

        /// <summary>
        /// The setter goes through AttachFileList, so assigning here also updates the list's
        /// back-reference and free notification.
        /// </summary>
        [Browsable(true)]
        public TFileListBox FileList
        {
            set
            {
                this.AttachFileList(value);
            }
            get
            {
                TFileListBox fileList = this.LinkedFileList;
                return fileList;
            }
        }

        /// <summary>
        /// The setter goes through SetCurrentFilter, so an equal value under file-name comparison
        /// has no effect.
        /// </summary>
        public string Filter
        {
            [param: In]
            set
            {
                this.SetCurrentFilter(value);
            }
            get
            {
                string filter = this.CurrentFilter;
                return filter;
            }
        }

        /// <summary>
        /// Decides whether Filter is saved. It returns IsDefaultFilter's result, which is true when
        /// the filter differs ordinally from the resource default.
        /// </summary>
        public bool stored_Filter()
        {
            bool flag = this.IsDefaultFilter();
            return flag;
        }

        public TFont Font
        {
            set
            {
                base.Font = value;
            }
            get
            {
                TFont font = base.Font;
                return font;
            }
        }

        public bool stored_Font()
        {
            bool flag = base.stored_Font();
            return flag;
        }

        [Browsable(true), TImeName]
        public string ImeName
        {
            [param: TImeName]
            set
            {
                base.ImeName = value;
            }
            [return: TImeName]
            get
            {
                string imeName = base.ImeName;
                return imeName;
            }
        }

        [DefaultValue((short) 3), Browsable(true)]
        public TImeMode ImeMode
        {
            set
            {
                base.ImeMode = value;
            }
            get
            {
                TImeMode imeMode = base.ImeMode;
                return imeMode;
            }
        }

        [DefaultValue((short) 0), Browsable(true)]
        public bool ParentColor
        {
            set
            {
                base.ParentColor = value;
            }
            get
            {
                bool parentColor = base.ParentColor;
                return parentColor;
            }
        }

        [Browsable(true), DefaultValue((short) (-1))]
        public bool ParentCtl3D
        {
            set
            {
                base.ParentCtl3D = value;
            }
            get
            {
                bool parentCtl3D = base.ParentCtl3D;
                return parentCtl3D;
            }
        }

        [Browsable(true), DefaultValue((short) (-1))]
        public bool ParentFont
        {
            set
            {
                base.ParentFont = value;
            }
            get
            {
                bool parentFont = base.ParentFont;
                return parentFont;
            }
        }

        [DefaultValue((short) (-1)), Browsable(true)]
        public bool ParentShowHint
        {
            set
            {
                base.ParentShowHint = value;
            }
            get
            {
                bool parentShowHint = base.ParentShowHint;
                return parentShowHint;
            }
        }

        [Browsable(true)]
        public TPopupMenu PopupMenu
        {
            set
            {
                base.PopupMenu = value;
            }
            get
            {
                TPopupMenu popupMenu = base.PopupMenu;
                return popupMenu;
            }
        }

        public bool ShowHint
        {
            set
            {
                base.ShowHint = value;
            }
            get
            {
                bool showHint = base.ShowHint;
                return showHint;
            }
        }

        public bool stored_ShowHint()
        {
            bool flag = base.stored_ShowHint();
            return flag;
        }

        [DefaultValue((short) (-1)), Browsable(true)]
        public TTabOrder TabOrder
        {
            set
            {
                base.TabOrder = value;
            }
            get
            {
                TTabOrder tabOrder = base.TabOrder;
                return tabOrder;
            }
        }

        [Browsable(true), DefaultValue((short) (-1))]
        public bool TabStop
        {
            set
            {
                base.TabStop = value;
            }
            get
            {
                bool tabStop = base.TabStop;
                return tabStop;
            }
        }

        public bool Visible
        {
            set
            {
                base.Visible = value;
            }
            get
            {
                bool visible = base.Visible;
                return visible;
            }
        }

        public bool stored_Visible()
        {
            bool flag = base.stored_Visible();
            return flag;
        }

        /// <summary>
        /// Each event accessor from here on is marked Synchronized, so get and set lock on this
        /// instance while forwarding to the base event.
        /// </summary>
        public TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnChange = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TNotifyEvent onChange = base.OnChange;
                return onChange;
            }
        }

        public TNotifyEvent OnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnClick = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TNotifyEvent onClick = base.OnClick;
                return onClick;
            }
        }

        /// <summary>
        /// Deciding whether OnClick is saved is also synchronized and defers to the base class.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool stored_OnClick()
        {
            bool flag = base.stored_OnClick();
            return flag;
        }

        public TContextPopupEvent OnContextPopup
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnContextPopup = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TContextPopupEvent onContextPopup = base.OnContextPopup;
                return onContextPopup;
            }
        }

        public TNotifyEvent OnDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDblClick = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TNotifyEvent onDblClick = base.OnDblClick;
                return onDblClick;
            }
        }

        public TDragDropEvent OnDragDrop
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDragDrop = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TDragDropEvent onDragDrop = base.OnDragDrop;
                return onDragDrop;
            }
        }

        public TDragOverEvent OnDragOver
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDragOver = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TDragOverEvent onDragOver = base.OnDragOver;
                return onDragOver;
            }
        }

        public TNotifyEvent OnDropDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDropDown = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TNotifyEvent onDropDown = base.OnDropDown;
                return onDropDown;
            }
        }

        public TEndDragEvent OnEndDrag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnEndDrag = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TEndDragEvent onEndDrag = base.OnEndDrag;
                return onEndDrag;
            }
        }

        public TNotifyEvent OnEnter
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnEnter = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TNotifyEvent onEnter = base.OnEnter;
                return onEnter;
            }
        }

        public TNotifyEvent OnExit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnExit = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TNotifyEvent onExit = base.OnExit;
                return onExit;
            }
        }

        public TKeyEvent OnKeyDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnKeyDown = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TKeyEvent onKeyDown = base.OnKeyDown;
                return onKeyDown;
            }
        }

        public TKeyPressEvent OnKeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnKeyPress = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TKeyPressEvent onKeyPress = base.OnKeyPress;
                return onKeyPress;
            }
        }

        public TKeyEvent OnKeyUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnKeyUp = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TKeyEvent onKeyUp = base.OnKeyUp;
                return onKeyUp;
            }
        }

        public TNotifyEvent OnMouseEnter
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnMouseEnter = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TNotifyEvent onMouseEnter = base.OnMouseEnter;
                return onMouseEnter;
            }
        }

        public TNotifyEvent OnMouseLeave
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnMouseLeave = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TNotifyEvent onMouseLeave = base.OnMouseLeave;
                return onMouseLeave;
            }
        }

        /// <summary>
        /// Last forwarded event. Like the others, it simply stores or returns the base handler
        /// under the instance lock.
        /// </summary>
        public TStartDragEvent OnStartDrag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnStartDrag = value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                TStartDragEvent onStartDrag = base.OnStartDrag;
                return onStartDrag;
            }
        }
    }
}
