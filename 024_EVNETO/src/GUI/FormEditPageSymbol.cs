/*
 * Edits the attributes of a page symbol in a modal dialog before it is inserted or updated. The
 * constructor filters the attribute list it is given, sorts the rows and binds them to gridAtt.
 * The sort uses an order saved in the user ini file if one exists, or else a fixed tag ranking.
 * Form_Load then locks some rows, may count the tag up, and builds gridPinList from PINLIST values
 * or from a database lookup by TAG and LOCATION. Cell edits and pin-list double-clicks write
 * derived values back into gridAtt. After the dialog closes, the caller reads
 * GetModifiedDataItems, IsContinue, IsPrimaryChecked, CatalogAttributes and Options.
 */
using EVNETO.Catalog;
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.Interaction;
using EVNETO.Common.Number;
using EVNETO.Common.Ini;
using EVNETO.Common.EVNETOApp;
using EVNETO.ProjectObject;
using EVNETO.Common.PinList;
using EVNETO.Command.Helper;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.GUI
{
	public class FormEditPageSymbol : FormBase, IUseCheckboxAsCheckColumnHeader
	{
		/// <summary>
		/// Its Tag is copied into the TAG row by Form_Load, but only while reflectReferSymbol is
		/// set by the symbol-reference button; Form_Load clears both afterwards.
		/// </summary>
		public PageSymbol ReferSymbol { get; set; }

		/// <summary>
		/// 表示対象属性のためのフィルタ
		/// </summary>
		/// <param name="attr">属性</param>
		/// <returns>true: 表示対象</returns>
		private static bool VisibleItemFilter(AttributeField attr)
		{
			// Tags that ConnectionPoint reports as attribute keys are left out of the grid and out
			// of originalValues; every other tag is shown.
			if (ConnectionPoint.IsAttributeKey(attr.Tag)) return false;

			return true;
		}

		/// <summary>
		/// 属性キーのためのソート
		/// </summary>
		/// <param name="attr1">属性1</param>
		/// <param name="attr2">属性2</param>
		/// <returns></returns>
		private static int AttributeKeyDisplayOrder(AttributeField attr1, AttributeField attr2)
		{
			// キリのいい数値からはじき出した数(DisplayOrder値が無いものもあるので)
			int TempDisplayOrder1 = AttributeKeyOrderMap.ContainsKey(attr1.Tag) ? AttributeKeyOrderMap[attr1.Tag] : int.MaxValue;
			int TempDisplayOrder2 = AttributeKeyOrderMap.ContainsKey(attr2.Tag) ? AttributeKeyOrderMap[attr2.Tag] : int.MaxValue;
			// それでも無ければ、rsKeyの昇順（文字列昇順）
			if (TempDisplayOrder1 == TempDisplayOrder2) return attr1.Tag.CompareTo(attr2.Tag);
			// Ranks run from 1 to 7 and unranked tags get int.MaxValue. For example, TAG (1)
			// against MAKER (4) gives -3, so TAG comes first, and every ranked tag comes before an
			// unranked one.
			return TempDisplayOrder1 - TempDisplayOrder2;
		}


		/// <summary>
		/// Optional. When it is set, MakeGridPinList and the pin-list double-click pass tag,
		/// location and index to it for the symbol's object id, and the double-click reads common
		/// terminal names from it.
		/// </summary>
		internal CContactHelper ContactHelper{get; set;}
		
		
		/// <summary>
		/// ReadOnlyに設定する属性タグ名一覧
		/// </summary>
		private static readonly ISet<string> ReadOnlyItemSet = new HashSet<string>()
		{
			AttributeKeysPageElement.CONTACT,
			AttributeKeysPageElement.XREF,
			AttributeKeysPageElement.XREFLINK
		};

		/// <summary>
		/// 属性キーの表示順設定用ディクショナリ
		/// </summary>
		private static readonly IDictionary<string, int> AttributeKeyOrderMap = new Dictionary<string, int>()
		{
			{ AttributeKeysPageElement.TAG, 1 },
			{ "SIGNALCODE", 2 },
			{ AttributeKeysPageElement.LOCATION, 3 },
			{ AttributeKeysPageElement.MAKER, 4 },
			{ AttributeKeysPageElement.CATALOGNO, 5 },
			{ AttributeKeysPageElement.CONTACT, 6 },
			{ AttributeKeysPageElement.XREF, 7 }
		};

		/// <summary> ini</summary>
		private readonly UserIO userIO = new UserIO();
		/// <summary> sectionのkey </summary>
		private const string IniFileKeyIsTagCountUp = "isTagCountUp";
		/// <summary> 旧バージョンのsection </summary>
		private const string IniFileSectionIndex = "_Index";
		/// <summary> 属性変更用のリスト </summary>
		private IList<AttributeField> dataItems;
		/// <summary> 表示順序の保持用</summary>
		private IDictionary<string, int> OrderMap = new Dictionary<string, int>();
		/// <summary> 元の属性値（途中でキャンセルした際に復元されるように保存） </summary>
		private IDictionary<string, AttributeField> originalValues;
		/// <summary> 回路シンボル </summary>
		private CircuitSymbol circuitSymbol;
		/// <summary> プライマリーが変更可能かどうか </summary>
		private readonly bool isChangePrimaryEnabled;
		/// <summary> 属性の名称 </summary>
		private Dictionary<string, string> AttributeNames;

		/// <summary>選択したシンボルを保持 </summary>
		public CatalogItemAttribute Options;

		/// <summary>
		/// Set only by btnTagReferSymbol_Click. It makes the next Form_Load take the tag from
		/// ReferSymbol instead of running the normal setup, and Form_Load resets it after that one
		/// use.
		/// </summary>
		private bool reflectReferSymbol = false;

		/// <summary>
		/// Parameterless construction builds the controls and defaults but binds no attribute rows
		/// and leaves circuitSymbol null, so all pin-list handling returns early.
		/// </summary>
		private FormEditPageSymbol()
		{
			InitializeComponent();

			//行の高さを文字の高さ＋10に設定
			gridAtt.RowTemplate.Height = gridAtt.Font.Height + 10;
			gridPinList.RowTemplate.Height = gridPinList.Font.Height + 10;
			IsContinue = false;
			IsTagCountUp = true;
			isChangePrimaryEnabled = false;
			btnOptions.Enabled = false;
			reflectReferSymbol = false;
			ReferSymbol = null;
		}

		/// <summary>
		/// 挿入 or 更新 
		/// </summary>
		public FormEditPageSymbol(IList<AttributeField> items, 
		                          IList<string> textStyleNames, 
		                          IList<string> layerNames, 
		                          bool enableContinue, 
		                          PageSymbol symbol, 
		                          bool enableChangePrimary,
		                          bool isUpdate,
		                          CatalogItemAttribute opt = null)
		{
			InitializeComponent();

			//行の高さを文字の高さ＋10に設定
			gridAtt.RowTemplate.Height = gridAtt.Font.Height + 10;
			gridPinList.RowTemplate.Height = gridPinList.Font.Height + 10;

			// Pairs the header checkbox chkAllAtt with column 0 (ClmIsDisplay) for the
			// IUseCheckboxAsCheckColumnHeader contract; chkAllAtt_CheckedChanged copies its state
			// to every row.
			ColumnsMap = new Dictionary<CheckBox, DataGridViewColumn>
			{
				{ this.chkAllAtt, this.gridAtt.Columns[0] }
			};

			reflectReferSymbol = false;
			ReferSymbol = null;

			Options = opt;

			// 保存された設定を確認
			var s = userIO.GetSectionList();
			// The move runs only while the old "FormEditSymbol" section exists and no section
			// named after this form does. It reads the flag with a default of 1, clears the old
			// section, and writes the value under this.Name, so later runs skip this step.
			if ((s.Contains("FormEditSymbol")) && !s.Contains(this.Name))
			{
				// 古いセクション名で保存されている場合は取得して新しいセクション名で保存して削除
				var tmpNewBackup = userIO.GetIntValue("FormEditSymbol", IniFileKeyIsTagCountUp, 1);
				userIO.SetValue("FormEditSymbol",null,null);
				userIO.SetIntValue(this.Name, IniFileKeyIsTagCountUp, tmpNewBackup);
			}
			var newBackup = userIO.GetIntValue(this.Name, IniFileKeyIsTagCountUp, 1);
			// Any stored value above 0 means checked, and a missing value reads as 1, so count-up
			// is on by default. The grid is not bound yet, so a CheckedChanged raised here finds
			// no TAG row and changes nothing.
			this.IsTagCountUp = (0 < newBackup);

			// Stays null for symbols that are not circuit symbols; MakeGridPinList, the pin-list
			// double-click and gridAtt_CellValueChanged all return early in that case.
			circuitSymbol = symbol as CircuitSymbol;

			// The count-up checkbox can still be hidden later when no TAG attribute exists, even
			// in continue mode.
			if (enableContinue)
			{
				btnContinue.Show();
				cbTagCountUp.Show();
			}
			else
			{
				btnContinue.Hide();
				cbTagCountUp.Hide();
			}

			if (isUpdate)
				this.btnOK.Text = "更新";
			else
				this.btnOK.Text = "挿入";

			isChangePrimaryEnabled = enableChangePrimary;

			// The primary checkbox is shown only for Primary or Normal group types, is pre-checked
			// for Primary, and is enabled only if the caller allows changing it; IsPrimaryChecked
			// reads it back.
			if (symbol.GetSymbolGroupType() == SymbolGroupType.Primary ||
			    symbol.GetSymbolGroupType() == SymbolGroupType.Normal)
			{
				this.cbPrimary.Checked = symbol.GetSymbolGroupType() == SymbolGroupType.Primary;
				this.cbPrimary.Show();
				this.cbPrimary.Enabled = enableChangePrimary;
			}
			else
				this.cbPrimary.Hide();

			IsContinue = false;


			// 属性
			dataItems = new List<AttributeField>();
			// Keyed by Tag with Add, so two items with the same tag make the constructor throw;
			// each value is a separate copy made with the AttributeField copy constructor.
			originalValues = new Dictionary<string, AttributeField>();
			bool enableCatalogSearch = false;
			bool enableGetSignalCode = false;
			bool enableTagCountUp = false;
			bool enableTagRefer = false;
			// フィルタリング
			foreach (AttributeField attInfo in items)
			{
				if (VisibleItemFilter(attInfo))
				{
					dataItems.Add(attInfo);
					// 値の比較用にコピー
					originalValues.Add(attInfo.Tag, new AttributeField(attInfo));
				}

				// These flags are set from every item, including those filtered out of the grid.
				// MAKER or CATALOGNO enables the catalog search, SIGNALCODE enables the
				// signal-code button, and TAG enables count-up and both tag-reference buttons.
				if (AttributeKeysPageElement.MAKER == attInfo.Tag || AttributeKeysPageElement.CATALOGNO == attInfo.Tag)
				{
					enableCatalogSearch = true;
				}
				else if ("SIGNALCODE" == attInfo.Tag)
				{
					enableGetSignalCode = true;
				}
				else if (AttributeKeysPageElement.TAG == attInfo.Tag)
				{
					enableTagCountUp = true;
					enableTagRefer = true;
				}
			}

			//並び替え順序を復元
			if (userIO.GetSectionList().Contains(this.Name + IniFileSectionIndex))
			{
				// The saved order is used only when the "<Name>_Index" section exists.
				// AttributeNames must be loaded before SetOrderMap, which iterates its keys. Known
				// names with no stored position get -1 and so sort ahead of stored positions 0, 1,
				// 2 and so on.
				GetAttributeNames();
				SetOrderMap();

				((List<AttributeField>)dataItems).Sort(this.DisplayOrder);
			}
			else
			{
				// ソート「Tag」「TAG」「MAKER」もなければ「キー文字列の昇順」
				((List<AttributeField>)dataItems).Sort(AttributeKeyDisplayOrder);
			}

			// Binding happens only after sorting, so the grid shows the rows in their final order.
			attributeSettingBindingSource.DataSource = this.dataItems;

			this.btnCatalog.Enabled = enableCatalogSearch;
			this.btnSignalCode.Enabled = enableGetSignalCode;
			if (enableTagCountUp == false)
			{
				this.cbTagCountUp.Hide();
			}
			this.btnTagReferProject.Enabled = enableTagRefer;
			this.btnTagReferSymbol.Enabled = enableTagRefer;

			//コンボボックスの文字を追加
			ClmTextStyle.Items.Clear();
			foreach (string name in textStyleNames)
			{
				// ここで追加すると重複したものが入ってしまう場合がある
				ClmTextStyle.Items.Add(name);
			}
			ClmLayer.Items.Clear();
			foreach (string name in layerNames)
			{
				ClmLayer.Items.Add(name);
			}

			// The Options button is enabled only when the catalog item has items; btnCatalog_Click
			// checks this again after a selection.
			btnOptions.Enabled = (Options != null && Options.HasItem);
			gridAtt.RescaleColumnsDPI(new int[] { 0 });
			//列幅調整
			gridAtt.FillColumns(new int[] { 0 });
			gridPinList.FillColumns(null);
			UseCheckboxAsCheckColumnHeaderHelper.AlignCheckboxPosition(this, this.gridAtt, 8);
		}

		/// <summary>
		/// Rebuilds gridPinList from the current cell values of gridAtt and returns early when the
		/// symbol is not a circuit symbol. On a parse failure it shows the error text in label1
		/// instead of rows.
		/// </summary>
		private void MakeGridPinList()
		{
			// 回路シンボルでないと無効
			if (circuitSymbol == null) return;

			// グリッドをクリア
			gridPinList.Rows.Clear();

			label1.Visible = false;

			string attPinList = ""; // "1-L1"
			string attPinList2 = "";

			// 部品の種別
			bool isPrimary = circuitSymbol.GetSymbolGroupType() == SymbolGroupType.Primary;
			string CircuitTag = circuitSymbol.Category;

			// && binds tighter than ||, so this reads as (category neither "Setten" nor "Watari"
			// and primary) or "Coil". A "Coil" symbol takes the direct-read path even when it is
			// not primary.
			if((CircuitTag == "Setten" || CircuitTag == "Watari") == false && isPrimary || CircuitTag =="Coil")
			{
				// プライマリー端子または部品の場合

				var PinList = from DataGridViewRow row in gridAtt.Rows
					where "PINLIST".Equals(row.Cells[ClmTag.Name].Value)
					select row.Cells[ClmTextString.Name];
				// A value is taken only when exactly one PINLIST row exists and its value is
				// non-null; zero or duplicate rows leave attPinList empty, and parsing is then
				// skipped.
				if (PinList.Count() == 1 && PinList.First().Value != null)
				{
					attPinList = PinList.First().Value.ToString();
				}

				var PinList2 = from DataGridViewRow row in gridAtt.Rows
					where AttributeKeysPageElement.PINLIST2.Equals(row.Cells[ClmTag.Name].Value)
					select row.Cells[ClmTextString.Name];
				if (PinList2.Count() == 1 && PinList2.First().Value != null)
				{
					attPinList2 = PinList2.First().Value.ToString();
				}
			}
			else
			{
				// コネクターはTAGとLOCATIONで検索
				string SearchTAG = "";
				string SearchLOCATION = "";

				var TAG = from DataGridViewRow row in gridAtt.Rows
					where AttributeKeysPageElement.TAG.Equals(row.Cells[ClmTag.Name].Value)
					select row.Cells[ClmTextString.Name];
				if (TAG.Count() == 1 && TAG.First().Value != null)
				{
					SearchTAG = TAG.First().Value.ToString();
				}
				var LOCATION = from DataGridViewRow row in gridAtt.Rows
					where AttributeKeysPageElement.LOCATION.Equals(row.Cells[ClmTag.Name].Value)
					select row.Cells[ClmTextString.Name];
				if (LOCATION.Count() == 1 && LOCATION.First().Value != null)
				{
					SearchLOCATION = LOCATION.First().Value.ToString();
				}

				// Single quotes are doubled for the SQL string literals; for example, a tag A'1 is
				// embedded as 'A''1'. Empty tag or location values are still queried as ''.
				string escapedTAG = SearchTAG.Replace("'", "''");
				string escapedLOCATION = SearchLOCATION.Replace("'", "''");

				// Matches only Primary-group symbols with the same tag and location number,
				// ordered by page node id and then handle, so Rows[0] is the first match in that
				// order.
				string sql =
					$"SELECT {ProjectDBDef.DWG_PageSymbol.Attributes}, {ProjectDBDef.DWG_PageSymbol.X}, {ProjectDBDef.DWG_PageSymbol.Y}, {ProjectDBDef.DWG_PageSymbol.PageNodeId} FROM {ProjectDBDef.TableNames.DWG_PageSymbol} " +
					$" WHERE {ProjectDBDef.DWG_PageSymbol.Tag}='{escapedTAG}' AND {ProjectDBDef.DWG_PageSymbol.LocationNo}='{escapedLOCATION}'" +
					$" AND {ProjectDBDef.DWG_PageSymbol.SymbolGroupType}={SymbolGroupType.Primary.ToNumber()} ORDER BY {ProjectDBDef.DWG_PageSymbol.PageNodeId}, {ProjectDBDef.DWG_PageSymbol.Handle};";

				// A null or empty result leaves both pin-list strings empty, so the list stays
				// empty, but the ContactHelper step below still runs.
				DataTable dt = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.ExecuteNonExcp(sql);
				if (dt != null && dt.Rows.Count > 0)
				{
					// 1件目のSymbol情報を取り出す
					var symbolRow = dt.Rows[0];

					// The Attributes column holds a JSON object of string keys and values; it is
					// deserialised just below to read PINLIST and PINLIST2.
					var attributes = symbolRow.Field<string>(ProjectDBDef.DWG_PageSymbol.Attributes.ToString());
					var X = symbolRow.Field<double>(ProjectDBDef.DWG_PageSymbol.X.ToString());
					var Y = symbolRow.Field<double>(ProjectDBDef.DWG_PageSymbol.Y.ToString());
					var PageNodeId = symbolRow.Field<long>(ProjectDBDef.DWG_PageSymbol.PageNodeId.ToString());

					// 取り出したプライマリーシンボルを探す
					if (attributes != null)
					{
						var attributesDictionary = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string,string>>(attributes);
						if(attributesDictionary.ContainsKey(AttributeKeysPageElement.PINLIST))
						{
							attPinList = attributesDictionary[AttributeKeysPageElement.PINLIST];
						}
						if(attributesDictionary.ContainsKey(AttributeKeysPageElement.PINLIST2))
						{
							attPinList2 = attributesDictionary[AttributeKeysPageElement.PINLIST2];
						}

						AddressAreaTableData addressAreaTableData =
							new AddressAreaTableData(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB);
                            addressAreaTableData.RemoveEmptyAddress = true;
                        string refXrefAddress = string.Empty;
                        //ページ記号だったら出力設定を見てフォーマットを参照する
                        StyleSymbol tmpStyleSymbol = ProjectObject.WorkDbTool.GetStyleSymbol(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB, (long)PageNodeId);

                        // The formatted address is used when the page's style symbol has a
                        // non-empty XrefFormat, and the plain address otherwise; both are computed
                        // from the matched primary symbol's X, Y and page.
                        if (tmpStyleSymbol.XrefFormat != null && tmpStyleSymbol.XrefFormat.Equals(string.Empty) == false)
                        {
                            refXrefAddress = addressAreaTableData.QueryAddressFormat(X, Y, (long)PageNodeId);
                        }
                        else
                        {
                            refXrefAddress = addressAreaTableData.QueryAddress(X, Y, (long)PageNodeId);
                        }
						//XREFはアドレスを参照する
						DataGridViewRow selectRow = gridAtt.Rows.Cast<DataGridViewRow>()
							.FirstOrDefault(a => a.Cells[ClmTag.Name].Value.ToString() == "XREF");
						// Writing XREF raises gridAtt_CellValueChanged again, but XREF matches
						// none of the tags that handler reacts to, so the pin list is not rebuilt
						// in a loop.
						if (selectRow != null)
						{
							selectRow.Cells[ClmTextString.Name].Value = refXrefAddress;
						}

					}
				}

				// Passes the TAG, LOCATION and INDEX values now in the grid to the helper for this
				// symbol's object id. INDEX is passed only when such a row exists, and
				// Convert.ToString turns a null value into an empty string.
				if (ContactHelper != null)
				{
					// コネクターのピンリスト作成
					var objectId = circuitSymbol.GetObjectID(ContactHelper.Database);
					ContactHelper.SetTag(objectId, SearchTAG);
					ContactHelper.SetLocation(objectId, SearchLOCATION);

					DataGridViewRow IndexRow =
						gridAtt.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => AttributeKeysPageElement.INDEX.Equals(r.Cells[ClmTag.Name].Value));
					if(IndexRow != null)
					{
						string index = Convert.ToString(IndexRow.Cells[ClmTextString.Name].Value);
						ContactHelper.SetIndex(objectId, index);
					}
				}
			}

			// 一覧作成
			if (attPinList.Length > 0)
			{
				// Parsing needs non-empty PINLIST text; PINLIST2 alone produces no rows.
				PinListParser parser = new PinListParser();
				string errMessage;
				if (parser.Parse(attPinList, attPinList2, out errMessage))
				{
					foreach (var item2 in parser.Items)
					{
						// Values are added in column order Group, Index, Kind, PinList, Contact,
						// RealPinList, which gridPinList_CellDoubleClick reads back by column
						// name.
						gridPinList.Rows.Add(item2.GroupTypeText, item2.IndexText, item2.TerminalTypeText,
							item2.TerminalsText, item2.ContactText, item2.RealTerminalsText);
					}
				}
				else
				{
					// label1 is hidden again at the start of each rebuild, so a stale error
					// disappears once the pin list parses.
					label1.Text = errMessage;
					label1.Visible = true;
				}
			}
		}

		/// <summary>
		/// Xref制御信号表示用属性更新
		/// </summary>
		/// <param name="signalCode"></param>
		private void UpdateXRefLink(string signalCode)
		{
			// Works only for WatariSymbol. The direction argument is the inverse of IsDeparture,
			// and the link is written into the first XREFLINK row only.
			var watariSymbol = circuitSymbol as WatariSymbol;
			if (watariSymbol == null) return;
			XRefAttributeManager xRefAttributeManager = new XRefAttributeManager(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB);
			var xReflink =
				xRefAttributeManager.GetXRefLink(watariSymbol.PageNodeId, signalCode, !watariSymbol.IsDeparture);
			SystemManager.Instance.LOGGER.DebugFormat("渡りシンボルXREFLINK : {0} (signalCode={1})", xReflink, signalCode);
			foreach (DataGridViewRow row in gridAtt.Rows)
			{
				if (row.Cells[ClmTag.Name].Value.ToString().Equals(AttributeKeysPageElement.XREFLINK))
				{
					SetCell(row, ClmTextString.Name, xReflink);
					break;
				}
			}
		}

		/// <summary>
		/// Set true only by btnContinue_Click and reset by the constructor and btnOK_Click; the
		/// caller reads it after the dialog closes.
		/// </summary>
		public bool IsContinue { get; private set; }
		/// <summary>
		/// Backed directly by the checkbox, so setting a different value raises
		/// cbTagCountUp_CheckedChanged, which counts the tag up or down.
		/// </summary>
		public bool IsTagCountUp
		{
			get { return cbTagCountUp.Checked; }
			set { cbTagCountUp.Checked = value; }
		}
		public bool IsChangePrimaryEnabled {
			get { return isChangePrimaryEnabled; }
		}

		public bool IsPrimaryChecked
		{
			get { return cbPrimary.Checked; }
		}
		
		/// <summary>
		/// Null until a catalog record is chosen; it then holds the record's full attribute list,
		/// including keys that matched no grid row.
		/// </summary>
		public Dictionary<string,string> CatalogAttributes { get; set; }

		public Dictionary<CheckBox, DataGridViewColumn> ColumnsMap { get; set; }

		/// <summary>
		/// btnOK_Click is attached to both the OK and the Cancel buttons, so this flag is written
		/// when either closes the dialog, as well as on continue.
		/// </summary>
		private void SaveToIniFile()
		{
			// 必ず保存
			int IntValue = IsTagCountUp == true ? 1 : 0;
			userIO.SetIntValue(this.Name, IniFileKeyIsTagCountUp, IntValue);
		}

		/// <summary>
		/// 編集後の属性一覧を属性タグをキーにして返す
		/// </summary>
		public IDictionary<string, AttributeField> GetModifiedDataItems()
		{
			// Returns the bound items keyed by Tag as they stand after grid edits; filtered-out
			// attributes are absent, and duplicate tags would make Add throw.
			var modifiedItems = new Dictionary<string, AttributeField>();
			foreach (AttributeField attInfo in dataItems)
			{
				modifiedItems.Add(attInfo.Tag, attInfo);
			}
			return modifiedItems;
		}

		/// <summary>
		/// イベント登録でやると不具合が出る場合があるのでロード時の処理としている
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			// Normal path: greys out and locks the CONTACT, XREF and XREFLINK values, counts the
			// tag up once, and builds the pin list. CanSelect is false while the checkbox is
			// hidden, so the count-up runs only when the checkbox is shown and checked.
			if (!reflectReferSymbol || (this.ReferSymbol is null))
			{
				// ReadOnly対象の属性は編集を禁止する
				foreach (var row in gridAtt.Rows.Cast<DataGridViewRow>())
				{
					var tag = row.Cells[this.ClmTag.Name].Value as string;
					if (ReadOnlyItemSet.Contains(tag))
					{
						row.Cells[this.ClmTextString.Name].ReadOnly = true;
						row.Cells[this.ClmTextString.Name].Style.BackColor = System.Drawing.Color.Gray;
					}
				}
				if (this.cbTagCountUp.CanSelect && this.IsTagCountUp) this.ChangeTagValue(true);
				MakeGridPinList();
			}
			else
				// ダイアログの結果を受けてピンリスト化するため、作成のメソッドを呼ぶ前に値をセットしておく
			{
				// Reached only after btnTagReferSymbol_Click set the flag and ReferSymbol was
				// assigned before this load. The read-only locking and count-up are skipped here.
				DataGridViewCell tagCell = null;
				{
					var Target = from DataGridViewRow row in gridAtt.Rows
					             where AttributeKeysPageElement.TAG.Equals(row.Cells[ClmTag.Name].Value)
					             select row.Cells[ClmTextString.Name];
					if (Target != null && Target.Count() == 1)
					{
						tagCell = Target.First();
					}

					if (tagCell != null)
					{
						string oldValueStr = (this.ReferSymbol.Tag is null) ? string.Empty : this.ReferSymbol.Tag;
						string curValueStr = (tagCell.Value is null) ? string.Empty : tagCell.Value.ToString();
						if (!oldValueStr.Equals(curValueStr)) 
						{
							// Changing the cell raises gridAtt_CellValueChanged; for a circuit
							// symbol that is not primary, a TAG change rebuilds the pin list from
							// there.
							tagCell.Value = oldValueStr;
						}
					}
					// 処理が終わったら初期化する
					this.reflectReferSymbol = false;
					this.ReferSymbol = null;
				}                
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			IsContinue = false;
			SaveToIniFile();
		}

		private void btnContinue_Click(object sender, EventArgs e)
		{
			IsContinue = true;
			SaveToIniFile();
		}

		/// <summary>
		/// Opens the catalog in select mode, using Options.Group or "JIS" when there is no group,
		/// prefilled with the grid's MAKER, FAMILY and CATALOGNO. Only when the catalog closes with
		/// OK are values copied, CatalogAttributes and Options replaced, and the Options button
		/// recomputed.
		/// </summary>
		private void btnCatalog_Click(object sender, EventArgs e)
		{
			// カタログ参照画面のインスタンスを生成
			FormCatalog f2 = new FormCatalog(Options == null || string.IsNullOrEmpty(Options.Group) ? "JIS": Options.Group);
            f2.IsSelectMode = true;
            f2.InitialAssemblyName = Options?.AssemName;
			// 初期値設定
			foreach (DataGridViewRow row in gridAtt.Rows)
			{
				if (GetCell(row, ClmTag.Name).Equals(AttributeKeysPageElement.MAKER))
				{
					f2.InitialMaker = GetCell(row, ClmTextString.Name);
				}
                if (GetCell(row, ClmTag.Name).Equals("FAMILY"))
                {
                    f2.InitialFamily = GetCell(row, ClmTextString.Name);
                }
                if (GetCell(row, ClmTag.Name).Equals(AttributeKeysPageElement.CATALOGNO))
				{
					f2.InitialCatalogNo = GetCell(row, ClmTextString.Name);
				}
			}

			// カタログ参照
			if (f2.ShowDialog(this) != DialogResult.OK) return;

			// 属性値取得
			CatalogRecord catalogRecord = f2.SelectedCatalogRecord;
			if (catalogRecord != null)
			{
				// 取得できたものだけ設定
				Dictionary<string, string> atts = catalogRecord.AttributeList();
				foreach (DataGridViewRow row in gridAtt.Rows)
				{
					// Tag
					string tagBase = GetCell(row, ClmTag.Name);
					// 属性値リストを検索
					foreach (KeyValuePair<string, string> pair in atts)
					{
						// Keys starting with userDef are normalised: "userDef3" becomes "3", which
						// has length 1, so it becomes "userDef03". "userDef12" leaves "12", so the
						// original key is used. Other keys stay upper-cased, which the
						// case-insensitive compare below accepts.
						string defKey = pair.Key.ToUpper();
						if (defKey.StartsWith("userDef".ToUpper()))
						{
							defKey = defKey.Replace("userDef".ToUpper(), "");
							if(defKey.Length == 1)
							{
								defKey = "userDef0" + defKey;
							}
							else
							{
								defKey = pair.Key;
							}
						}

						// A match on either the raw key or the normalised key writes the value; if
						// several pairs match one row, the last one in the dictionary's order
						// wins.
						if (string.Compare(pair.Key, tagBase, true) == 0 || string.Compare(defKey, tagBase, true) == 0)
						{
							SetCell(row, ClmTextString.Name, pair.Value);
						}
					}
				}
				
				CatalogAttributes = atts;

				this.Options = f2.GetSelectedCatalogItem();
			}

			btnOptions.Enabled = (Options != null && Options.HasItem);
		}

		/// <summary>
		/// The hidden btnTag is wired here too. The chosen code goes into the first SIGNALCODE row
		/// only.
		/// </summary>
		private void btnSignalCode_Click(object sender, EventArgs e)
		{
			FormWatari f = new FormWatari();
			if (f.ShowDialog() != DialogResult.OK) return;
			// 表示されている ReadOnly になるので 強制的に変更
			foreach (DataGridViewRow row in gridAtt.Rows)
			{
				if ("SIGNALCODE".Equals(GetCell(row, ClmTag.Name)))
				{
					SetCell(row, ClmTextString.Name, f.SignalCode);
					break;
				}
			}
		}

		private void gridAtt_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Handling this event means the grid's default error dialog is not shown; the error is
			// only logged.
			SystemManager.Instance.LOGGER.ErrorFormat("グリッドデータエラー : message={0}, exception={1}, context={2}", e.ToString(), e.Exception, e.Context);
		}

		private void gridAtt_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// With EditOnEnter, sending F4 drops down a combo-box cell as soon as it is entered.
			if (this.gridAtt.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
			{
				SendKeys.Send("{F4}");
			}

			// SIGNALCODE選択時に「XREFLINK」も変更する
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
			{
				object tagValue = gridAtt.Rows[e.RowIndex].Cells[ClmTag.Name].Value;
				if (tagValue != null)
				{
					var tagName = tagValue.ToString();
					if ((tagName == "SIGNALCODE") &&
						circuitSymbol is WatariSymbol)
					{
						object textValue = gridAtt.Rows[e.RowIndex].Cells[ClmTextString.Name].Value;
						string signalCode = (textValue != null) ? textValue.ToString() : string.Empty;
						UpdateXRefLink(signalCode);
					}
				}
			}
		}

		/// <summary>
		/// Checking counts the TAG up one step and unchecking counts it down one step, each time
		/// the box is toggled.
		/// </summary>
		private void cbTagCountUp_CheckedChanged(object sender, EventArgs e)
		{
			this.ChangeTagValue(IsTagCountUp);
		}

		/// <summary>
		/// Tag属性の値を増減し、成功したら true を返す
		/// </summary>
		/// <param name="isCountUp"> true =増加, false= 減少</param>
		/// <returns>成功したら true </returns>
		private bool ChangeTagValue(bool isCountUp)
		{
			// TAG属性の値を取得
			string tag = (from row in gridAtt.Rows.Cast<DataGridViewRow>()
			              where "TAG".Equals(GetCell(row, ClmTag.Name))
			              select GetCell(row, ClmTextString.Name)).FirstOrDefault();

			// タグ取得出来ない
			if (string.IsNullOrWhiteSpace(tag))
			{
				// A missing, empty or whitespace-only TAG returns false and leaves the grid
				// unchanged.
				SystemManager.Instance.LOGGER.DebugFormat("Tagが取得できないか空 : tag={0}", tag);
				return false;
			}

			// 数値部分がなければ無視
			DecoratedNumberCounter counterData = DecoratedNumberCounter.Parse(tag);
			// Tags with no numeric part return false unchanged; the next value comes from
			// DecoratedNumberCounter.GetNext.
			if (counterData == null)
			{
				SystemManager.Instance.LOGGER.DebugFormat("数値部分を含まない : tag={0}", tag);
				return false;
			}

			// 増加 or 減少
			string newTag = counterData.GetNext(isCountUp);

			SystemManager.Instance.LOGGER.InfoFormat("器具番号変更 : tag={0} => {1}, (inc={2})", tag, newTag, isCountUp);
			foreach (DataGridViewRow row in gridAtt.Rows.Cast<DataGridViewRow>().Where(row => "TAG".Equals(GetCell(row, ClmTag.Name))))
			{
				// 属性のタグに変更
				SetCell(row, ClmTextString.Name, newTag);
				// Only the first TAG row is written.
				break;
			}

			return true;
		}

		/// <summary>
		/// Applies the double-clicked pin-list row to the attribute grid. Header clicks (RowIndex
		/// -1) are ignored, and a row whose contact text differs from the symbol's contact type is
		/// rejected with an error message.
		/// </summary>
		private void gridPinList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (circuitSymbol == null) return;
			if (e.RowIndex < 0) return;

			DataGridViewRow listRow = gridPinList.Rows[e.RowIndex];

			// 選択行の接点と記号の接点が違う場合はALTで戻る
			if (listRow.Cells[ClmContact.Name].Value.ToString() != circuitSymbol.Contact.ToTextNONC())
			{
				Message.Error("シンボルと端子リストの端子種別が異なるため設定できません。");
				return;
			}

			List<string> commonConTermList = new List<string>();
			// ピンリストとして使う端子の判別（2極　＋　同一端子持ち 2つの端子が2つのケースのみ判別可能　その他は切り捨て）
			// コネクターの時はTagとLocationでINDEXとグループNO取得
			if (ContactHelper != null)
			{
				var objectId = circuitSymbol.GetObjectID(ContactHelper.Database);
				string indexStr = Convert.ToString(listRow.Cells[ClmIndex.Name].Value);
				ContactHelper.SetIndex(objectId, indexStr);
				string[] commonTerms = ContactHelper.GetCommonTerminalNames(objectId);
				commonConTermList.AddRange(commonTerms);
			}

			// 接点
			string[] PinListSplited = listRow.Cells[ClmRealPinList.Name].Value.ToString().Split(',');

			// 種別(NONC or EXML or CXML or CNML)
			string EngType = listRow.Cells[ClmKind.Name].Value.ToString();

			foreach (DataGridViewRow row in gridAtt.Rows.Cast<DataGridViewRow>())
			{
				string item = row.Cells[ClmTag.Name].Value.ToString();

				// 接頭辞は"TERMINAL" かつ 10の位まで　"TERMIANL01"
				if (item.Contains("TERMINAL") && item.Length == ("TERMINAL".Length + 2))
				{
					// TERMINALの数値部分を切り出す
					int Num = int.Parse(item.Substring(item.Length - 2));

					// C kinds need at least two pins. With "13,14", TERMINAL01 gets "14" and every
					// other terminal gets "13".
					if (EngType.StartsWith("C")) ////公共のC接点１or２対応
					{
						string secondPin = PinListSplited[1];
						string firstPin = PinListSplited[0];
						//常開閉or内灯用
						string pin = Num == 1 ? secondPin : firstPin;
						// When the helper reports exactly one common terminal, it is compared with
						// the row's tag text, such as "TERMINAL02", and that row gets the second
						// pin instead.
						if (commonConTermList.Count == 1)
						{
							pin = commonConTermList.Contains(item) ? secondPin : firstPin;
						}
						SetCell(row, ClmTextString.Name, pin);
					}
					else if (Num <= PinListSplited.Length)
					{
						// 通常接点の設定
						SetCell(row, ClmTextString.Name, PinListSplited[Num - 1]);
					}
				}
				else if (item.Equals("GROUPNO"))
				{
					// GroupNoは退避したグループ値を使う
					SetCell(row, ClmTextString.Name, listRow.Cells[ClmGroup.Name].Value);
				}
				else if (item.Equals("INDEX"))
				{
					// IndexはIndexを再取得
					SetCell(row, ClmTextString.Name, listRow.Cells[ClmIndex.Name].Value);
				}
			}
		}

		/// <summary>
		/// For circuit symbols only. A SIGNALCODE edit on a Watari symbol refreshes XREFLINK and
		/// stops there. Primary symbols rebuild the pin list on PINLIST or PINLIST2 edits, and
		/// others rebuild it on TAG or LOCATION edits.
		/// </summary>
		private void gridAtt_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (circuitSymbol == null)
			{
				SystemManager.Instance.LOGGER.Debug("回路シンボル以外の場合は処理不要");
				return;
			}

			// SIGNALCODE変更でXREFLINKを変更する
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
			{
				// Assumes every row has a non-null tag value, since ToString is called on it
				// directly.
				string tagBase = gridAtt.Rows[e.RowIndex].Cells[ClmTag.Name].Value.ToString();

				// SIGNALCODE変更
				if (tagBase == "SIGNALCODE" && circuitSymbol is WatariSymbol)
				{
					object textValue = gridAtt.Rows[e.RowIndex].Cells[ClmTextString.Name].Value;
					string signalCode = (textValue != null) ? textValue.ToString() : string.Empty;
					UpdateXRefLink(signalCode);
					return;
				}

				if (circuitSymbol.GetSymbolGroupType() == SymbolGroupType.Primary)
				{
					// 部品のプライマリーの場合
					if (tagBase == AttributeKeysPageElement.PINLIST || tagBase == AttributeKeysPageElement.PINLIST2)
						MakeGridPinList();
				}
				else
				{
					// コネクターのプライマリーの場合
					if (tagBase == AttributeKeysPageElement.TAG || tagBase == AttributeKeysPageElement.LOCATION)
						MakeGridPinList();
				}
			}
		}

		private void btnOptions_Click(object sender, EventArgs e)
		{
			// Checked again because the button state is only recomputed at construction and after
			// a catalog choice.
			if (Options == null || Options.HasItem == false) return;

			using (FormOptionDataEdit f = new FormOptionDataEdit(Options))
			{
				f.ShowDialog(this);
			}
		}

		/// <summary>
		/// Copies the header checkbox state into the display column of every row.
		/// </summary>
		private void chkAllAtt_CheckedChanged(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in gridAtt.Rows)
			{
				SetCell(row, ClmIsDisplay.Name, chkAllAtt.Checked);
			}
		}

		/// <summary>
		/// Loads names, shows the sort dialog, re-sorts and writes every OrderMap entry to
		/// "&lt;Name&gt;_Index". The write also runs when the dialog is cancelled, which stores the
		/// loaded map and creates the section the constructor checks for.
		/// </summary>
		private void buttonSortAttribute_Click(object sender, EventArgs e)
		{
			this.GetAttributeNames();
			this.SetOrderMap(true);

			this.SortNewOrder();

			//保存
			foreach (var pair in OrderMap)
			{
				userIO.SetIntValue(this.Name + IniFileSectionIndex, pair.Key, pair.Value);
			}
		}

		/// <summary>
		/// 属性のタグと名称を外部ファイル（csv）から取得
		/// </summary>
		private void GetAttributeNames()
		{
			// Loaded once per form. Entries from MULTI_ATTRIBUTE_DICTIONARY are added only when
			// their key is not already present, so the base dictionary's names win.
			if (AttributeNames != null && AttributeNames.Any()) return;

			AttributeNames = FormPageSort.ATTRIBUTE_DICTIONARY;

			//追加で多端子部品の属性も追加
			foreach (KeyValuePair<string, string> pair in FormPageSort.MULTI_ATTRIBUTE_DICTIONARY(5, 15, 20))
			{
				if(AttributeNames.ContainsKey(pair.Key) == false)
				{
					AttributeNames.Add(pair.Key, pair.Value);
				}
			}
		}

		/// <summary>
		/// 属性タグの表示順情報をiniファイルから入手
		/// </summary>
		private void SetOrderMap(bool showDialog = false)
		{
			// OrderMap starts as an empty dictionary, so the first call loads it from the ini file
			// with -1 for keys that have no stored value. Because it iterates AttributeNames,
			// GetAttributeNames must run first.
			if (OrderMap == null || OrderMap.Any() == false)
			{
				// Iniからの値を取る
				OrderMap = new Dictionary<string, int>();
				bool success = false;
				foreach (var attName in AttributeNames.Keys)
				{
					//未登録の時は-1?
					var intNo = userIO.GetIntValue(this.Name + IniFileSectionIndex, attName, -1);
					OrderMap.Add(attName, intNo);

					if(intNo != -1)
					{
						success = true;
					}
				}
			}

			if (!showDialog) return;

			var f = new FormPageSort("Key", "Prompt") { SortTarget = FormPageSort.eSortTarget.eAttribute };
			using (f)
			{
				f.KeyValues = AttributeNames;

				// ダイアログの編集を適用する
				if (f.ShowDialog() != DialogResult.OK) return;
				// On OK the map is rebuilt from the dialog's order; for example, keys returned as
				// TAG, MAKER, LOCATION get 0, 1 and 2. Tags absent from the map sort last in
				// DisplayOrder.
				OrderMap.Clear();
				int no = 0;
				foreach (var pair in f.KeyValues) // 実際に読んだ値で編集してるので全てのkeyがある
				{
					OrderMap.Add(pair.Key, no);
					no++;
				}
			}
		}

		/// <summary>
		/// 属性タグの表示順序のソートした後にリロード
		/// </summary>
		private void SortNewOrder()
		{
			// Sorts the bound list in place, then reassigns it and refreshes so the grid redraws
			// in the new order.
			var list = this.attributeSettingBindingSource.DataSource as List<AttributeField>;
			list.Sort(this.DisplayOrder);
			this.attributeSettingBindingSource.DataSource = list;
			this.gridAtt.Refresh();
		}

		/// <summary>
		/// 属性タグ表示順のソート用比較メソッド
		/// </summary>
		/// <param name="attr1"></param>
		/// <param name="attr2"></param>
		/// <returns></returns>
		private int DisplayOrder(AttributeField attr1, AttributeField attr2)
		{
			// Mirrors AttributeKeyDisplayOrder but uses the user's OrderMap; for example,
			// positions 0 and 3 give -3, and equal positions fall back to comparing tag text.
			int displayOrder1 = OrderMap.ContainsKey(attr1.Tag) ? OrderMap[attr1.Tag] : int.MaxValue;
			int displayOrder2 = OrderMap.ContainsKey(attr2.Tag) ? OrderMap[attr2.Tag] : int.MaxValue;
			if (displayOrder1 == displayOrder2)
			{
				return attr1.Tag.CompareTo(attr2.Tag);
			}
			else
			{
				return displayOrder1 - displayOrder2;
			}
		}

		/// <summary>
		/// Acts only when exactly one TAG row exists. It writes the tag returned on OK, with null
		/// read as empty, and only when it differs, so CellValueChanged fires only on a real
		/// change.
		/// </summary>
		private void btnTagReferProject_Click(object sender, EventArgs e)
		{
			DataGridViewCell tagCell = null;
			{
				var Target = from DataGridViewRow row in gridAtt.Rows
				             where AttributeKeysPageElement.TAG.Equals(row.Cells[ClmTag.Name].Value)
				             select row.Cells[ClmTextString.Name];
				if (Target != null && Target.Count() == 1)
				{
					tagCell = Target.First();
				}
			}
			if (tagCell is null) return;

			string curTagStr = string.Empty;
			using (FormReferTabFromProject f = new FormReferTabFromProject())
			{
				f.ReferredTag = tagCell.Value?.ToString();
				if (f.ShowDialog() != DialogResult.OK) return;
				curTagStr = (f.ReferredTag is null) ? string.Empty : f.ReferredTag;
			}

			string oldTagStr = (tagCell.Value is null) ? string.Empty : tagCell.Value.ToString();
			if (!curTagStr.Equals(oldTagStr)) tagCell.Value = curTagStr;
		}

		/// <summary>
		/// Closes with Retry and the flag set; Form_Load on this same instance then applies
		/// ReferSymbol's tag.
		/// </summary>
		private void btnTagReferSymbol_Click(object sender, EventArgs e)
		{
			this.reflectReferSymbol = true;
			this.DialogResult = DialogResult.Retry;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Columns of gridAtt bind by DataPropertyName to IsDisplay, Tag, Prompt, TextString,
		/// Height, TextStyle and Layer. The pin-list columns are unbound and filled by
		/// MakeGridPinList. Load is wired to Form_Load, and btnTagReferSymbol's DialogResult is
		/// Retry.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.attributeSettingBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.btnCatalog = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnContinue = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.btnSignalCode = new System.Windows.Forms.Button();
			this.gridAtt = new System.Windows.Forms.DataGridView();
			this.ClmIsDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ClmTag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ClmPrompt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClmTextString = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClmHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClmTextStyle = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ClmLayer = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cbTagCountUp = new System.Windows.Forms.CheckBox();
			this.cbPrimary = new System.Windows.Forms.CheckBox();
			this.gridPinList = new System.Windows.Forms.DataGridView();
			this.ClmGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClmIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClmKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClmPinList = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClmContact = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClmRealPinList = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnTag = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOptions = new System.Windows.Forms.Button();
			this.chkAllAtt = new System.Windows.Forms.CheckBox();
			this.buttonSortAttribute = new System.Windows.Forms.Button();
			this.btnTagReferProject = new System.Windows.Forms.Button();
			this.btnTagReferSymbol = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.attributeSettingBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAtt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPinList)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCatalog
			// 
			this.btnCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCatalog.Location = new System.Drawing.Point(512, 523);
			this.btnCatalog.Margin = new System.Windows.Forms.Padding(5);
			this.btnCatalog.Name = "btnCatalog";
			this.btnCatalog.Size = new System.Drawing.Size(119, 77);
			this.btnCatalog.TabIndex = 3;
			this.btnCatalog.Text = "カタログとリンク";
			this.btnCatalog.UseVisualStyleBackColor = true;
			this.btnCatalog.Click += new System.EventHandler(this.btnCatalog_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(639, 789);
			this.btnOK.Margin = new System.Windows.Forms.Padding(5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(126, 51);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "挿入";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnContinue
			// 
			this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnContinue.Location = new System.Drawing.Point(512, 789);
			this.btnContinue.Margin = new System.Windows.Forms.Padding(5);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(119, 51);
			this.btnContinue.TabIndex = 10;
			this.btnContinue.Text = "連続挿入";
			this.btnContinue.UseVisualStyleBackColor = true;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button2.Location = new System.Drawing.Point(279, -53);
			this.button2.Margin = new System.Windows.Forms.Padding(5);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(104, 51);
			this.button2.TabIndex = 12;
			this.button2.Text = "カタログ参照";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// btnSignalCode
			// 
			this.btnSignalCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSignalCode.Location = new System.Drawing.Point(639, 523);
			this.btnSignalCode.Margin = new System.Windows.Forms.Padding(5);
			this.btnSignalCode.Name = "btnSignalCode";
			this.btnSignalCode.Size = new System.Drawing.Size(126, 77);
			this.btnSignalCode.TabIndex = 4;
			this.btnSignalCode.Text = "呼び合いコード取得";
			this.btnSignalCode.UseVisualStyleBackColor = true;
			this.btnSignalCode.Click += new System.EventHandler(this.btnSignalCode_Click);
			// 
			// gridAtt
			// 
			this.gridAtt.AllowUserToAddRows = false;
			this.gridAtt.AllowUserToDeleteRows = false;
			this.gridAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridAtt.AutoGenerateColumns = false;
			this.gridAtt.ColumnHeadersHeight = 32;
			this.gridAtt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridAtt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ClmIsDisplay,
			this.ClmTag,
			this.ClmPrompt,
			this.ClmTextString,
			this.ClmHeight,
			this.ClmTextStyle,
			this.ClmLayer});
			this.gridAtt.DataSource = this.attributeSettingBindingSource;
			this.gridAtt.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gridAtt.Location = new System.Drawing.Point(1, 0);
			this.gridAtt.Margin = new System.Windows.Forms.Padding(5);
			this.gridAtt.Name = "gridAtt";
			this.gridAtt.RowHeadersVisible = false;
			this.gridAtt.RowHeadersWidth = 51;
			this.gridAtt.RowTemplate.Height = 16;
			this.gridAtt.Size = new System.Drawing.Size(503, 788);
			this.gridAtt.TabIndex = 1;
			this.gridAtt.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAtt_CellEnter);
			this.gridAtt.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAtt_CellValueChanged);
			this.gridAtt.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridAtt_DataError);
			// 
			// ClmIsDisplay
			// 
			this.ClmIsDisplay.DataPropertyName = "IsDisplay";
			this.ClmIsDisplay.HeaderText = "表示";
			this.ClmIsDisplay.MinimumWidth = 6;
			this.ClmIsDisplay.Name = "ClmIsDisplay";
			this.ClmIsDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ClmIsDisplay.Width = 80;
			// 
			// ClmTag
			// 
			this.ClmTag.DataPropertyName = "Tag";
			this.ClmTag.HeaderText = "属性";
			this.ClmTag.MinimumWidth = 6;
			this.ClmTag.Name = "ClmTag";
			this.ClmTag.ReadOnly = true;
			this.ClmTag.Visible = false;
			this.ClmTag.Width = 125;
			// 
			// ClmPrompt
			// 
			this.ClmPrompt.DataPropertyName = "Prompt";
			this.ClmPrompt.HeaderText = "属性名";
			this.ClmPrompt.MinimumWidth = 6;
			this.ClmPrompt.Name = "ClmPrompt";
			this.ClmPrompt.ReadOnly = true;
			this.ClmPrompt.Width = 125;
			// 
			// ClmTextString
			// 
			this.ClmTextString.DataPropertyName = "TextString";
			this.ClmTextString.HeaderText = "属性値";
			this.ClmTextString.MinimumWidth = 6;
			this.ClmTextString.Name = "ClmTextString";
			this.ClmTextString.Width = 150;
			// 
			// ClmHeight
			// 
			this.ClmHeight.DataPropertyName = "Height";
			this.ClmHeight.HeaderText = "高さ";
			this.ClmHeight.MinimumWidth = 6;
			this.ClmHeight.Name = "ClmHeight";
			this.ClmHeight.Width = 50;
			// 
			// ClmTextStyle
			// 
			this.ClmTextStyle.DataPropertyName = "TextStyle";
			this.ClmTextStyle.HeaderText = "文字スタイル";
			this.ClmTextStyle.MinimumWidth = 6;
			this.ClmTextStyle.Name = "ClmTextStyle";
			this.ClmTextStyle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ClmTextStyle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ClmTextStyle.Visible = false;
			this.ClmTextStyle.Width = 125;
			// 
			// ClmLayer
			// 
			this.ClmLayer.DataPropertyName = "Layer";
			this.ClmLayer.HeaderText = "画層";
			this.ClmLayer.MinimumWidth = 6;
			this.ClmLayer.Name = "ClmLayer";
			this.ClmLayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ClmLayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ClmLayer.Visible = false;
			this.ClmLayer.Width = 150;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(768, 789);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(126, 51);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// cbTagCountUp
			// 
			this.cbTagCountUp.AutoSize = true;
			this.cbTagCountUp.Checked = true;
			this.cbTagCountUp.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbTagCountUp.Location = new System.Drawing.Point(520, 753);
			this.cbTagCountUp.Margin = new System.Windows.Forms.Padding(5);
			this.cbTagCountUp.Name = "cbTagCountUp";
			this.cbTagCountUp.Size = new System.Drawing.Size(167, 24);
			this.cbTagCountUp.TabIndex = 8;
			this.cbTagCountUp.Text = "器具番号カウントアップ";
			this.cbTagCountUp.UseVisualStyleBackColor = true;
			this.cbTagCountUp.CheckedChanged += new System.EventHandler(this.cbTagCountUp_CheckedChanged);
			// 
			// cbPrimary
			// 
			this.cbPrimary.AutoSize = true;
			this.cbPrimary.Location = new System.Drawing.Point(520, 717);
			this.cbPrimary.Margin = new System.Windows.Forms.Padding(5);
			this.cbPrimary.Name = "cbPrimary";
			this.cbPrimary.Size = new System.Drawing.Size(95, 24);
			this.cbPrimary.TabIndex = 7;
			this.cbPrimary.Text = "プライマリー";
			this.cbPrimary.UseVisualStyleBackColor = true;
			// 
			// gridPinList
			// 
			this.gridPinList.AllowUserToAddRows = false;
			this.gridPinList.AllowUserToDeleteRows = false;
			this.gridPinList.AllowUserToResizeRows = false;
			this.gridPinList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gridPinList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridPinList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ClmGroup,
			this.ClmIndex,
			this.ClmKind,
			this.ClmPinList,
			this.ClmContact,
			this.ClmRealPinList});
			this.gridPinList.Location = new System.Drawing.Point(512, 0);
			this.gridPinList.Margin = new System.Windows.Forms.Padding(5);
			this.gridPinList.Name = "gridPinList";
			this.gridPinList.ReadOnly = true;
			this.gridPinList.RowHeadersVisible = false;
			this.gridPinList.RowHeadersWidth = 51;
			this.gridPinList.RowTemplate.Height = 16;
			this.gridPinList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridPinList.Size = new System.Drawing.Size(382, 513);
			this.gridPinList.TabIndex = 2;
			this.gridPinList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPinList_CellDoubleClick);
			// 
			// ClmGroup
			// 
			dataGridViewCellStyle1.Format = "N0";
			dataGridViewCellStyle1.NullValue = "0";
			this.ClmGroup.DefaultCellStyle = dataGridViewCellStyle1;
			this.ClmGroup.HeaderText = "Group";
			this.ClmGroup.MinimumWidth = 6;
			this.ClmGroup.Name = "ClmGroup";
			this.ClmGroup.ReadOnly = true;
			this.ClmGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ClmGroup.Width = 60;
			// 
			// ClmIndex
			// 
			dataGridViewCellStyle2.Format = "N0";
			dataGridViewCellStyle2.NullValue = "0";
			this.ClmIndex.DefaultCellStyle = dataGridViewCellStyle2;
			this.ClmIndex.HeaderText = "Index";
			this.ClmIndex.MinimumWidth = 6;
			this.ClmIndex.Name = "ClmIndex";
			this.ClmIndex.ReadOnly = true;
			this.ClmIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ClmIndex.Width = 60;
			// 
			// ClmKind
			// 
			this.ClmKind.HeaderText = "種別";
			this.ClmKind.MinimumWidth = 6;
			this.ClmKind.Name = "ClmKind";
			this.ClmKind.ReadOnly = true;
			this.ClmKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ClmKind.Width = 80;
			// 
			// ClmPinList
			// 
			this.ClmPinList.HeaderText = "端子リスト";
			this.ClmPinList.MinimumWidth = 6;
			this.ClmPinList.Name = "ClmPinList";
			this.ClmPinList.ReadOnly = true;
			this.ClmPinList.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ClmPinList.Width = 80;
			// 
			// ClmContact
			// 
			this.ClmContact.HeaderText = "Contact";
			this.ClmContact.MinimumWidth = 6;
			this.ClmContact.Name = "ClmContact";
			this.ClmContact.ReadOnly = true;
			this.ClmContact.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ClmContact.Visible = false;
			this.ClmContact.Width = 125;
			// 
			// ClmRealPinList
			// 
			this.ClmRealPinList.HeaderText = "RealPinList";
			this.ClmRealPinList.MinimumWidth = 6;
			this.ClmRealPinList.Name = "ClmRealPinList";
			this.ClmRealPinList.ReadOnly = true;
			this.ClmRealPinList.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ClmRealPinList.Visible = false;
			this.ClmRealPinList.Width = 125;
			// 
			// btnTag
			// 
			this.btnTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTag.Enabled = false;
			this.btnTag.Location = new System.Drawing.Point(768, 523);
			this.btnTag.Margin = new System.Windows.Forms.Padding(5);
			this.btnTag.Name = "btnTag";
			this.btnTag.Size = new System.Drawing.Size(126, 77);
			this.btnTag.TabIndex = 5;
			this.btnTag.Text = "器具番号取得";
			this.btnTag.UseVisualStyleBackColor = true;
			this.btnTag.Visible = false;
			this.btnTag.Click += new System.EventHandler(this.btnSignalCode_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(535, 193);
			this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(336, 128);
			this.label1.TabIndex = 13;
			this.label1.Text = "エラーメッセージ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Visible = false;
			// 
			// btnOptions
			// 
			this.btnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOptions.Enabled = false;
			this.btnOptions.Location = new System.Drawing.Point(768, 731);
			this.btnOptions.Margin = new System.Windows.Forms.Padding(5);
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Size = new System.Drawing.Size(126, 51);
			this.btnOptions.TabIndex = 9;
			this.btnOptions.Text = "付属品設定";
			this.btnOptions.UseVisualStyleBackColor = true;
			this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
			// 
			// chkAllAtt
			// 
			this.chkAllAtt.AutoSize = true;
			this.chkAllAtt.Location = new System.Drawing.Point(7, 5);
			this.chkAllAtt.Margin = new System.Windows.Forms.Padding(5);
			this.chkAllAtt.Name = "chkAllAtt";
			this.chkAllAtt.Size = new System.Drawing.Size(61, 24);
			this.chkAllAtt.TabIndex = 0;
			this.chkAllAtt.Text = "表示";
			this.chkAllAtt.UseVisualStyleBackColor = true;
			this.chkAllAtt.CheckedChanged += new System.EventHandler(this.chkAllAtt_CheckedChanged);
			// 
			// buttonSortAttribute
			// 
			this.buttonSortAttribute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSortAttribute.Location = new System.Drawing.Point(1, 799);
			this.buttonSortAttribute.Margin = new System.Windows.Forms.Padding(5);
			this.buttonSortAttribute.Name = "buttonSortAttribute";
			this.buttonSortAttribute.Size = new System.Drawing.Size(126, 51);
			this.buttonSortAttribute.TabIndex = 13;
			this.buttonSortAttribute.Text = "並び替え";
			this.buttonSortAttribute.UseVisualStyleBackColor = true;
			this.buttonSortAttribute.Click += new System.EventHandler(this.buttonSortAttribute_Click);
			// 
			// btnTagReferProject
			// 
			this.btnTagReferProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTagReferProject.Location = new System.Drawing.Point(769, 523);
			this.btnTagReferProject.Margin = new System.Windows.Forms.Padding(5);
			this.btnTagReferProject.Name = "btnTagReferProject";
			this.btnTagReferProject.Size = new System.Drawing.Size(126, 77);
			this.btnTagReferProject.TabIndex = 5;
			this.btnTagReferProject.Text = "器具番号\r\nプロジェクト参照";
			this.btnTagReferProject.UseVisualStyleBackColor = true;
			this.btnTagReferProject.Click += new System.EventHandler(this.btnTagReferProject_Click);
			// 
			// btnTagReferSymbol
			// 
			this.btnTagReferSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTagReferSymbol.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.btnTagReferSymbol.Location = new System.Drawing.Point(769, 611);
			this.btnTagReferSymbol.Margin = new System.Windows.Forms.Padding(5);
			this.btnTagReferSymbol.Name = "btnTagReferSymbol";
			this.btnTagReferSymbol.Size = new System.Drawing.Size(126, 77);
			this.btnTagReferSymbol.TabIndex = 6;
			this.btnTagReferSymbol.Text = "器具番号\r\nシンボル参照";
			this.btnTagReferSymbol.UseVisualStyleBackColor = true;
			this.btnTagReferSymbol.Click += new System.EventHandler(this.btnTagReferSymbol_Click);
			// 
			// FormEditPageSymbol
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(913, 855);
			this.Controls.Add(this.btnTagReferSymbol);
			this.Controls.Add(this.btnTagReferProject);
			this.Controls.Add(this.buttonSortAttribute);
			this.Controls.Add(this.chkAllAtt);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.gridPinList);
			this.Controls.Add(this.cbPrimary);
			this.Controls.Add(this.cbTagCountUp);
			this.Controls.Add(this.gridAtt);
			this.Controls.Add(this.btnTag);
			this.Controls.Add(this.btnSignalCode);
			this.Controls.Add(this.btnCatalog);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.btnOptions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.Name = "FormEditPageSymbol";
			this.Text = "属性編集";
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.attributeSettingBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAtt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPinList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Container disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnContinue;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button btnCatalog;
		private System.Windows.Forms.Button btnSignalCode;
		private System.Windows.Forms.BindingSource attributeSettingBindingSource;
		private System.Windows.Forms.DataGridView gridAtt;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox cbTagCountUp;
		private System.Windows.Forms.CheckBox cbPrimary;
		private System.Windows.Forms.DataGridView gridPinList;
		private System.Windows.Forms.Button btnTag;
		/// <summary>
		/// Shows PinListParser errors in place of the pin list.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOptions;
		private System.Windows.Forms.CheckBox chkAllAtt;
		private System.Windows.Forms.Button buttonSortAttribute;
		private System.Windows.Forms.Button btnTagReferProject;
		private System.Windows.Forms.Button btnTagReferSymbol;
		/// <summary>
		/// Column 0, paired with chkAllAtt in ColumnsMap.
		/// </summary>
		private System.Windows.Forms.DataGridViewCheckBoxColumn ClmIsDisplay;
		/// <summary>
		/// Hidden, but every handler looks up a row's attribute tag through this column's Name.
		/// </summary>
		private System.Windows.Forms.DataGridViewCheckBoxColumn ClmTag;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmPrompt;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmTextString;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmHeight;
		private System.Windows.Forms.DataGridViewComboBoxColumn ClmTextStyle;
		private System.Windows.Forms.DataGridViewComboBoxColumn ClmLayer;
		/// <summary>
		/// Group and Index show null as "0" with N0 formatting; the double-click copies them into
		/// GROUPNO and INDEX.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmGroup;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmIndex;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmKind;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmPinList;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmContact;
		/// <summary>
		/// Hidden comma-separated pins that the double-click splits to fill the TERMINAL rows.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn ClmRealPinList;
	}
}
