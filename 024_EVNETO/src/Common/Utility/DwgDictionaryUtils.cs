/*
 * Keeps per-drawing settings as Xrecords inside named dictionaries that hang off the drawing's
 * named objects dictionary, and applies a page scale to the current layout's plot settings. The
 * page-symbol, zuwaku, report-form and setten-form stores first stamp a format version through
 * SaveFileInfoDictionary. They then pass a ResultBuffer-filling delegate to SaveDictionary, which
 * finds or creates the named dictionary and sets a new Xrecord under a title key. Their loaders
 * read that version back through LoadFileInfoDictionary, choose a reader delegate by version, and
 * let LoadDictionary run it on the stored Xrecord. Writers and readers agree only by value
 * position, so a writer's order and its reader's indices must change together.
 */
using EVNETO.ProjectObject;
using EVNETO.Common.EVNETOApp;
using EVNETO.PageObject;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace EVNETO.Common.Utility
{
    /// <summary>
    /// Holds only static members and string keys; the private constructor below blocks instances,
    /// so every caller goes through the static methods and shares these dictionary names and
    /// Xrecord titles.
    /// </summary>
    internal class DwgDictionaryUtils
    {
        // セットバック図枠情報を格納するDictionaryの名称
        public const string DictionaryNameZuwakuInfo = "ELE_ZUWAKU_DRAWING";
        // 報告書雛形情報を格納するDictionaryの名称
        public const string DictionaryNameReportForm = "ELE_REPORTFORM";
        // 設定願雛形情報を格納するDictionaryの名称
        public const string DictionaryNameSettenForm = "ELE_SETTENFORM";
        // ファイル情報を格納するDictionaryの名称
        public const string DictionaryNameFileInfo = "ELE_FILE_INFO";
        // 部品Dic
        public static readonly string DictionaryNameEleInfo = "ELE_INFO";
        // 部品図記号Dic
        public static readonly string DictionaryNameEleSymbolDef = "ELE_SYMBOL_DEF";
        // バージョン情報を格納するDictionaryの項目名
        public const string DictionaryNameVersion = "VERSION";
        // 縮尺情報を格納するDictionaryの名称
        public const string DictionaryDeawingScaleInfo = "EVNETO_DRAWING";
        // 縮尺情報を格納するDictionaryの項目名
        public const string DictionaryDeawingScale = "DRAWING_SCALE";

        private DwgDictionaryUtils()
        {
        }

        /// <summary>
        /// 機器符号配置図の登録。
        /// </summary>
        /// <param name="tran">処理中のトランザクション</param>
        /// <param name="db">Database</param>
        /// <param name="scale"></param>
        /// <param name="category">分類</param>
        /// <returns></returns>
        public static bool RegisterAsDeviceSymbol(Transaction tran, Database db, int scaleDenominator, int scaleNumerator, string category = "")
        {
            // Every Register* method builds a PageSymbolXDataIO this way and differs only in which
            // setters it calls. The string given to the constructor here is not what
            // SavePageSymbolDictionary records as the file version (2015060501).
            // LoadPageSymbolDictionary later constructs the object from the recorded version
            // instead.
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(typeof(DeviceSymbol)); // 図記号
            data.SetSymbolGroupType(SymbolGroupType.Device); // 機器symbol
            data.SetCategory(category);
            data.SetScaleDenominator(scaleDenominator);
            data.SetScaleNumerator(scaleNumerator);
            // All Register* methods end in SavePageSymbolDictionary and write the same ELE_INFO /
            // ELE_SYMBOL_DEF title, so a later registration sets a new Xrecord at the title an
            // earlier one used.
            return SavePageSymbolDictionary(tran, db, data);
        }

        /// <summary>
        /// 普通回路表図記号の登録。
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="isPrimary"></param>
        /// <returns></returns>
        public static bool RegisterAsOrdinaryCircuitSymbol(Transaction tran, Database db, bool isPrimary)
        {
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(typeof(CircuitSymbol)); // 図記号
            // isPrimary chooses both the group and the parent flag together: true gives Primary
            // with parent set, and false gives Secondary with parent cleared.
            data.SetSymbolGroupType(isPrimary ? SymbolGroupType.Primary : SymbolGroupType.Secondary); // Symbolグループ種別
            data.SetParent(isPrimary);
            data.SetTableHandle("");
            data.SetCategory("");
            return SavePageSymbolDictionary(tran, db, data);
        }

        /// <summary>
        /// コイル回路の図記号配置図の登録。
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool RegisterAsCoilCircuitSymbol(Transaction tran, Database db)
        {
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(typeof(CircuitSymbol)); // 図記号
            data.SetSymbolGroupType(SymbolGroupType.Primary); // Symbolグループ種別
            // A coil circuit is always stored as a primary parent that may also be placed as
            // primary, with an empty table handle and category.
            data.SetParent(true);
            data.SetPrimaryConfigurable(true); // 一次配置可否
            data.SetTableHandle("");
            data.SetCategory("");
            return SavePageSymbolDictionary(tran, db, data);
        }

        /// <summary>
        /// 接点回路(通常、押ボタンスイッチ、カムスイッチ)の図記号配置図の登録。
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="contactType"></param>
        /// <returns></returns>
        public static bool RegisterAsContactCircuitSymbol(Transaction tran, Database db, ContactType contact)
        {
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(typeof(CircuitSymbol)); // 図記号
            data.SetSymbolGroupType(SymbolGroupType.Normal); // Symbolグループ種別
            // A contact symbol is never a parent; the caller's ContactType is the only value that
            // varies between calls.
            data.SetParent(false);
            data.SetContact(contact); // a接点, b接点, c接点
            data.SetCategory("");
            return SavePageSymbolDictionary(tran, db, data);
        }

        /// <summary>
        /// isWireElement only switches the app name between CircuitWireSymbol and CircuitSymbol;
        /// group, terminal flag, wire-number handle and category are fixed.
        /// </summary>
        public static bool RegisterAsTerminalCircuitSymbol(Transaction tran, Database db, bool isWireElement)
        {
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(isWireElement ? typeof(CircuitWireSymbol) : typeof(CircuitSymbol)); // 図記号
            data.SetSymbolGroupType(SymbolGroupType.Group); // Symbolグループ種別
            data.SetTerminal(true); // IsTerminal
            data.SetWireNoSymbolHandle("");
            data.SetCategory(""); // 未分類固定
            return SavePageSymbolDictionary(tran, db, data);
        }

        /// <summary>
        /// The departure flag is the only caller-supplied value; the wire-number handle starts
        /// empty, as it does for terminal symbols.
        /// </summary>
        public static bool RegisterAsWatariCircuitSymbol(Transaction tran, Database db, bool isDepartute)
        {
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(typeof(WatariSymbol)); // 図記号
            data.SetSymbolGroupType(SymbolGroupType.Normal); // Symbolグループ種別
            data.SetDeparture(isDepartute); // isDepartute
            data.SetWireNoSymbolHandle("");
            data.SetCategory(""); // 未分類固定
            return SavePageSymbolDictionary(tran, db, data);
        }

        /// <summary>
        /// This and the following Register* variants set only app name, group type and an empty
        /// category, differing just in the symbol type and group they record.
        /// </summary>
        public static bool RegisterAsShieldCircuitSymbol(Transaction tran, Database db)
        {
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(typeof(StretchCircuitSymbol)); // 図記号
            data.SetSymbolGroupType(SymbolGroupType.Normal); // Symbolグループ種別
            data.SetCategory(""); // 未分類固定
            return SavePageSymbolDictionary(tran, db, data);
        }

        public static bool RegisterAsSimpleTwistCircuitSymbol(Transaction tran, Database db)
        {
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(typeof(SimpleTwistSymbol)); // 図記号
            data.SetSymbolGroupType(SymbolGroupType.Normal); // Symbolグループ種別
            data.SetCategory(""); // 未分類固定
            return SavePageSymbolDictionary(tran, db, data);
        }

        public static bool RegisterAsDuctDeviceSymbol(Transaction tran, Database db)
        {
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(typeof(DuctDeviceSymbol)); // 図記号
            data.SetSymbolGroupType(SymbolGroupType.Device); // Symbolグループ種別
            data.SetCategory(""); // 未分類固定
            return SavePageSymbolDictionary(tran, db, data);
        }

        public static bool RegisterAsRailDeviceSymbol(Transaction tran, Database db)
        {
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(typeof(RailDeviceSymbol)); // 図記号
            data.SetSymbolGroupType(SymbolGroupType.Device); // Symbolグループ種別
            data.SetCategory(""); // 未分類固定
            return SavePageSymbolDictionary(tran, db, data);
        }

        /// <summary>
        /// 通常種別の配線図記号登録。
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool RegisterAsWireCircuitSymbol(Transaction tran, Database db)
        {
            var data = new PageSymbolXDataIO("2015071701");
            data.SetAppName(typeof(CircuitWireSymbol)); // 図記号
            data.SetSymbolGroupType(SymbolGroupType.Normal); // Symbolグループ種別
            data.SetCategory(""); // 未分類固定
            return SavePageSymbolDictionary(tran, db, data);
        }

        /// <summary>
        /// PageSymbolXDataIO用のExtensionDictionaryの保存。
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool SavePageSymbolDictionary(Transaction tran, Database db, PageSymbolXDataIO data)
        {
            // The null check runs before anything is written, so a null argument leaves both the
            // version record and the symbol record untouched.
            if (data == null)
            {
                SystemManager.Instance.LOGGER.Fatal("PageSymbolXDataIOデータが空。");
                return false;
            }

            // Forwards to data.WriteBuffer; a false result makes SaveDictionary return before any
            // Xrecord is created.
            Func<ResultBuffer, bool> writeBuffer = buf =>
            {
                if (!data.WriteBuffer(buf, true))
                {
                    return false;
                }

                return true;
            };

            // The version record is written first, in the same transaction as the symbol record.
            // If the second save fails, nothing here removes the version just written; only the
            // caller's handling of the transaction decides that.
            if (!DwgDictionaryUtils.SaveFileInfoDictionary(tran, db, "2015060501"))
            {
                SystemManager.Instance.LOGGER.Fatal("Dictionaryのバージョン保存に失敗。");
                return false;
            }

            if (!DwgDictionaryUtils.SaveDictionary(tran, db, DictionaryNameEleInfo, DictionaryNameEleSymbolDef, writeBuffer))
            {
                SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの保存に失敗。{0}/{1}", DictionaryNameEleInfo, DictionaryNameEleSymbolDef);
                return false;
            }

            return true;
        }

        /// <summary>
        /// PageSymbolXDataIO用のExtensionDictionaryの読込。
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static PageSymbolXDataIO LoadPageSymbolDictionary(Database db)
        {
            // ファイル情報のDictionaryを取得して、バージョンを判定する。
            string version = DwgDictionaryUtils.LoadFileInfoDictionary(db);
            var data = new PageSymbolXDataIO(version == "2015060624" ? "2015060501" : version);

            // Captures data, so ReadBuffer fills the same object this method returns when the read
            // succeeds.
            Func<Xrecord, bool> readBuffer = xrec =>
            {
                if (!data.ReadBuffer(xrec.Data))
                {
                    return false;
                }

                return true;
            };

            // Accepted versions only pass through; the same ReadBuffer runs for all four, with
            // the version already handed to the PageSymbolXDataIO constructor, 2015060624 from
            // SaveZuwakuDictionary being handed over as 2015060501. Any other value returns null.
            switch (version)
            {
                // An empty version means LoadFileInfoDictionary found no ELE_FILE_INFO / VERSION
                // record, so the object was constructed with an empty string.
                case "":
                    break;

                case "2015060501":
                    break;

                case "2015071701":
                case "2015060624":
                    break;

                default:
                    SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
                    return null;
            }

            // A missing ELE_INFO dictionary or ELE_SYMBOL_DEF title also fails here, as does a
            // false from ReadBuffer; either way the caller gets null rather than a partly filled
            // object.
            if (false == DwgDictionaryUtils.LoadDictionary(db, DictionaryNameEleInfo, DictionaryNameEleSymbolDef, readBuffer))
            {
                SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの読込に失敗。{0}/{1}", DictionaryNameEleInfo, DictionaryNameEleSymbolDef);
                return null;
            }

            return data;
        }

        public static bool SaveZuwakuDictionary(Transaction tran, Database db, ZuwakuInfo zuwaku)
        {
            // A null argument returns false before the version record is written.
            if (zuwaku == null)
            {
                SystemManager.Instance.LOGGER.Fatal("ZuwakuInfoデータが空。");
                return false;
            }

            // Writes 20 values in a fixed order: indices 0-5 are reals (paper size, then margins),
            // 6-10 are Int16 (address line, row flag, row count, column flag, column count), 11-12
            // strings, 13-14 reals, 15-16 strings and 17 the base point. Both readers in
            // LoadZuwakuDictionary index by these positions.
            Func<ResultBuffer, bool> writeBuffer = buffer =>
            {
                XDataUtility.Add(buffer, DxfCode.ExtendedDataReal, zuwaku.PaperHeight);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataReal, zuwaku.PaperWidth);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataReal, zuwaku.MarginTop);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataReal, zuwaku.MarginBottom);

                XDataUtility.Add(buffer, DxfCode.ExtendedDataReal, zuwaku.MarginRight);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataReal, zuwaku.MarginLeft);

                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger16, zuwaku.AddressLine);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger16, zuwaku.RowNumberFlg);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger16, zuwaku.RowCount);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger16, zuwaku.ColNumberFlg);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger16, zuwaku.ColCount);

                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, zuwaku.NoAddressNumber);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, zuwaku.NoAddressString);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataReal, zuwaku.AddressHeigh);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataReal, zuwaku.AddressWidth);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, zuwaku.AddressColNames);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, zuwaku.AddressRowNames);

                // Index 17 is read back by unboxing to Point3d, so the property written here must
                // stay a Point3d.
                XDataUtility.Add(buffer, DxfCode.ExtendedDataWorldXCoordinate, zuwaku.BasePoint);

                // Indices 18 and 19 are read back whenever present, through getBoolValue for
                // format 2015060624.
                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger16, zuwaku.SelectCountTypeCol);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger16, zuwaku.SelectCountTypeRow);

                return true;
            };

            // This store writes 2015060624 while the others write 2015060501.
            // LoadPageSymbolDictionary, LoadReportFormDictionary and LoadSettenFormDictionary
            // accept either value.
            if (!DwgDictionaryUtils.SaveFileInfoDictionary(tran, db, "2015060624"))
            {
                SystemManager.Instance.LOGGER.Fatal("Dictionaryのバージョン保存に失敗。");
                return false;
            }

            // The same name serves as both dictionary and title, so the record lives at
            // ELE_ZUWAKU_DRAWING / ELE_ZUWAKU_DRAWING.
            if (!DwgDictionaryUtils.SaveDictionary(tran, db, DictionaryNameZuwakuInfo, DictionaryNameZuwakuInfo, writeBuffer))
            {
                SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの保存に失敗。{0}/{1}", DictionaryNameZuwakuInfo, DictionaryNameZuwakuInfo);
                return false;
            }

            return true;
        }

        public static ZuwakuInfo LoadZuwakuDictionary(Database db)
        {
            var zuwaku = new ZuwakuInfo();
            // Layout for 2015060501 and for files with no version: the first 18 values, plus the
            // two select-count flags when 20 values are present; otherwise SelectCountTypeCol and
            // SelectCountTypeRow keep the ZuwakuInfo defaults. Each cast
            // unboxes, so a value of another type throws InvalidCastException instead of returning
            // false.
            Func<Xrecord, bool> readBuffer_V2015060501 = xrec =>
            {
                // Both readers fill the one zuwaku instance created above. A reader that returns
                // false can leave it partly filled, but LoadZuwakuDictionary then returns null
                // rather than that instance.
                var array = xrec.Data.AsArray();
                // With fewer than 18 values the read fails, and LoadZuwakuDictionary logs and
                // returns null.
                if (array.Count() < 18)
                {
                    return false;
                }

                zuwaku.PaperHeight = (double)array[0].Value;
                zuwaku.PaperWidth = (double)array[1].Value;
                zuwaku.MarginTop = (double)array[2].Value;
                zuwaku.MarginBottom = (double)array[3].Value;

                zuwaku.MarginRight = (double)array[4].Value;
                zuwaku.MarginLeft = (double)array[5].Value;

                zuwaku.AddressLine = (ZuwakuInfo.AddressLineType)(short)array[6].Value;
                zuwaku.RowNumberFlg = (ZuwakuInfo.NumberType)(short)array[7].Value;
                zuwaku.RowCount = (short)array[8].Value;
                zuwaku.ColNumberFlg = (ZuwakuInfo.NumberType)(short)array[9].Value;
                zuwaku.ColCount = (short)array[10].Value;

                zuwaku.NoAddressNumber = (string)array[11].Value;
                zuwaku.NoAddressString = (string)array[12].Value;
                zuwaku.AddressHeigh = (double)array[13].Value;
                zuwaku.AddressWidth = (double)array[14].Value;
                zuwaku.AddressColNames = (string)array[15].Value;
                zuwaku.AddressRowNames = (string)array[16].Value;

                zuwaku.BasePoint = (Point3d)array[17].Value;

                // Example: SaveZuwakuDictionary writes 20 values and stamps 2015060624, but a
                // later SaveReportFormDictionary stamps 2015060501 again. This reader is then
                // chosen, and this branch still picks up the two flags. A record of 18 or 19
                // values skips them.
                if (array.Count() >= 20)
                {
                    zuwaku.SelectCountTypeCol = (short)array[18].Value == 1;
                    zuwaku.SelectCountTypeRow = (short)array[19].Value == 1;
                }

                return true; // T
            };

            // Returns true only for a stored 1; 0 or any other short gives false. A non-short
            // value throws InvalidCastException on the unboxing cast.
            Func<object, bool> getBoolValue = obj =>
                {
                    return ((short)obj == 1) ? true : false;
                };

            Func<Xrecord, bool> readBuffer_V2015060624 = xrec =>
            {
                var array = xrec.Data.AsArray();
                // Unlike the reader above, this one requires all 20 values, so a shorter record
                // stamped 2015060624 fails to load.
                if (array.Count() < 20)
                {
                    return false;
                }

                zuwaku.PaperHeight = (double)array[0].Value;
                zuwaku.PaperWidth = (double)array[1].Value;
                zuwaku.MarginTop = (double)array[2].Value;
                zuwaku.MarginBottom = (double)array[3].Value;

                zuwaku.MarginRight = (double)array[4].Value;
                zuwaku.MarginLeft = (double)array[5].Value;

                zuwaku.AddressLine = (ZuwakuInfo.AddressLineType)(short)array[6].Value;
                zuwaku.RowNumberFlg = (ZuwakuInfo.NumberType)(short)array[7].Value;
                zuwaku.RowCount = (short)array[8].Value;
                zuwaku.ColNumberFlg = (ZuwakuInfo.NumberType)(short)array[9].Value;
                zuwaku.ColCount = (short)array[10].Value;

                zuwaku.NoAddressNumber = (string)array[11].Value;
                zuwaku.NoAddressString = (string)array[12].Value;
                zuwaku.AddressHeigh = (double)array[13].Value;
                zuwaku.AddressWidth = (double)array[14].Value;
                zuwaku.AddressColNames = (string)array[15].Value;
                zuwaku.AddressRowNames = (string)array[16].Value;

                zuwaku.BasePoint = (Point3d)array[17].Value;

                zuwaku.SelectCountTypeCol = getBoolValue(array[18].Value);
                zuwaku.SelectCountTypeRow = getBoolValue(array[19].Value);

                return true; // T
            };

            // The stored format version alone picks the reader; the record's length does not
            // influence which reader is used.
            string version = DwgDictionaryUtils.LoadFileInfoDictionary(db);
            switch (version)
            {
                case "": // バージョン情報なし
                case "2015060501": // V2015060501
                    if (!DwgDictionaryUtils.LoadDictionary(db, DictionaryNameZuwakuInfo, DictionaryNameZuwakuInfo, readBuffer_V2015060501))
                    {
                        SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの読込に失敗。{0}/{1}", DictionaryNameZuwakuInfo, DictionaryNameZuwakuInfo);
                        return null;
                    }

                    break;

                case "2015060624": // V2015060624
                    if (!DwgDictionaryUtils.LoadDictionary(db, DictionaryNameZuwakuInfo, DictionaryNameZuwakuInfo, readBuffer_V2015060624))
                    {
                        SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの読込に失敗。{0}/{1}", DictionaryNameZuwakuInfo, DictionaryNameZuwakuInfo);
                        return null;
                    }

                    break;

                default:
                    SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
                    return null;
            }

            // Reached only after a reader returned true, so a non-null result always holds at
            // least the first 18 values from the record.
            return zuwaku;
        }

        public static bool SaveReportFormDictionary(Transaction tran, Database db, ReportFormInfo data)
        {
            // data is not checked for null. On null, the delegate throws when SaveDictionary
            // invokes it, and by then the version record has already been written.
            Func<ResultBuffer, bool> writeBuffer = buffer =>
            {
                // Both enums are stored as Int16, and the reader unboxes them as short before
                // casting back, so the stored type must stay Int16.
                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger16, (short)data.CategoryType);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger16, (short)data.Direction);

                return true;
            };

            if (!DwgDictionaryUtils.SaveFileInfoDictionary(tran, db, "2015060501"))
            {
                SystemManager.Instance.LOGGER.Fatal("Dictionaryのバージョン保存に失敗。");
                return false;
            }

            if (!DwgDictionaryUtils.SaveDictionary(tran, db, DictionaryNameReportForm, DictionaryNameReportForm, writeBuffer))
            {
                SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの保存に失敗。{0}/{1}", DictionaryNameReportForm, DictionaryNameReportForm);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The reader named V2015070601 serves files without a version, 2015060501 and 2015060624;
        /// any other version returns null.
        /// </summary>
        public static ReportFormInfo LoadReportFormDictionary(Database db)
        {
            var reportForm = new ReportFormInfo();

            Func<Xrecord, bool> readBuffer_V2015070601 = xrec =>
            {
                var array = xrec.Data.AsArray();

                // Records with fewer than two values fail, which makes LoadReportFormDictionary
                // log and return null.
                if (array.Count() < 2)
                    return false;

                reportForm.CategoryType = (SheetAttribute.Category)(short)array[0].Value;
                reportForm.Direction = (SheetAttribute.Direction)(short)array[1].Value;

                return true; // T
            };

            string version = DwgDictionaryUtils.LoadFileInfoDictionary(db);
            // All three accepted versions run the same reader; only an unrecognised version string
            // is rejected.
            switch (version)
            {
                case "": // バージョン情報なし
                    {
                        // バージョン情報がない場合は、V2015070601と同様にDictionaryを読み込む。
                        if (!DwgDictionaryUtils.LoadDictionary(db,
                                                               DictionaryNameReportForm,
                                                               DictionaryNameReportForm,
                                                               readBuffer_V2015070601))
                        {
                            SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの読込に失敗。{0}/{1}",
                                                                      DictionaryNameReportForm,
                                                                      DictionaryNameReportForm);
                            return null;
                        }
                        break;
                    }

                case "2015060624": // V2015060624
                case "2015060501": // V2015060501
                    {
                        if (!DwgDictionaryUtils.LoadDictionary(db,
                                                               DictionaryNameReportForm,
                                                               DictionaryNameReportForm,
                                                               readBuffer_V2015070601))
                        {
                            SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの読込に失敗。{0}/{1}",
                                                                      DictionaryNameReportForm,
                                                                      DictionaryNameReportForm);
                            return null;
                        }
                        break;
                    }

                default:
                    SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
                    return null;
            }

            return reportForm;
        }

        public static bool SaveSettenFormDictionary(Transaction tran, Database db)
        {
            Func<ResultBuffer, bool> writeBuffer = buffer =>
            {
                // The stored string acts only as a marker. LoadSettenFormDictionary checks that a
                // first value exists and is non-null, not what it says.
                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, "SettenForm");
                return true;
            };

            if (!DwgDictionaryUtils.SaveFileInfoDictionary(tran, db, "2015060501"))
            {
                SystemManager.Instance.LOGGER.Fatal("Dictionaryのバージョン保存に失敗。");
                return false;
            }

            if (!DwgDictionaryUtils.SaveDictionary(tran, db, DictionaryNameSettenForm,
                                                     DictionaryNameSettenForm, writeBuffer))
            {
                SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの保存に失敗。{0}/{1}",
                                                         DictionaryNameSettenForm, DictionaryNameSettenForm);
                return false;
            }

            return true;
        }

        public static bool SaveDrawingScaleDictionary(Transaction tran, Database db, bool isDrawWithScale)
        {
            Func<ResultBuffer, bool> writeBuffer = buffer =>
            {
                // The stored flag is inverted: isDrawWithScale true stores 0 and false stores 1.
                // LoadDrawingScaleDictionary returns this number as is.
                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger32, isDrawWithScale ? 0 : 1);
                return true;
            };

            // Unlike the other stores, no format version is written first, so saving the drawing
            // scale leaves the ELE_FILE_INFO record unchanged.
            if (!DwgDictionaryUtils.SaveDictionary(tran, db, DictionaryDeawingScaleInfo, DictionaryDeawingScale, writeBuffer))
            {
                SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの保存に失敗。{0}/{1}", DictionaryNameFileInfo, DictionaryNameVersion);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the stored 0 or 1. Returns 0 when the dictionary, title or record is missing or
        /// empty, so an unset drawing reads the same as one saved with isDrawWithScale true.
        /// </summary>
        public static int LoadDrawingScaleDictionary(Transaction tran, Database db)
        {
            // ファイル情報を格納しているDictionaryを取得
            DBDictionary dictionary = GetDictionaryObject(tran, db, DictionaryDeawingScaleInfo);
            // By this point GetDictionaryObject has already created EVNETO_DRAWING if it was absent.
            if (dictionary == null || false == dictionary.Contains(DictionaryDeawingScale))
            {
                return 0;
            }

            // ファイル情報が格納されているXRecordのオブジェクトIDを取得
            ObjectId xrecId = dictionary.GetAt(DictionaryDeawingScale);
            // A null or erased id counts as unset and returns 0 without logging.
            if (xrecId.IsNull || xrecId.IsErased)
            {
                return 0;
            }

            // Uses the caller's transaction, unlike LoadDictionary, so the dictionary that
            // GetDictionaryObject may have just created stays in that transaction.
            var xrec = tran.GetObject(xrecId, OpenMode.ForRead) as Xrecord;
            TypedValue[] xdata = xrec.Data.AsArray();
            if (xdata.Count() <= 0)
            {
                SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの読込に失敗。{0}/{1}", DictionaryNameFileInfo, DictionaryNameVersion);
                return 0;

            }
            // The unboxing cast to int matches the Integer32 code the writer uses; a value stored
            // with another type would throw here.
            int drawingScaleSelect = (int)xdata[0].Value;
            SystemManager.Instance.LOGGER.DebugFormat("■CurrentVersion:Format={0}■", drawingScaleSelect);

            return drawingScaleSelect;
        }

        public static bool LoadSettenFormDictionary(Database db)
        {

            // Succeeds only when the record has a non-null first value, so the method reports
            // whether a setten form was saved, not its content.
            Func<Xrecord, bool> readBuffer_V2015060501 = xrec =>
            {
                var array = xrec.Data.AsArray();
                if (array.Count() < 1)
                {
                    return false;
                }

                return array[0].Value != null;
            };

            string version = DwgDictionaryUtils.LoadFileInfoDictionary(db);
            // All known versions, including none, are handled alike because the marker record has
            // the same single-value layout in each.
            switch (version)
            {
                case "": // バージョン情報なし
                case "2015060501": // V2015060501
                case "2015060624": // V2015060624
                    if (!DwgDictionaryUtils.LoadDictionary(db, DictionaryNameSettenForm, DictionaryNameSettenForm, readBuffer_V2015060501))
                    {
                        SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの読込に失敗。{0}/{1}", DictionaryNameSettenForm, DictionaryNameSettenForm);
                        return false;
                    }

                    break;
                default:
                    SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 現在のレイアウトIDを取得。
        /// </summary>
        /// <param name="tran">処理中のトランザクション</param>
        /// <param name="db">Database</param>
        /// <returns></returns>
        public static ObjectId GetCurrentLayoutId(Transaction tran, Database db)
        {
            // レイアウト情報を格納しているDictionaryを取得
            DBDictionary dictionary = DwgDictionaryUtils.GetDictionaryObject(tran, db, "ACAD_LAYOUT");
            // The current layout's name is the key in ACAD_LAYOUT. A missing name gives
            // ObjectId.Null, which SetPlotSetting turns into a false result.
            if (dictionary == null || false == dictionary.Contains(LayoutManager.Current.CurrentLayout))
            {
                return ObjectId.Null;
            }

            return dictionary.GetAt(LayoutManager.Current.CurrentLayout);
        }

        public static bool SaveFileInfoDictionary(Transaction tran, Database db, string formatVersion = "2015060501")
        {
            // The release string is read once, before the delegate runs, and stored beside the
            // format version.
            string releaseVersion = SystemManager.GetReleaseVersion();

            Func<ResultBuffer, bool> writeBuffer = buffer =>
            {
                // Index 0, the format version, is what LoadFileInfoDictionary returns; index 1,
                // the release version, is written but not read anywhere in this class.
                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, formatVersion);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, releaseVersion);

                return true;
            };

            if (!DwgDictionaryUtils.SaveDictionary(tran, db, DictionaryNameFileInfo, DictionaryNameVersion, writeBuffer))
            {
                SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの保存に失敗。{0}/{1}", DictionaryNameFileInfo, DictionaryNameVersion);
                return false;
            }

            SystemManager.Instance.LOGGER.DebugFormat("CurrentVersion:Format={0} / Release={1}", formatVersion, releaseVersion);
            return true;
        }

        public static string LoadFileInfoDictionary(Database db)
        {
            // ファイル情報が格納されているXRecordのオブジェクトIDを取得
            bool result = true;
            // Stays empty when no record is found, which the version switches elsewhere treat as
            // "no version information".
            string version = "";

            // Sets the captured version and result variables, because LoadDictionary only passes
            // back the delegate's bool. The unboxing cast throws if index 0 is not a string.
            Func<Xrecord, bool> readBuffer = xrec =>
            {
                var array = xrec.Data.AsArray();
                if (array.Count() <= 0)
                {
                    result = false;
                    return false;
                }

                version = (string)array[0].Value;

                return true;
            };

            // ファイル情報のDictionaryを取得
            if (!DwgDictionaryUtils.LoadDictionary(db, DictionaryNameFileInfo, DictionaryNameVersion, readBuffer))
            {
                SystemManager.Instance.LOGGER.FatalFormat("Dictionaryの読込に失敗。{0}/{1}", DictionaryNameFileInfo, DictionaryNameVersion);
            }

            // Only a record that exists but holds no values reaches this throw. The exception is
            // not caught here, so it reaches the callers of every Load* that reads the version.
            if (!result)
            {
                throw new InvalidOperationException("Dictionaryのバージョン情報の読込に失敗しました。");
            }

            SystemManager.Instance.LOGGER.DebugFormat("■CurrentVersion:Format={0}■", version);

            return version;
        }

        /// <summary>
        /// 指定された名前の拡張Dictionaryオブジェクトを取得する。
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="dictionaryName"></param>
        /// <returns></returns>
        private static DBDictionary GetDictionaryObject(
            Transaction tran,
            Database db,
            string dictionaryName)
        {
            // Looks the name up in the drawing's named objects dictionary, not in an object's
            // extension dictionary.
            var namedObject = tran.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForRead) as DBDictionary;

            // DictionaryBaseが取得できない場合はnull
            if (namedObject == null)
            {
                return null;
            }

            // 指定された拡張Dictionaryの有無を確認
            if (false == namedObject.Contains(dictionaryName))
            {
                using (var dict = new DBDictionary())
                {
                    // The named objects dictionary was opened for read above, so it must be
                    // upgraded before SetAt can add the new entry.
                    namedObject.UpgradeOpen();
                    namedObject.SetAt(dictionaryName, dict);
                    tran.AddNewlyCreatedDBObject(dict, true);
                }
            }

            // The result is opened for read; callers that write to it, such as SaveDictionary,
            // must call UpgradeOpen first.
            return tran.GetObject(namedObject.GetAt(dictionaryName), OpenMode.ForRead) as DBDictionary;
        }

        /// <summary>
        /// 各図面のプロットサイズを取得する
        /// </summary>
        /// <param name="zuwakuPath"></param>
        /// <returns></returns>
        public static List<string> GetDwgPlotSettingNames(string zuwakuPath)
        {
            try
            {
                // A missing file returns null after a warning and never reaches the exception
                // handler below.
                if (!File.Exists(zuwakuPath))
                {
                    SystemManager.Instance.LOGGER.WarnFormat("対象の図枠ファイルが存在しない : path={0}", zuwakuPath);
                    return null;
                }

                // Reads the file into a separate database with no default drawing content and no
                // document, so the open document is not touched.
                using (Database database = new Database(false, true))
                {
                    // Opens the file with read sharing, code-page conversion allowed and an empty
                    // password.
                    database.ReadDwgFile(zuwakuPath, FileShare.Read, true, "");
                    using (Transaction trans = database.TransactionManager.StartTransaction())
                    {
                        var dataHost = trans.GetObject(database.PlotSettingsDictionaryId, OpenMode.ForRead) as DBDictionary;
                        // Takes only the entry names of the plot settings dictionary; the
                        // PlotSettings objects themselves are not opened.
                        var plotSettings = from plotSet in dataHost.Cast<DBDictionaryEntry>()
                                           select plotSet.Key;
                        List<string> result = plotSettings.ToList<string>();
                        trans.Commit();

                        // An empty list is turned into null, so null from this method can mean a
                        // missing file, no plot settings, or a caught exception.
                        if (0 == result.Count)
                        {
                            return null;
                        }

                        return result;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// プロットサイズをPageNodeにあわせて設定する
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="pageNodeId"></param>
        /// <returns></returns>
        public static bool SetPlotSetting(Transaction tr, Database db, long pageNodeId)
        {
            // Defaults of 1 and 1 give a 1:1 scale when the drawing is not at actual scale and no
            // page scale is looked up.
            double width = 1.0;
            double height = 1.0;
            var doc = Application.DocumentManager.MdiActiveDocument;
            var projectManager = SystemManager.Instance.ProjectTreeManager;

            // Only at actual scale are width and height replaced by the page's scale from the
            // project work database for pageNodeId.
            if (DwgInfoUtils.IsActualScale(tr, db))
            {
                ProjectUtility.GetPageScale(
                                    projectManager.CurrentWorkDB.Path,
                                    pageNodeId,
                                    out width,
                                    out height);
            }

            try
            {
                LayoutManager layoutManager = LayoutManager.Current;
                // The current layout is opened for write so that its settings can be copied into
                // the PlotSettings below.
                Layout layout = tr.GetObject(layoutManager.GetLayoutId(layoutManager.CurrentLayout), OpenMode.ForWrite) as Layout;


                using (PlotSettings layoutPlotSettings = new PlotSettings(layout.ModelType))
                {
                    if (layoutPlotSettings == null)
                    {
                        return false;
                    }

                    // Works on a copy of the layout's settings; the layout itself changes only
                    // when CopyFrom runs back at the end.
                    layoutPlotSettings.CopyFrom(layout);

                    // A second handle to the current layout, looked up by name in ACAD_LAYOUT; it
                    // receives the adjusted settings.
                    ObjectId CurLayoutId = GetCurrentLayoutId(tr, db);
                    var curLayout = tr.GetObject(CurLayoutId, OpenMode.ForRead) as Layout;

                    if (curLayout == null)
                    {
                        return false;
                    }

                    PlotSettingsValidator psv = PlotSettingsValidator.Current;
                    psv.SetUseStandardScale(layoutPlotSettings, true);
                    // Standard scaling is switched on with a fixed scale type before the numeric
                    // scale is applied.
                    psv.SetStdScaleType(layoutPlotSettings, StdScaleType.StdScale1To128InchTo1Foot);

                    try
                    {
                        // Example: width 1 and height 50 give a scale of 0.02. Double division
                        // does not throw, so height 0 yields infinity or NaN here rather than an
                        // exception.
                        var scale = width / height;
                        psv.SetStdScale(layoutPlotSettings, scale);
                    }
                    catch (System.Exception e1)
                    {
                        // Only an exception whose message matches this text exactly falls back to
                        // a custom print scale of width:height. Any other message logs the error
                        // and returns false without touching the layout.
                        if (e1.Message == "Gcad::ErrorStatus::eInvalidInput (code : 3)")
                        {
                            var mycustomscale = new CustomScale(width, height);
                            psv.SetCustomPrintScale(layoutPlotSettings, mycustomscale);
                        }
                        else
                        {
                            SystemManager.Instance.LOGGER.Error(e1);
                            return false;
                        }
                    }

                    // The looked-up layout was opened for read, so it is upgraded before the
                    // copied settings are written back.
                    curLayout.UpgradeOpen();
                    curLayout.CopyFrom(layoutPlotSettings);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception from the layout work is logged and reported as false; the caller's
                // transaction is left as it is.
                SystemManager.Instance.LOGGER.Error(ex);
                return false;
            }
        }

        private static bool SaveDictionary(
                            Transaction tran,
                            Database db,
                            string dictName,
                            string dictTitle,
                            Func<ResultBuffer, bool> writeBuffer
            )
        {
            // Empty or null names fail before any dictionary is created.
            if (string.IsNullOrEmpty(dictName) || string.IsNullOrEmpty(dictTitle))
            {
                return false;
            }

            // Creates the named dictionary when it is missing, so even a save whose writer later
            // returns false can leave an empty dictionary behind.
            DBDictionary dictionary = DwgDictionaryUtils.GetDictionaryObject(tran, db, dictName);
            if (dictionary == null)
            {
                return false;
            }

            // GetDictionaryObject returns the dictionary opened for read; SetAt below needs it
            // open for write.
            dictionary.UpgradeOpen();

            // 拡張Dictionaryを更新
            using (var buffer = new ResultBuffer())
            {
                // The writer fills the buffer before any Xrecord exists, so a false result leaves
                // the stored record as it was.
                if (!writeBuffer(buffer))
                {
                    return false;
                }

                // A new Xrecord is created on every save and set under the title, rather than an
                // existing record being edited.
                using (var record = new Xrecord())
                {
                    record.Data = buffer;
                    dictionary.SetAt(dictTitle, record);
                    // Registers the new record with the caller's transaction; it is committed or
                    // rolled back with that transaction.
                    tran.AddNewlyCreatedDBObject(record, true);
                }
            }

            return true;
        }

        /// <summary>
        /// Opens its own transaction, which is disposed without Commit. Callers therefore need no
        /// transaction of their own, and nothing the reader does is committed.
        /// </summary>
        private static bool LoadDictionary(
                            Database db,
                            string dictName,
                            string dictTitle,
                            Func<Xrecord, bool> readBuffer
        )
        {
            if (string.IsNullOrEmpty(dictName) || string.IsNullOrEmpty(dictTitle))
            {
                return false;
            }

            using (var tran = db.TransactionManager.StartTransaction())
            {
                // 拡張Dictionaryが格納されているDictionaryを取得
                DBDictionary dictionary = DwgDictionaryUtils.GetDictionaryObject(tran, db, dictName);
                // A missing dictionary or title returns false without calling the reader, which is
                // why version reads fall back to an empty string.
                if (dictionary == null || false == dictionary.Contains(dictTitle))
                {
                    return false;
                }

                // 拡張Dictionaryが格納されているXRecordのオブジェクトIDを取得
                ObjectId xrecId = dictionary.GetAt(dictTitle);
                if (xrecId.IsNull || xrecId.IsErased)
                {
                    return false;
                }

                // XRecordを読込み
                var xrec = tran.GetObject(xrecId, OpenMode.ForRead) as Xrecord;

                // The reader's result is returned as is. If the entry is not an Xrecord, xrec is
                // null when handed to the reader.
                return readBuffer(xrec);
            }
        }
    }
}
