/*
 * Shows a grid of project elements, each with a check box and a target layer picked from a combo
 * box, and turns the checked rows into element and layer pairs or into a saved setting string. At
 * load the control reads the current project, fills the combo from the layer collection and lists
 * the project members that pass the type filters, so those filters must be set before the control
 * loads. It then subscribes to model events so that added, renamed and deleted elements and layers
 * keep the rows and the combo list in step, until Dispose unsubscribes. Rows live in one binding
 * list, which is re-sorted by natural name order after each change. Clicks are handled by hand:
 * one click flips a check box or opens the layer combo, which briefly offers an extra new-layer
 * entry that starts the layer manager command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure;

/// <summary>
/// 要素と要素格納レイヤの紐づけを行うコントロール。
/// </summary>
internal partial class GridEntityAndLayer : System.Windows.Forms.UserControl
{
    /// <summary>
    /// 表示するタイプのリスト
    /// </summary>
    private System.Collections.ArrayList _typesOn;

    /// <summary>
    /// 表示しないタイプのリスト
    /// </summary>
    private System.Collections.ArrayList _typesExcluded;

    /// <summary>
    /// 表示する要素と要素格納するレイヤのコレクション
    /// </summary>
    private readonly BindingList<EntityAndLayerItem> _displayedItems = new ();

    /// <summary>
    /// コンボボックスで新規レイヤ作成する項目の名称
    /// </summary>
    private readonly string _newLayerItemName;

    /// <summary>
    /// 要素一覧
    /// </summary>
    private Project _prj;

    /// <summary>
    /// レイヤ一覧
    /// </summary>
    private LayerCollection _layerList;

    /// <summary>
    /// 変更検知機能が動作中か？
    /// </summary>
    private bool _detectChanges;

    /// <summary>
    /// レイヤ選択コンボボックスの設定が保留中か？
    /// </summary>
    private bool _pendingComboBoxSelection;

    /// <summary>
    /// 標準区切り文字
    /// </summary>
    private const char SETTING_STRING_SEPARATOR = ',';

    /// <summary>
    /// 設定項目内の区切り文字
    /// </summary>
    private const char DECIMAL_POINT = '.';

    /// <summary>
    /// チェックボックスの状態が変更された時に呼び出される処理
    /// </summary>
    public EventHandler<DataGridViewCellEventArgs> OnCheckedChanged;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GridEntityAndLayer()
    {
        // The new-layer label never sits in the column's Items; it is added to the open editor
        // only while a layer cell is being edited.
        _newLayerItemName = StrongTypedStringTable.GridEntityAndLayer_NewLayer;

        this.InitializeComponent();
        // Without this the grid would add its own columns for every public property of the bound
        // items; with it only the three designer columns, matched by DataPropertyName, are shown.
        dgvEntityAndLayer.AutoGenerateColumns = false;
        // Both lists start empty, so IsTargetType rejects every element until AddTypeFilter has
        // been called.
        _typesOn = new System.Collections.ArrayList();
        _typesExcluded = new System.Collections.ArrayList();
    }

    /// <summary>
    /// タイプをフィルタ一覧に追加する。
    /// 
    /// 追加済みなら何もせずfalseを返す。
    /// 未追加なら、リストに追加をしてtureを返す。
    /// </summary>
    /// <param name="type">タイプ</param>
    /// <returns>
    ///    追加済みならfalse。 未追加ならtrue。
    /// </returns>
    public bool AddTypeFilter(System.Type type)
    {
        bool retvalue = false;

        // Contains uses Type equality, so adding the same type twice returns false and leaves one
        // entry. The filters are applied when the control loads and to later added elements; rows
        // already shown are not re-filtered.
        if (true == this.ContainsTypeFilter(type))
        {
            // 既にリストに含まれているなら何もしない。
            retvalue = false;
        }
        else
        {
            // リストに追加する
            _typesOn.Add(type);

            retvalue = true;
        }
        return retvalue;
    }

    /// <summary>
    /// タイプをフィルタ一覧から削除する。
    /// </summary>
    /// <param name="type"></param>
    /// <returns>削除済みならtrue。未削除ならfalse。</returns>
    public bool RemoveTypeFilter(System.Type type)
{
        bool retvalue = false;

        // Removal only affects which elements are taken later; rows already shown stay in the
        // grid.
        if (false == this.ContainsTypeFilter(type))
        {
            // リストに含まれないなら何もしない。
            retvalue = false;
        }
        else
        {
            // リストから消去する。
            _typesOn.Remove(type);

            retvalue = true;
        }
        return retvalue;
    }

    /// <summary>
    /// フィルタから指定したタイプが取得できるかどうか
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool ContainsTypeFilter(System.Type type)
    {
        // This is an exact-type test, unlike IsTargetType, which also matches subclasses and
        // interfaces.
        return _typesOn.Contains(type);
    }

    /// <summary>
    /// フィルタの一覧を返す
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public System.Collections.ICollection TypeFilters
    {
        get
        {
            // Returns a copy, so changing the returned array does not change the filter list.
            System.Type[] types = new System.Type[_typesOn.Count];
            _typesOn.CopyTo(types);
            return types;
        }
    }

    /// <summary>
    /// 除外タイプをフィルタ一覧に追加する。
    /// 
    /// 追加済みなら、何もせずfalseを返す。
    /// 未追加なら、リストに追加をしてtureを返す。
    /// </summary>
    /// <param name="type">除外するタイプ</param>
    /// <returns>
    ///    追加済みならfalse。 未追加ならtrue。
    /// </returns>
    public bool AddExcludedTypeFilter(System.Type type)
    {
        bool retvalue = false;

        // Exclusions are checked before inclusions in IsTargetType, so a type excluded here wins
        // over any matching include filter.
        if (true == this.ContainsExcludedTypeFilter(type))
        {
            // 既にリストに含まれているなら何もしない。
            retvalue = false;
        }
        else
        {
            // リストに追加する
            _typesExcluded.Add(type);

            retvalue = true;
        }
        return retvalue;
    }

    /// <summary>
    /// 除外タイプをフィルタ一覧から削除する。
    /// </summary>
    /// <param name="type"></param>
    /// <returns>削除済みならtrue。未削除ならfalse。</returns>
    public bool RemoveExcludedTypeFilter(System.Type type)
    {
        bool retvalue = false;

        if (false == this.ContainsExcludedTypeFilter(type))
        {
            // リストに含まれないなら何もしない。
            retvalue = false;
        }
        else
        {
            // リストから消去する。
            _typesExcluded.Remove(type);

            retvalue = true;
        }
        return retvalue;
    }

    /// <summary>
    /// フィルタから指定した除外タイプが取得できるかどうか
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool ContainsExcludedTypeFilter(System.Type type)
    {
        return _typesExcluded.Contains(type);
    }

    /// <summary>
    /// フィルタの一覧を返す
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public System.Collections.ICollection ExcludedTypeFilters
    {
        get
        {
            System.Type[] types = new System.Type[_typesExcluded.Count];
            _typesExcluded.CopyTo(types);
            return types;
        }
    }

    /// <summary>
    /// 要素と要素格納レイヤの紐づけを行うコントロール。
    /// コントロール読み込み時
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // In the designer there is no project, so loading stops before any project access.
        if (DesignMode)
        {
            return;
        }
        // With no open project the grid stays unbound and no model events are subscribed.
        _prj = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
        if (_prj == null)
        {
            return;
        }
        // Rows are filled before the events are bound and before binding, so the grid shows the
        // full sorted list when the data source is set.
        UpdateProject(_prj);
        BindModelEvents();
        dgvEntityAndLayer.DataSource = _displayedItems;
    }

    /// <summary>
    /// 編集・要素削除イベントに引っかかるように登録する
    /// </summary>
    private void BindModelEvents()
    {
        // The flag keeps the handlers from being subscribed twice, which would make each model
        // event run twice.
        if (!_detectChanges)
        {
            ModelEvents.EntityAdded += OnEntityAdded;
            ModelEvents.EntityEdited += OnEntityEdited;
            ModelEvents.EntityDeleting += OnEntityDeleting;
            _detectChanges = true;
        }
    }

    /// <summary>
    /// 編集・要素削除イベントに引っかからないようにする
    /// </summary>
    private void UnbindModelEvents()
    {
        if (_detectChanges)
        {
            // Clears the flag so a later BindModelEvents can subscribe again.
            ModelEvents.EntityAdded -= OnEntityAdded;
            ModelEvents.EntityEdited -= OnEntityEdited;
            ModelEvents.EntityDeleting -= OnEntityDeleting;
            _detectChanges = false;
        }
    }

    /// <summary>
    /// 要素を新規追加したときの処理。 
    /// 条件を満たすなら表示に追加する。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnEntityAdded(object sender, EntityEventArgs e)
    {
        // If the serial number does not resolve, the method returns early, skipping the layer
        // check below as well.
        var addedEntity = this._prj.Concordance.Lookup(e.EntitySerialNumber);
        if (addedEntity == null)
        {
            return;
        }
        //表示対象の要素であるのか、要素タイプのチェック
        if (IsTargetType(addedEntity))
        {
            //表示に加える
            var layerName = (this._layerList.Lookup(0U) as IName)?.Name ?? string.Empty;
            // New rows always start unchecked and on the layer found at serial number 0, or on an
            // empty name if there is none.
            this._displayedItems.Add(new EntityAndLayerItem(addedEntity, layerName));
            // Re-sorts the whole list so the new row takes its place in name order.
            EntityNameChanged();
        }

        //配下にレイヤを作るなら、コンボボックスにも項目追加
        if (this._layerList.Lookup(e.EntitySerialNumber) is Layer layer)
        {
            // Appends the new layer name at the end, unsorted; the full sorted rebuild happens
            // only in WholePurchaseComboBoxElements.
            this.comboBoxColumn_Layer.Items.Add(layer.Name);
        }
    }

    /// <summary>
    /// 要素を編集したときの処理。
    /// 条件を満たすなら表示に追加する。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnEntityEdited(object sender, EntityEventArgs e)
    {
        // Only rows already shown are renamed; an edited element that is not listed is not added
        // even if it now passes the filters.
        var hasCandidate = this._displayedItems.FirstOrDefault(x => x.SerialNumber == e.EntitySerialNumber);
        //表示対象要素のリストから検索し、表示名を更新する
        if (hasCandidate != null)
        {
            var renamedEntity = this._prj.Concordance.Lookup(e.EntitySerialNumber);
            if (renamedEntity is IName cast)
            {
                hasCandidate.EntityName = cast.Name;
            }
            this.EntityNameChanged();
        }

        //配下にレイヤを作るなら、コンボボックスにも項目追加
        if (this._layerList.Lookup(e.EntitySerialNumber) is Layer layer)
        {
            // A layer whose name is already listed needs no change; a name that is not listed
            // means the layer was renamed.
            if (comboBoxColumn_Layer.Items.Cast<string>().Any(x => string.Equals(x, layer.Name)))
            {
                return;
            }

            // For example, after layer "A" is renamed "B", rows still set to "A" no longer match
            // any layer and are moved to "B" by the rebuild.
            WholePurchaseComboBoxElements(layer.Name);
        }
    }

    /// <summary>
    /// 要素削除前の処理。
    /// 表示対象から削除する。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnEntityDeleting(object sender, EntityEventArgs e)
    {
        // Runs before the element is removed, so the layer list lookup below can still find the
        // layer being deleted.
        RemoveEntityFromDisplayedItems(e.EntitySerialNumber);

        //配下のレイヤであるなら、コンボボックスから項目を削除する
        if (this._layerList.Lookup(e.EntitySerialNumber) is Layer layer)
        {
            // Rows stored on the deleted layer go back to the default layer and its name leaves
            // the combo list.
            OnLayerNameRemoved(layer.Name);
        }
    }

    /// <summary>
    /// プロジェクト内容を一新する処理
    /// </summary>
    /// <param name="prj"></param>
    private void UpdateProject(Brimeto.Vce.Core.Components.Project prj)
    {
        this._prj = prj;
        // The layer collection is kept for later name and serial lookups in every handler.
        this._layerList = (LayerCollection)prj.GetMemberContainer(MandatoryContainers.LayerContainer);
        var addableLayers = new List<string>();
        foreach (IName layer in this._layerList)
        {
            addableLayers.Add(layer.Name);
        }
        // Layer names are sorted before going into the combo, so the choices appear in
        // alphabetical order.
        addableLayers.Sort();

        this.dgvEntityAndLayer.SuspendLayout();
        //コンボボックスにレイヤ名を追加して選択可能に
        this.comboBoxColumn_Layer.Items.AddRange(addableLayers.ToArray());

        // Serial number 0 in the layer collection gives the default layer name used for every new
        // row; an empty name is used if it is missing.
        var defaultLayerName = (this._layerList.Lookup(0U) as IName)?.Name ?? string.Empty;

        //表示に加える
        var prjMemberEnmerable = new DepthFirstMemberEnumerable(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.ProjectRoot) as IMemberManagement, true);

        // The depth-first enumeration walks the project root tree; each member is checked against
        // the type filters.
        foreach (ISnapIn item in prjMemberEnmerable)
        {
            if (IsTargetType(item))
            {
                _displayedItems.Add(new EntityAndLayerItem(item, defaultLayerName));
            }
        }

        this.dgvEntityAndLayer.ResumeLayout();
        // Sorts the rows by natural name order and sizes the check box column.
        this.EntityNameChanged();
    }

    /// <summary>
    /// 指定したセルのクリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvEntityAndLayer_CellChilcked(object sender, DataGridViewCellEventArgs e)
    {
        // Header clicks give RowIndex -1, so they are ignored here.
        if (e.RowIndex < 0 || e.RowIndex >= _displayedItems.Count)
        {
            return;
        }

        // Columns are matched by DisplayIndex, which agrees with ColumnIndex as long as the column
        // order is not changed.
        if (e.ColumnIndex == this.dataGridViewCheckBoxColumn_Checked.DisplayIndex)
        {
            //チェックボックスの状態を反転させるイベント
            DataGridViewCheckBoxCell clickedCell = this.dgvEntityAndLayer[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxCell;
            if (clickedCell == null)
            {
                return;
            }

            // A cell value that is not a bool is left alone and no checked-change notification is
            // raised.
            if (clickedCell.Value is bool)
            {
                bool currentValue = (bool)clickedCell.Value;
                // Flips between the column's FalseValue and TrueValue, which the designer sets to
                // false and true.
                clickedCell.Value = currentValue == true ? clickedCell.FalseValue : clickedCell.TrueValue;
                // Commits the new value to the bound item's Checked before listeners are told, so
                // GetSelectedEntities already sees it.
                this.dgvEntityAndLayer.EndEdit();
                // Forwards the original sender and cell arguments to whoever set OnCheckedChanged.
                this.OnCheckedChanged?.Invoke(sender, e);
            }
        }
        else if (e.ColumnIndex == this.comboBoxColumn_Layer.DisplayIndex)
        {
            //一度クリックされただけではコンボボックスが開かないので、開く操作を行う
            if (!this.dgvEntityAndLayer.IsCurrentCellInEditMode)
            {
                // One click only selects a combo cell, so edit mode is forced to get an editing
                // control.
                this.dgvEntityAndLayer.BeginEdit(false);
            }

            // The editing control exists only while the combo cell is in edit mode.
            if (this.dgvEntityAndLayer.EditingControl is DataGridViewComboBoxEditingControl cb)
            {
                // The pending flag keeps a second click during the same edit from adding the
                // new-layer entry or the close handler twice.
                if (_pendingComboBoxSelection == false)
                {
                    _pendingComboBoxSelection = true;
                    cb.DropDownClosed += new System.EventHandler(this.OnComboBoxClosed);
                    // Adds to the editor's own item list, leaving the column's Items unchanged;
                    // OnComboBoxClosed removes it again.
                    cb.Items.Add(_newLayerItemName);
                }

                // Opens the list only if it is closed, so a click on an open list does not toggle
                // it.
                if (false == cb.DroppedDown)
                {
                    // コンボボックスを開く
                    cb.DroppedDown = true;
                }
            }
        }
    }

    /// <summary>
    /// GridEntityAndLayerのリサイズ代用。AnchorやDockを使うとデザインビューのInitializeComponent()で表示が崩れるので苦肉の策。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnResize(object sender, System.EventArgs e)
    {
        // Keeps the grid filling the whole control whenever the control's size changes.
        this.dgvEntityAndLayer.Size = this.Size;
    }

    /// <summary>
    /// 図面格納レイヤ列のコンボボックス
    /// 「新規レイヤを作る」を選択したら、レイヤマネージャを呼び出す。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnComboBoxClosed(object sender, EventArgs e)
    {
        if (sender is not DataGridViewComboBoxEditingControl cb)
        {
            return;
        }

        // The selection is read before the extra entry is removed, because removing items can
        // change SelectedItem.
        var selectedLayerName = cb.SelectedItem as string;

        // Only the open that added the extra entry cleans it up; the flag is cleared so the next
        // click adds it again.
        if (_pendingComboBoxSelection)
        {
            _pendingComboBoxSelection = false;
            // A new delegate with the same target and method compares equal, so this removes the
            // handler added on open.
            cb.DropDownClosed -= new System.EventHandler(this.OnComboBoxClosed);

            // The entry is found by label and removed after the loop, because removing while
            // enumerating Items would break the enumeration.
            object removingItem = null;
            foreach (var item in cb.Items)
            {
                if (item is string cast && string.Equals(cast, this._newLayerItemName))
                {
                    removingItem = item;
                    break;
                }
            }

            if (removingItem is not null)
            {
                // 「新規レイヤ作る」を選択肢から除外する
                cb.Items.Remove(removingItem);
            }
        }

        //新規レイヤを作る処理
        if (string.Equals(selectedLayerName, _newLayerItemName))
        {
            // The name is cleared before the lambda captures it, so the callback passes an empty
            // string: rows whose layer no longer exists get an empty layer name.
            selectedLayerName = string.Empty;

            // The handler rebuilds the combo list from the layer collection, so a newly created
            // layer becomes selectable.
            EventHandler layerCreated = (_, _) =>
            {
                this.WholePurchaseComboBoxElements(selectedLayerName);
            };

            // Hands the handler to the layer manager command together with a true flag.
            Brimeto.Vce.UI.BaseCommands.LayerManagerCmd.RunThisCmd([layerCreated, true]);
        }
    }

    /// <summary>
    /// 要素が表示対象のタイプであるかを判定する。
    /// 除外タイプに該当するならfalse、表示タイプに該当するならtrueを返す。
    /// </summary>
    /// <param name="snapIn">判定する要素</param>
    /// <returns>表示対象ならtrue</returns>
    private bool IsTargetType(ISnapIn snapIn)
    {
        // The runtime type is tested, so a subclass instance is judged by its own type and its
        // base types.
        System.Type entityType = snapIn.GetType();

        foreach (System.Type excludedType in _typesExcluded.Cast<System.Type>())
        {
            if (entityType.Equals(excludedType))
            {
                return false;
            }

            if (entityType.IsSubclassOf(excludedType))
            {
                return false;
            }

            // GetInterface searches by simple name, so an interface in the list matches any
            // implemented interface of that name.
            if (entityType.GetInterface(excludedType.Name) != null)
            {
                return false;
            }
        }

        foreach (System.Type targetType in _typesOn.Cast<System.Type>())
        {
            if (entityType.Equals(targetType))
            {
                return true;
            }

            if (entityType.IsSubclassOf(targetType))
            {
                return true;
            }

            if (entityType.GetInterface(targetType.Name) != null)
            {
                return true;
            }
        }

        // No match in either list, including when no include filter was added, means the element
        // is not shown.
        return false;
    }

    /// <summary>
    /// 表示項目を要素名の自然順で並べ替え、列幅を調整する
    /// </summary>
    private void EntityNameChanged()
    {
        // Layout is suspended while the list is emptied and refilled, so the grid does not redraw
        // after each row.
        this.dgvEntityAndLayer.SuspendLayout();
        var currentItems = this._displayedItems.ToList();
        this._displayedItems.Clear();
        // OrderBy with the item itself as key uses EntityAndLayerItem.CompareTo, giving natural
        // name order; OrderBy is stable, so equal names keep their current order.
        foreach (var item in currentItems.OrderBy(x => x))
        {
            this._displayedItems.Add(item);
        }

        // Column 0 is the check box column, which is sized to its cells after each refill.
        this.dgvEntityAndLayer.AutoResizeColumn(0);
        this.dgvEntityAndLayer.ResumeLayout();
    }

    /// <summary>
    /// 特定の要素に関する表示項目を削除する処理
    /// </summary>
    /// <param name="targetSerialNumber">削除対象の要素の部品番号</param>
    private void RemoveEntityFromDisplayedItems(uint targetSerialNumber)
    {
        // Serial numbers are taken as unique in the list; only the first matching row is removed.
        var candidateDeletion = _displayedItems.FirstOrDefault(x => x.SerialNumber == targetSerialNumber);
        if (candidateDeletion != null)
        {
            _displayedItems.Remove(candidateDeletion);
        }
    }

    /// <summary>
    /// 特定の要素に関する表示項目を変更するする処理
    /// </summary>
    /// <param name="targetSerialNumber">変更対象の要素の部品番号</param>
    /// <param name="checkedState">Layoutに写す時にチェックを入れるか？</param>
    /// <param name="layerSerialNum">変更後のレイヤの部品番号</param>
    private void ChangeEntityFromDisplayedItems(uint targetSerialNumber, bool checkedState, uint layerSerialNum)
    {
        // An unknown serial number is ignored, so settings for elements no longer shown have no
        // effect.
        var candidateItems = _displayedItems.FirstOrDefault(x => x.SerialNumber == targetSerialNumber);
        if (candidateItems != null)
        {
            candidateItems.Checked = checkedState;

            // If the number does not give a layer, only the checked state is applied and the layer
            // name stays as it was.
            var changedLayer = this._layerList.Lookup(layerSerialNum) as Layer;
            if (changedLayer != null)
            {
                candidateItems.LayerName = changedLayer.Name;
            }
        }
    }

    /// <summary>
    /// レイヤ名が削除された時に、コンボボックスから要素を削除する
    /// </summary>
    private void OnLayerNameRemoved(string layerName)
    {
        // The matching rows are copied first, so setting their LayerName does not change the set
        // being looped over.
        EntityAndLayerItem[] candidateItems = this._displayedItems.Where(x => string.Equals(x.LayerName, layerName)).ToArray();
        // Rows on the removed layer fall back to the layer at serial number 0, or to an empty name
        // if there is none.
        var layer = this._layerList.Lookup(0U);
        string defaultLayerName = ((layer is IName name) ? name.Name : string.Empty);
        foreach (var item in candidateItems)
        {
            item.LayerName = defaultLayerName;
        }

        // Only the first combo entry with that name is removed.
        for (int i = 0; i < this.comboBoxColumn_Layer.Items.Count; i += 1)
        {
            if (string.Equals(comboBoxColumn_Layer.Items[i] as string, layerName))
            {
                comboBoxColumn_Layer.Items.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// チェックを入れた対象の図面に配置される要素と、その格納レイヤをペアにしたリストを返す。
    /// </summary>
    /// <returns></returns>
    public List<(ISnapIn entity, ILayer layer)> GetSelectedEntitiesWithLayer()
    {
        // Returns an empty list when no project was loaded or no rows are shown.
        List<(ISnapIn entity, ILayer layer)> wrapedEntitiesWithLayer = new();
        if (this._prj == null || this._displayedItems.Count == 0)
        {
            return wrapedEntitiesWithLayer;
        }

        foreach (var item in this._displayedItems)
        {
            if (item.Checked == false)
            {
                continue;
            }

            ILayer layer = null;
            ISnapIn entity = null;

            // The layer is found by its current name; a row whose layer name matches no layer is
            // skipped.
            layer = this._layerList.GetLayer(item.LayerName);
            entity = this._prj.Concordance.Lookup(item.SerialNumber);

            // Elements that no longer resolve in the project are skipped rather than returned as
            // null.
            if (entity == null)
            {
                continue;
            }

            if (layer == null)
            {
                continue;
            }

            wrapedEntitiesWithLayer.Add((entity, layer));
        }
        return wrapedEntitiesWithLayer;
    }

    /// <summary>
    /// コンボボックスのリストを更新する。
    /// レイヤが変更された時に使われる。
    /// </summary>
    /// <param name="updatedLayerName"></param>
    private void WholePurchaseComboBoxElements(string updatedLayerName)
    {
        // Rebuilds the combo list from the live layer collection and moves rows off layer names
        // that no longer exist.
        this.dgvEntityAndLayer.SuspendLayout();
        var layerNames = new List<string>();
        foreach (Layer layer in this._layerList)
        {
            layerNames.Add(layer.Name);
        }

        // Unbinding while row values and combo items change keeps the grid from checking rows
        // against a half-built item list; it is rebound below.
        dgvEntityAndLayer.DataSource = null;
        foreach (var item in _displayedItems)
        {
            //更新確認
            if (layerNames.Any(x => string.Equals(x, item.LayerName)))
            {
                // Rows whose layer still exists keep their choice.
                continue;
            }

            // Every row with a missing layer name gets the same replacement name, which can be
            // empty.
            item.LayerName = updatedLayerName;
        }

        // Sorted to match the order used at load.
        layerNames.Sort();
        this.comboBoxColumn_Layer.Items.Clear();
        foreach (string layerName in layerNames)
        {
            this.comboBoxColumn_Layer.Items.Add(layerName);
        }

        // Rebinding makes the grid read all rows again against the new item list.
        this.dgvEntityAndLayer.DataSource = _displayedItems;
        this.dgvEntityAndLayer.ResumeLayout();
    }

    /// <summary>
    /// 表示項目ごとに、チェック状態・要素の部品番号・格納レイヤの部品番号の組を返す。
    /// </summary>
    /// <returns></returns>
    private List<(bool isChecked, uint serialNumber, uint layerNumber)> GetSettingItems()
    {
        // Gives one entry per shown row, checked or not, in the current display order.
        var settingItems = new List<(bool isChecked, uint serialNumber, uint layerNumber)>();
        foreach (var item in this._displayedItems)
        {
            ILayer layer = this._layerList.GetLayer(item.LayerName);
            // A layer name with no matching layer is written as number 0.
            uint layerNumber = layer != null ? ((IUnique)layer).SerialNumber : 0U;
            settingItems.Add((item.Checked, item.SerialNumber, layerNumber));
        }
        return settingItems;
    }

    /// <summary>
    /// 保存された設定をリストGridEntityAndLayerに反映させる
    /// </summary>
    /// <param name="settingString"></param>
    public void LoadSetting(string settingString)
    {
        //区切り文字で処理を分割し、それぞれの項目を処理させる
        var settingItems = settingString.Split(SETTING_STRING_SEPARATOR);
        // The setting string must not be null. Each piece between commas describes one row.
        for (var i = 0; i < settingItems.Length; i++)
        {
            //要素番号, 要素が図面に配置されるのか, 配置される時に格納されるレイヤの部品番号の 計3項目でペア
            var itemPairs = settingItems[i].Split(DECIMAL_POINT);
            // Pieces without exactly three dot-separated fields are skipped, such as the empty
            // piece after the trailing comma.
            if (itemPairs.Count() != 3)
            {
                continue;
            }

            // A bad number or flag skips only that entry; the others are still applied.
            if (!uint.TryParse(itemPairs[0], out uint entityNumber))
            {
                continue;
            }

            // bool.TryParse ignores case, so "True" and "False" written by GetSettingString are
            // read back.
            if (!bool.TryParse(itemPairs[1], out bool entityChecked))
            {
                continue;
            }

            if (!uint.TryParse(itemPairs[2], out uint layerNumber))
            {
                continue;
            }

            // Only rows already shown are updated, so this must run after the control has loaded.
            ChangeEntityFromDisplayedItems(entityNumber, entityChecked, layerNumber);
        }
    }

    /// <summary>
    /// リストGridEntityAndLayerの設定を保存形式の文字列に変換する
    /// </summary>
    /// <returns></returns>
    public string GetSettingString()
    {
        // An empty grid yields an empty string.
        string convertedString = string.Empty;

        //要素番号、要素が図面に配置されるかの設定、配置先の格納レイヤの番号の 3項目を区切り文字で連結する
        foreach (var (isChecked, serialNumber, layerNumber) in this.GetSettingItems())
        {
            // Each row adds serial, flag and layer number joined by dots, plus a trailing comma.
            // For example, (checked, 12, layer 3) and (unchecked, 15, no layer) give
            // "12.True.3,15.False.0,".
            convertedString = string.Concat(
                convertedString,
                serialNumber.ToString(),
                DECIMAL_POINT.ToString(),
                isChecked.ToString(),
                DECIMAL_POINT.ToString(),
                layerNumber.ToString(),
                SETTING_STRING_SEPARATOR.ToString());
        }

        return convertedString;
    }

    /// <summary>
    /// プロジェクトから図面に配置される要素のリストを返す。
    /// </summary>
    /// <returns></returns>
    public List<ISnapIn> GetSelectedEntities()
    {
        // Uses the same checks as GetSelectedEntitiesWithLayer, so a checked row with no valid
        // layer is left out.
        var result = this.GetSelectedEntitiesWithLayer();

        // Keeps the element part of each pair, in display order.
        return result.Select(x => x.entity).ToList();
    }

    /// <summary>
    /// 表示中の全要素のリストを返す。
    /// </summary>
    /// <returns></returns>
    public List<ISnapIn> GetAllEntities()
    {
        // Despite its name, this list collects every shown element, checked or not.
        var empty = new List<ISnapIn>();

        if (this._prj == null || this._displayedItems.Count == 0)
        {
            return empty;
        }
        foreach (var item in this._displayedItems)
        {
            // Rows whose element no longer resolves in the project are skipped.
            var entity = this._prj.Concordance.Lookup(item.SerialNumber);
            if (entity != null)
            {
                empty.Add(entity);
            }
        }
        return empty;
    }

    /// <summary>
    /// グリッドビューの有効/無効を切り替える
    /// </summary>
    /// <param name="enable"></param>
    public void SetEnable(bool enable)
    {
        // The enabled state is set first; both branches below restyle the grid to match it.
        this.dgvEntityAndLayer.Enabled = enable;
        if (this.dgvEntityAndLayer.Enabled)
        {
            this.dgvEntityAndLayer.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dgvEntityAndLayer.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEntityAndLayer.ReadOnly = false;
            this.dgvEntityAndLayer.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dgvEntityAndLayer.EnableHeadersVisualStyles = true;
            this.dgvEntityAndLayer.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            return;
        }
        // Gray colors and read-only mark the grid as disabled.
        this.dgvEntityAndLayer.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
        this.dgvEntityAndLayer.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
        this.dgvEntityAndLayer.ReadOnly = true;
        this.dgvEntityAndLayer.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
        this.dgvEntityAndLayer.EnableHeadersVisualStyles = false;
        this.dgvEntityAndLayer.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
        // Clears the current cell so no selected cell stays highlighted while disabled.
        this.dgvEntityAndLayer.CurrentCell = null;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Unsubscribing removes this control from the ModelEvents handlers, so they stop
            // reaching it after disposal.
            this.UnbindModelEvents();
        }

        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 要素に書き込みをするかと、格納するレイヤの組み合わせ
    /// </summary>
    private class EntityAndLayerItem : System.ComponentModel.INotifyPropertyChanged, System.IComparable
    {
        /// <summary>
        /// 構築しようとする要素の名称
        /// 自然順で並び替えられるラッパークラスを利用する
        /// </summary>
        private NaturalSortText _entityDisplayName;

        /// <summary>
        /// 格納先となるレイヤの名称
        /// </summary>
        private string _layerName = string.Empty;

        /// <summary>
        /// 部品番号。Concordanceから検索するキー。
        /// </summary>
        private readonly uint _serialNumber;

        /// <summary>
        /// 図面に書き込むか
        /// </summary>
        private bool _mapping;

        /// <summary>
        /// The grid subscribes here through the BindingList to redraw a row when its values change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChanged（EntityName, LayerName）を送信する。
        /// </summary>
        /// <param name="propertyName"></param>
        private void RaisePropertyChanged(string propertyName = "")
        {
            // Copied to a local so a handler removed between the check and the call does not cause
            // a null call.
            var ev = this.PropertyChanged;
            if (ev != null)
            {
                ev(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// New rows are always unchecked; the layer name is given by the caller.
        /// </summary>
        public EntityAndLayerItem(ISnapIn snapin, string layerName)
        {
            // The serial number is the key used for Concordance lookups and in the setting string.
            this._serialNumber = snapin.SerialNumber;
            this.Checked = false;

            var nameText = (snapin as IName)?.Name ?? string.Empty;
            this._entityDisplayName = new NaturalSortText(nameText);
            // A null or empty layer name is stored as empty, so the constructor never leaves it
            // null.
            this._layerName = (string.IsNullOrEmpty(layerName) == true) ? string.Empty : layerName;
        }

        /// <summary>
        /// 要素の部品番号を示すプロパティ
        /// </summary>
        public uint SerialNumber
        {
            get
            {
                return this._serialNumber;
            }
        }

        /// <summary>
        /// 図面に書き込むかを示すプロパティ
        /// </summary>
        public bool Checked
        {
            // Bound to the check box column through DataPropertyName "Checked".
            get
            {
                return this._mapping;
            }
            set
            {
                // No change notification is raised here, unlike EntityName and LayerName.
                this._mapping = value;
            }
        }

        /// <summary>
        /// 要素名を示す。
        /// </summary>
        public string EntityName
        {
            get
            {
                return this._entityDisplayName.ToString();
            }
            set
            {
                this._entityDisplayName = new NaturalSortText(value);
                // Wrapping the name again keeps sorting in natural order; the empty property name
                // signals that the whole row changed.
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 要素格納するレイヤ名を示す。
        /// </summary>
        public string LayerName
        {
            get
            {
                return this._layerName;
            }
            set
            {
                this._layerName = value;
                // Raising the notification makes the grid show the new layer in the combo cell.
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 要素名の自然順で比較する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Two rows compare by their wrapped names.
            var cast = obj as EntityAndLayerItem;
            if (cast is not null)
            {
                return this._entityDisplayName.CompareTo(cast._entityDisplayName);
            }
            // Any other object is passed to NaturalSortText.CompareTo as it is.
            return this._entityDisplayName.CompareTo(obj);
        }
    }
}
