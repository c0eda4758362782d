/*
 * Keeps a list of registered pattern boxes, each paired with a long ID, and saves it to the SQLite
 * table SPEC_HOLDER as one JSON text row per box. LoadDb fills the list from that table; if the
 * table has no ID column, it numbers the rows from 0 and calls SaveDb, which rebuilds the table
 * with ID and DATA columns. SaveDb clears the table and rewrites every row within one database
 * transaction. Add(Document, ...) collects the attribute values of the member block references in
 * a drawing and stores them as a named property of an existing box. Static helpers remove
 * pattern-box markings from drawing groups whose box is no longer registered, and check pattern
 * drawing files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;

using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.Command.Cable;

using Newtonsoft.Json;

namespace EVNETO.Command.PatternBox
{
	/// <summary>
	/// パターン登録データ登録
	/// </summary>
	public class SpecHolderManager
	{
		/// <summary>
		/// Table and column names shared by LoadDb and SaveDb; FLD_PATTERN_BOX is read only from
		/// the older layout, where the pattern name was the row key.
		/// </summary>
		public readonly static string TBL_SPEC_HOLDER = "SPEC_HOLDER";
		public readonly static string FLD_PATTERN_BOX = "PATTERN_BOX";
		public readonly static string FLD_ID = "ID";
		public readonly static string FLD_DATA = "DATA";

		public SpecHolderManager()
		{
			this.SpecHolderMarkManager = new SpecHolderMarkManager();
			PatternBoxes = new List<KeyValuePair<long, PatternBox>>();
		}

		// システムデータベースマークマネージャ
		public SpecHolderMarkManager SpecHolderMarkManager { get; }

		/// <summary>
		/// Ordered (ID, box) pairs; the list does not force IDs or names to be unique, and every
		/// lookup below returns the first match found by a linear scan.
		/// </summary>
		public List<KeyValuePair<long, PatternBox>> PatternBoxes { get; } = new List<KeyValuePair<long, PatternBox>>();

		// パターン名からインスタンスを参照します。
		public PatternBox this[string strPatternBox]
		{
			// Exact, case-sensitive comparison of names; returns null when no box has that name.
			get
			{
				foreach (var box in PatternBoxes)
				{
					if (box.Value.PatternBoxName == strPatternBox)
					{
						return box.Value;
					}
				}
				return null;
			}
		}

		public PatternBox this[long id]
		{
			get
			{
				foreach (var box in PatternBoxes)
				{
					if (box.Key == id)
					{
						return box.Value;
					}
				}
				return null;
			}
		}

		//パターングループにあるパターン登録IDを返します
		public long GetPatternBoxId(string patternBoxName)
		{
			// Returns -1 when the name is absent; IsValidPatternFile treats any negative result as
			// "not registered".
			foreach (var box in PatternBoxes)
			{
				if (box.Value.PatternBoxName == patternBoxName)
				{
					return box.Key;
				}
			}
			return -1;
		}

		// パターン登録IDの配列取得
		public List<long> Keys
		{
			// Builds a new list on every call, so each Contains(long) call scans all boxes.
			get
			{
				List<long> keys = new List<long>();
				foreach (KeyValuePair<long, PatternBox> box in PatternBoxes)
				{
					keys.Add(box.Key);
				}
				return keys;
			}
		}

		// パターン登録IDが含まれているか調べる
		public bool Contains(long id)
		{
			return this.Keys.Contains(id);
		}

		// パターン登録
		public void Add(string patternBoxName, PatternBox patternBox)
		{
			// The new ID is one more than the key of the last pair in the list, not the largest
			// key: keys 0,1,5 give 6, keys 3,1 give 2, and an empty list gives 0. A duplicate name
			// returns early, and the passed box is then neither renamed nor stored.
			long id = -1;
			foreach (KeyValuePair<long, PatternBox> box in PatternBoxes)
            {
				if (box.Value.PatternBoxName == patternBoxName)
				{
					return;
				}
				id = box.Key;
			}
			// The passed object itself is renamed and stored, not a copy, so the caller keeps a
			// live reference to it.
			patternBox.PatternBoxName = patternBoxName;
			PatternBoxes.Add(new KeyValuePair<long, PatternBox>(id+1, patternBox));
		}

		// システムデータベース読込
		public void LoadDb()
		{
			// A missing file is logged and leaves PatternBoxes unchanged, because the list is
			// cleared only after this check.
			string strDBPath = GetSpecHolderSQ3();
			if (!File.Exists(strDBPath))
			{
				SystemManager.Instance.LOGGER.Error("SpecHolderのデータベースが無い : " + strDBPath);
				return;
			}

			try
			{
				// Cleared before reading, so an exception rethrown from below leaves the list
				// empty.
				this.PatternBoxes.Clear();

				using (DBConnection sqlCon = new DBConnection(strDBPath, true))
				{
					string ssCommand = $"SELECT * FROM {TBL_SPEC_HOLDER}";

					DataTable schema = sqlCon.Execute(ssCommand);

					bool convertFlag = false;
					List<KeyValuePair<long, PatternBox>> list = new List<KeyValuePair<long, PatternBox>>();

					if (schema != null)
					{
						// 旧データベースのパターン登録リストはパターン名をキーにしているため、
						// 新データベースに合わせてIDを振り直す。
						convertFlag = !schema.Columns.Contains(FLD_ID);
						if (convertFlag)
						{
							// Old rows are numbered in row order, so three old rows become IDs 0,
							// 1 and 2.
							long id = 0;
							foreach (DataRow row in schema.AsEnumerable())
							{
								string patternBoxName = row.GetString(FLD_PATTERN_BOX);
								string data = row.GetString(FLD_DATA);
								PatternBox patternBox = JsonConvert.DeserializeObject<PatternBox>(data);
								// Only the old layout takes the name from its own column; new rows
								// rely on the name serialized inside the JSON.
								patternBox.PatternBoxName = patternBoxName;
								list.Add(new KeyValuePair<long, PatternBox>(id++, patternBox));
							}
						}
						else
						{
							foreach (DataRow row in schema.AsEnumerable())
							{
								long id = row.GetLong(FLD_ID);
								string data = row.GetString(FLD_DATA);
								PatternBox patternBox = JsonConvert.DeserializeObject<PatternBox>(data);

								list.Add(new KeyValuePair<long, PatternBox>(id, patternBox));
							}
						}
					}
					// Rows are added only after all of them have been deserialized, so a bad row
					// adds nothing.
					this.PatternBoxes.AddRange(list);

					// After a conversion the table is rewritten in the new layout, so the next
					// load takes the ID branch.
					if (convertFlag)
					{
						SaveDb();
					}
				}
			}
			catch
			{
				SystemManager.Instance.LOGGER.Error("SpecHolderMarkManager/LoadDbエラー");
				throw;
			}
		}

		// システムデータベース書込
		public bool SaveDb()
		{
			// True only after the commit; any failure is logged and rethrown rather than returned
			// as false.
			bool result = false;

			DBConnection sqlCon = new DBConnection(GetSpecHolderSQ3(), true);
			if (sqlCon == null)
			{
				return result;
			}

			try
			{
				bool convertFlag = false;

				string ssCommand = $"SELECT * FROM {TBL_SPEC_HOLDER}";
				// The table is read again here so that SaveDb can also convert an old-layout table
				// on its own.
				DataTable schema = sqlCon.Execute(ssCommand);
				if (schema != null)
				{
					// 旧データベースから新データベースへの変換のため
					// テーブルレイアウトが変更されたら、テーブルを作成し直す。
					convertFlag = !schema.Columns.Contains(FLD_ID);
				}

				// The clearing step and all inserts run inside one transaction, which
				// CommitTransaction completes as a unit.
				sqlCon.BeginTransaction();
				using (SQLiteCommand cmdSetter = sqlCon.Connection.CreateCommand())
				{
					if (convertFlag)
					{
						cmdSetter.CommandText = $"DROP TABLE {TBL_SPEC_HOLDER}" + ";";
						cmdSetter.ExecuteScalar();

						// ID is the primary key, so two pairs sharing a key would make an insert
						// fail, and that exception propagates.
						cmdSetter.CommandText = $"CREATE TABLE {TBL_SPEC_HOLDER} ({FLD_ID} LONG NOT NULL, {FLD_DATA} TEXT NOT NULL, PRIMARY KEY ({FLD_ID}))" + ";";
						cmdSetter.ExecuteScalar();
					}
					else
					{
						cmdSetter.CommandText = $"DELETE FROM {TBL_SPEC_HOLDER}" + ";";
						cmdSetter.ExecuteScalar();
					}
				}

				foreach (var pair in this.PatternBoxes)
				{
					long id = pair.Key;
					string jsonData = JsonConvert.SerializeObject(pair.Value);

					using (SQLiteCommand cmdSetter = sqlCon.Connection.CreateCommand())
					{
						string headerSql1 = $"INSERT INTO {TBL_SPEC_HOLDER} ";
						string headerSql2 = $"({FLD_ID}, {FLD_DATA}) ";
						// The long ID is written into the SQL text as a number, while the JSON
						// goes in through the @data parameter.
						string body = $"VALUES ({id}, @data)";

						cmdSetter.CommandText = headerSql1 + headerSql2 + body + ";";
						cmdSetter.Parameters.AddWithValue("@data", jsonData);
						cmdSetter.ExecuteScalar();
					}
				}

				sqlCon.CommitTransaction();

				result = true;
			}
			catch
			{
				SystemManager.Instance.LOGGER.Error("SpecHolderMarkManager/SaveDbエラー");
				throw;
			}
			finally
			{
				// Runs after both success and failure, so the connection is always disposed.
				sqlCon.Dispose();
			}

			return result;
		}

		public string GetSpecHolderSQ3()
		{
			return SystemManager.Instance.SpecDBPath;
		}


		// パターン登録
		public void Add(Document acDoc, string strPatternBox, string strPropertyName, List<ObjectId> objIds)
		{
			// Does nothing silently when no box has this name.
			if (this[strPatternBox] == null)
			{
				return;
			}

			long patternBoxId = GetPatternBoxId(strPatternBox);

			PropertyName propertyName = new PropertyName();

			using (Transaction tr = acDoc.TransactionManager.StartTransaction())
			{
				foreach (ObjectId id in objIds)
				{
					var blkRef = tr.GetObject(id, OpenMode.ForRead) as BlockReference;
					if (blkRef == null)
					{
						continue;
					}

					// メンバであるか調べる
					int patternSymbolId = GetPatternBoxMember(blkRef);
					if (patternSymbolId >= 0)
					{
						// Wire-number xdata with at least two values gives "線番" followed by the
						// second value (12 gives "線番12"); otherwise cable xdata gives the cable
						// name; otherwise the generic symbol name stays.
						string displayName = PatternSymbol.InitialDisplayName.Symbol;
						ResultBuffer resultBuffer = XDataUtility.GetXData(blkRef, typeof(WireNoSymbol).Name);
						if (resultBuffer != null)
						{
							TypedValue[] typedValues = resultBuffer.AsArray();
							if (typedValues.Count() >= 2)
							{
								displayName = "線番" + typedValues[1].Value.ToString();
							}
						}
						else
						{
							resultBuffer = XDataUtility.GetXData(blkRef, typeof(CableSymbol).Name);
							if (resultBuffer != null)
							{
								displayName = PatternSymbol.InitialDisplayName.Cable;
							}
						}

						// The constructor sets the name directly, so the checks in the DisplayName
						// setter do not apply here.
						PatternSymbol patternSymbol = new PatternSymbol(displayName);
						foreach (AttributeField attrField in GetAllAttributeField(tr, blkRef))
						{
							patternSymbol.Add(attrField);
						}

						// PropertyName ignores repeated symbol IDs, so the first block reference
						// with a given ID is the one kept.
						propertyName.Add(patternSymbolId, patternSymbol);
					}
				}
			}

			// PatternBox.Add stores a deep copy and does nothing if the property name already
			// exists, so registering the same name again keeps the old data.
			this[patternBoxId].Add(strPropertyName, propertyName);
		}

		// ブロック参照の全属性フィールドを取得
		public List<AttributeField> GetAllAttributeField(Transaction tr, BlockReference blkRef)
		{
			List<AttributeField> attributeFields = new List<AttributeField>();
			// Keyed by tag; Dictionary.Add throws if the block definition holds two attribute
			// definitions with the same tag.
			Dictionary<string, AttributeField> tagToField = new Dictionary<string, AttributeField>();

			// ブロック定義から属性定義を得る
			using (BlockTableRecord blkTableRecord = tr.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord)
			{
				if (blkTableRecord != null)
				{
					foreach (ObjectId attId in blkTableRecord)
					{
						AttributeDefinition attDef = tr.GetObject(attId, OpenMode.ForRead) as AttributeDefinition;
						if (attDef == null)
						{
							continue;
						}

						AttributeField attributeField = new AttributeField(attDef);
						tagToField.Add(attributeField.Tag, new AttributeField(attDef));
					}
				}
			}
			// ブロック参照から属性参照を取得し
			foreach (ObjectId attrId in blkRef.AttributeCollection)
			{
				AttributeReference attRef = tr.GetObject(attrId, OpenMode.ForRead) as AttributeReference;
				// Only tags that also exist in the definition receive the visibility and text of
				// the reference; definitions without a matching reference keep the values built
				// from the definition.
				if (tagToField.ContainsKey(attRef.Tag))
				{
					AttributeField field = tagToField[attRef.Tag];
					field.IsDisplay = !attRef.Invisible;
					field.TextString = attRef.TextString;
				}
			}

			// List 化
			foreach (AttributeField field in tagToField.Values)
            {
				// Copies are returned, in the dictionary's enumeration order.
				attributeFields.Add(new AttributeField(field));
			}

			return attributeFields;
		}

		// パターン登録メンバの取得
		public static int GetPatternBoxMember(DBObject dbObj)
		{
			// -1 means "not a member" for a null object, for missing xdata, and as the fallback
			// value of GetXDataValue.
			int patternSymbolId = -1;
			if (dbObj == null)
			{
				return patternSymbolId;
			}

			ResultBuffer resultBuffer = XDataUtility.GetXData(dbObj, SpecHolderMarkManager.APP_PATTERNBOX_MEMBER);
			if (resultBuffer == null)
			{
				return patternSymbolId;
			}

			// Index 0 of an xdata buffer is the registered application name, so the member ID is
			// the value that follows it.
			return XDataUtility.GetXDataValue(resultBuffer.AsArray()[1], patternSymbolId);
		}

		/// <summary>
		/// Walks every group in the drawing: name-keyed pattern-box xdata is rewritten with
		/// CreateGroupXData, and groups whose box is not registered are dismantled. Changes are
		/// committed once at the end.
		/// </summary>
		public static void CoordinatePatternBox(Document acDoc)
		{
			using (Transaction tr = acDoc.TransactionManager.StartTransaction())
			{
				var groupDic = tr.GetObject(acDoc.Database.GroupDictionaryId, OpenMode.ForRead) as DBDictionary;
				foreach (DBDictionaryEntry dbEntry in groupDic)
				{
					Group group = (Group)tr.GetObject(dbEntry.Value, OpenMode.ForWrite, false, true);
					if (XDataUtility.HasXData(group, SpecHolderMarkManager.APP_PATTERNBOX))
					{
						ResultBuffer resultBuffer = XDataUtility.GetXData(group, SpecHolderMarkManager.APP_PATTERNBOX);
						bool hasPatternBox = false;

						// XDataを書き換える
						if (resultBuffer.AsArray()[1].TypeCode == (short)DxfCode.ExtendedDataAsciiString)
						{
							string platternBoxName = XDataUtility.GetXDataValue(resultBuffer.AsArray()[1], "");
							hasPatternBox = ExtendApplication.SpecHolderManager[platternBoxName] != null;
							if (!group.IsWriteEnabled)
							{
								group.UpgradeOpen(); // Writeモードに変更
							}
							ResultBuffer rbuffer = CmdPatternBox.CreateGroupXData(platternBoxName);
							XDataUtility.SetXData(group, rbuffer);
						}
						else
						{
							// Any other value is read as a number and looked up as a pattern box
							// ID.
							hasPatternBox = ExtendApplication.SpecHolderManager[(long)XDataUtility.GetXDataValue(resultBuffer.AsArray()[1], 0)] != null;
						}

						// For an unregistered box, base points and frames are erased, and the
						// member and key-symbol marks are removed from the other entities, which
						// stay in the drawing.
						if (hasPatternBox == false)
						{
							ObjectId[] ids = group.GetAllEntityIds();
							foreach (ObjectId id in ids)
							{
								DBObject dbObject = tr.GetObject(id, OpenMode.ForWrite, false, true);
								if (XDataUtility.HasXData(dbObject, SpecHolderMarkManager.APP_BASEPOINT))
								{
									dbObject.Erase();
								}
								else if (XDataUtility.HasXData(dbObject, SpecHolderMarkManager.APP_PATTERNBOX_FRAME))
								{
									dbObject.Erase();
								}
								else
								{
									XDataUtility.RemoveXData(dbObject, SpecHolderMarkManager.APP_PATTERNBOX_MEMBER);
									XDataUtility.RemoveXData(dbObject, SpecHolderMarkManager.APP_KEYSYMBOL);
								}
							}
						}
					}
				}

				tr.Commit();
			}
		}

		/// <summary>
		/// True only if a file existed and was deleted; a missing file gives false.
		/// </summary>
		public static bool DeletePatternFile(string patternName)
		{
			string patternPath = CmdPatternBox.GetPatternFile(patternName);
			if (File.Exists(patternPath))
			{
				File.Delete(patternPath);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Accepts a bare pattern name, which is resolved through GetPatternFile, or a path with an
		/// extension; a result with no directory part is placed in the pattern directory. Any
		/// exception is logged and gives false.
		/// </summary>
		internal static bool IsValidPatternFile(string pattern)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(pattern))
				{
					return false;
				}

				string fullPath = Path.HasExtension(pattern)
						   ? pattern.Trim()
						   : CmdPatternBox.GetPatternFile(pattern);

				if (string.IsNullOrEmpty(Path.GetDirectoryName(fullPath)))
				{
					fullPath = Path.Combine(CmdPatternBox.GetPatternDirectory(), fullPath);
				}

				if (!File.Exists(fullPath))
				{
					return false;
				}

				// The registry lookup uses the argument's file name without its extension, so
				// "ABC.dwg" and "ABC" both look up "ABC".
				string patternName = Path.GetFileNameWithoutExtension(pattern);
				if (ExtendApplication.SpecHolderManager.GetPatternBoxId(patternName) < 0)
				{
					return false;
				}

				using (Database dwgDb = new Database(false, true))
				{
					dwgDb.ReadDwgFile(fullPath, FileShare.Read, true, "");
					return IsValidPatternDatabase(dwgDb);
				}
			}
			catch (Exception ex)
			{
				SystemManager.Instance.LOGGER.Error(ex);
			}

			return false;
		}

		/// <summary>
		/// True as soon as model space holds a non-erased point with base-point xdata that is not
		/// attached to any group carrying pattern-box xdata. Points inside such groups are skipped,
		/// so a drawing whose base points all belong to pattern-box groups gives false, and one
		/// free base point gives true.
		/// </summary>
		internal static bool IsValidPatternDatabase(Database dwgDb)
		{
			using (var tr = dwgDb.TransactionManager.StartTransaction())
			{
				using (var bt = tr.GetObject(dwgDb.BlockTableId, OpenMode.ForRead) as BlockTable)
				{
					if (bt == null)
					{
						return false;
					}
					using (var msBtr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord)
					{
						if (msBtr == null)
						{
							return false;
						}
						foreach (ObjectId objId in msBtr)
						{
							if (objId.IsValid && !objId.IsErased && objId.ObjectClass.IsDerivedFrom(RXClass.GetClass(typeof(DBPoint))))
							{
								using (DBPoint dbPoint = tr.GetObject(objId, OpenMode.ForRead, false, true) as DBPoint)
								{
									if (dbPoint.GetXDataForApplication(SpecHolderMarkManager.APP_BASEPOINT) == null)
									{
										continue;
									}
									// The point's persistent reactors are scanned for groups, to
									// find the groups the point belongs to.
									var ids = dbPoint.GetPersistentReactorIds();
									if (ids != null)
									{
										bool hasPatternBox = false;
										var groupClass = RXClass.GetClass(typeof(Group));
										foreach (ObjectId id in ids)
										{
											if (id.IsValid && !id.IsErased && id.ObjectClass.IsDerivedFrom(groupClass))
											{
												using (Group group = tr.GetObject(id, OpenMode.ForRead, false, true) as Group)
												{
													if (group.GetXDataForApplication(SpecHolderMarkManager.APP_PATTERNBOX) != null)
													{
														hasPatternBox = true;
														break;
													}
												}
											}
										}
										if (hasPatternBox)
										{
											continue;
										}
									}
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}
	}

	/// <summary>
	/// 登録パターン
	/// </summary>
	public class PatternBox
	{
		// 登録パターン名
		public string PatternBoxName { get; set; }
		// 登録パターンのプロパティ
		public List<KeyValuePair<string, PropertyName>> PropertyNames { get; set; }

		public PatternBox()
		{
			PropertyNames = new List<KeyValuePair<string, PropertyName>>();
		}

		// プロパティ名からPropertyName情報を返します。
		public PropertyName this[string strPropertyName]
		{
			get
			{
				foreach (var name in PropertyNames)
				{
					if (name.Key == strPropertyName)
					{
						return name.Value;
					}
				}
				return null;
			}
		}

		// プロパティ名の配列を返します。
		public List<string> Keys
		{
			get
			{
				List<string> keys = new List<string>();
				foreach (KeyValuePair<string, PropertyName> name in PropertyNames)
				{
					keys.Add(name.Key);
				}
				return keys;
			}
		}

		// 指定したプロパティ名が含まれているか調べる
		public bool Contains(string strPropertyName)
		{
			return this.Keys.Contains(strPropertyName);
		}

		// プロパティ追加
		public void Add(string strPropertyName, PropertyName propertyName)
		{
			// Copies every symbol and its attribute fields, so later edits to the source
			// PropertyName do not reach the stored copy; an existing property name is left
			// unchanged.
			if (Contains(strPropertyName) == false)
			{
				var cloned = new PropertyName();
				foreach(var pattern in propertyName.PatternSymbols)
                {
					var clonedPatternSymbol = new PatternSymbol(pattern.Value.DisplayName);
					foreach(var attr in pattern.Value.AttributeFields)
                    {
						clonedPatternSymbol.AttributeFields.Add(new AttributeField(attr));
                    }
					cloned.Add(pattern.Key, clonedPatternSymbol);
				}

				PropertyNames.Add(new KeyValuePair<string, PropertyName>(strPropertyName, cloned));
			}
		}

		// プロパティ削除
		public void Remove(string strPropertyName)
		{
			// Removes every entry with that name and assigns a new list, so code holding the old
			// PropertyNames list still sees the removed entries.
			List<KeyValuePair<string, PropertyName>> names = new List<KeyValuePair<string, PropertyName>>();
			foreach (KeyValuePair<string, PropertyName> name in PropertyNames)
			{
				if (name.Key != strPropertyName)
				{
					names.Add(name);
				}
			}
			PropertyNames = names;
		}
	}

	/// <summary>
	/// Maps the symbol IDs read from member xdata to their symbols, as an ordered list of pairs.
	/// </summary>
	public class PropertyName
	{
		public List<KeyValuePair<int, PatternSymbol>> PatternSymbols { get; set; }

		public PropertyName()
		{
			PatternSymbols = new List<KeyValuePair<int, PatternSymbol>>();
		}

		public PatternSymbol this[int patternSymbolId]
		{
			get
			{
				foreach (var patternSymbol in PatternSymbols)
				{
					if (patternSymbol.Key == patternSymbolId)
					{
						return patternSymbol.Value;
					}
				}
				return null;
			}
		}

		public List<int> Keys
		{
			get
			{
				List<int> keys = new List<int>();
				foreach (KeyValuePair<int, PatternSymbol> box in PatternSymbols)
				{
					keys.Add(box.Key);
				}
				return keys;
			}
		}

		public bool Contains(int patternSymbolId)
		{
			return this.Keys.Contains(patternSymbolId);
		}

		// パターンシンボル追加
		public void Add(int patternSymbolId, PatternSymbol patternSymbol)
		{
			// A repeated symbol ID is ignored, so the first symbol stored for an ID is kept.
			if (Contains(patternSymbolId) == false)
			{
				PatternSymbols.Add(new KeyValuePair<int, PatternSymbol>(patternSymbolId, patternSymbol));
			}
		}
	}

	/// <summary>
	/// The display name and attribute fields of one member block of a pattern.
	/// </summary>
	public class PatternSymbol
	{
		public class InitialDisplayName
        {
			public const string Symbol = "シンボル";
			public const string Senban = "線番";
			public const string Cable = "ケーブル";
		};


		private string _dispName = string.Empty;

		//表示名
		public string DisplayName
		{
			get { return _dispName; }
			// A null value is ignored. The generic symbol name is refused for a symbol that has a
			// SENBAN or CABLELENGTH attribute, the wire-number name needs SENBAN, and the cable
			// name needs CABLELENGTH. Any other text is accepted.
			set
			{
				if (value == null)
				{
					return;
				}

				if (value == InitialDisplayName.Symbol)
				{
					if (IsCable() || IsSenban())
					{
						return;
					}
				}
				else if (value == InitialDisplayName.Senban)
				{
					if (!IsSenban())
					{
						return;
					}
				}
				else if (value == InitialDisplayName.Cable)
				{
					if (!IsCable())
					{
						return;
					}
				}
				_dispName = value;
			}
		}

		// 属性フィールド
		public List<AttributeField> AttributeFields { get; set; }

		public PatternSymbol(string displayName)
		{
			AttributeFields = new List<AttributeField>();
			// Assigned to the field directly, because AttributeFields is still empty at this point
			// and the setter would refuse the wire-number and cable names.
			_dispName = displayName;
		}

		// パターンシンボル追加
		public void Add(AttributeField attrField)
		{
			this.AttributeFields.Add(attrField);
		}

		public bool HasAttribute(string attrTag)
		{
			// Tags are compared without regard to case, so "senban" also matches.
			return this.AttributeFields.Any(att => string.Compare(att.Tag, attrTag, true) == 0);
		}

		// ケーブル判定プロパティ
		public bool IsCable()
		{
			return HasAttribute("CABLELENGTH");
		}

		// 線番判定プロパティ
		public bool IsSenban()
		{
			return HasAttribute("SENBAN");
		}
	}

	/// <summary>
	/// Per-document state: a click flag, a hit range, and points with a long value keyed by object
	/// ID.
	/// </summary>
	public class SpecHolderMark
	{
		public Document Document { get; set; }
		public bool Clicked { get; set; }
		public Dictionary<ObjectId, KeyValuePair<long, Point3d>> Positions { get; set; }
		public Extents3d HitRange { get; set; }

		/// <summary>
		/// The parameterless form leaves Document null, while both constructors create an empty
		/// Positions dictionary and a default HitRange.
		/// </summary>
		public SpecHolderMark()
		{
			this.Document = null;
			this.Clicked = false;
			this.Positions = new Dictionary<ObjectId, KeyValuePair<long, Point3d>>();
			this.HitRange = new Extents3d();
		}

		public SpecHolderMark(Document document, bool clicked = false)
		{
			this.Document = document;
			this.Clicked = clicked;
			this.Positions = new Dictionary<ObjectId, KeyValuePair<long, Point3d>>();
			this.HitRange = new Extents3d();
		}
	}
}
