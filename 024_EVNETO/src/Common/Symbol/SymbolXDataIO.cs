/*
 * Keeps a symbol's extended-data values in three typed dictionaries (strings, integers with
 * booleans as 0 or 1, doubles) and converts them to and from a ResultBuffer. WriteBuffer emits the
 * application name, then each key as an ASCII string followed by its typed value: integers first,
 * then strings, then doubles. ReadBuffer finds the application-name entry matching AppName, or the
 * first known symbol name when AppName is empty. It reads key and value pairs after that entry
 * until another application name or the end. Reading adds without replacing, so it expects a fresh
 * instance.
 */
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.Common.Symbol
{
    /// <summary>
    ///  IJ平面図シンボルXDataの入出力処理クラス
    ///  
    ///  実装時に共通メソッドを組み込む際の処理定義クラス
    /// </summary>
    public class SymbolXDataIO
    {
        #region フィールド
        readonly IDictionary<string, string> _stringValues;   // 文字列データ
        /// <summary>
        /// Integer and boolean setters share this dictionary, so SetAsBool and SetAsInt with one
        /// key overwrite each other; SetAsBool(x, true) reads back as 1 through GetAsInt.
        /// </summary>
        readonly IDictionary<string, int> _intValues;         // 整数データ
        readonly IDictionary<string, double> _doubleValues;   // 小数データ
        #endregion

        #region コンストラクタ
        public SymbolXDataIO()
        {
            _stringValues = new Dictionary<string, string>();
            _intValues = new Dictionary<string, int>();
            _doubleValues = new Dictionary<string, double>();
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// Written by WriteBuffer and used by ReadBuffer to choose a block; ReadBuffer replaces it
        /// with the name found in the buffer.
        /// </summary>
        public string AppName { get; set; }    // アプリケーション名
        #endregion
        #region setメソッド
        /// <summary>
        /// Inserts or replaces, so setting a key twice keeps the last value.
        /// </summary>
        public void SetAsString(string key, string value)
        {
            if (_stringValues.ContainsKey(key))
            {
                _stringValues[key] = value;
            }
            else
            {
                _stringValues.Add(key, value);
            }
        }

        public void SetAsInt(string key, int value)
        {
            if (_intValues.ContainsKey(key))
            {
                _intValues[key] = value;
            }
            else
            {
                _intValues.Add(key, value);
            }
        }

        public void SetAsDouble(string key, double value)
        {
            if (_doubleValues.ContainsKey(key))
            {
                _doubleValues[key] = value;
            }
            else
            {
                _doubleValues.Add(key, value);
            }
        }

        /// <summary>
        /// Stored as 1 or 0 in the integer dictionary.
        /// </summary>
        public void SetAsBool(string key, bool value)
        {
            int ivalue = value ? 1 : 0;

            if (_intValues.ContainsKey(key))
            {
                _intValues[key] = ivalue;
            }
            else
            {
                _intValues.Add(key, ivalue);
            }
        }
        #endregion
        #region getメソッド
        /// <summary>
        /// Returns defaultValue when the key was never set or read.
        /// </summary>
        public string GetAsString(string key, string defaultValue)
        {
            if (!_stringValues.ContainsKey(key))
            {
                return defaultValue;
            }

            return _stringValues[key];
        }
        public int GetAsInt(string key, int defaultValue)
        {
            if (!_intValues.ContainsKey(key))
            {
                return defaultValue;
            }

            return _intValues[key];
        }
        public double GetAsDouble(string key, double defaultValue)
        {
            if (!_doubleValues.ContainsKey(key))
            {
                return defaultValue;
            }

            return _doubleValues[key];
        }
        /// <summary>
        /// Any non-zero integer under the key reads as true, including values set with SetAsInt.
        /// </summary>
        public bool GetAsBool(string key, bool defaultValue)
        {
            if (!_intValues.ContainsKey(key))
            {
                return defaultValue;
            }

            int ivalue = _intValues[key];

            return ivalue != 0;
        }
        #endregion
        #region その他メソッド
        /// <summary>
        ///  Xデータの値をバッファに設定する
        /// </summary>
        /// <param name="buffer"></param>
        public bool WriteBuffer(ResultBuffer buffer, bool withAppName = true)
        {
            if (buffer == null)
            {
                return false;
            }
            //出力時にはAppNameは必ず出力する
            if (withAppName)
            {
                XDataUtility.Add(buffer, DxfCode.ExtendedDataRegAppName, AppName);
            }

            // Each value is preceded by its key string; ReadBuffer relies on this strict key,
            // value alternation.
            foreach (var pair in _intValues)
            {
                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, pair.Key);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataInteger32, pair.Value);
            }

            foreach (var pair in _stringValues)
            {
                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, pair.Key);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, pair.Value);
            }
            foreach (var pair in _doubleValues)
            {
                XDataUtility.Add(buffer, DxfCode.ExtendedDataAsciiString, pair.Key);
                XDataUtility.Add(buffer, DxfCode.ExtendedDataReal, pair.Value);
            }

            return true;
        }

        /// <summary>
        ///  バッファの値をXデータに設定する
        /// </summary>
        /// <param name="buffer"></param>
        public bool ReadBuffer(ResultBuffer buffer)
        {
            if (buffer == null)
            {
                return false;
            }

            var values = buffer.AsArray();
            if (values.Length < 1)
            {
                SystemManager.Instance.LOGGER.Error("AppName(ClassName)に該当するレコードが存在しない");
                return false;
            }
            //AppNameを含まないレコードの場合、処理をスキップする
            if (!values.Any(x => x.TypeCode == (int)DxfCode.ExtendedDataRegAppName))
            {
                SystemManager.Instance.LOGGER.ErrorFormat("AppName(ClassName)レコードの型不正 : code={0}", values[0].TypeCode);
                return false;
            }
            //AppNameが引数と一致しているか、
            //AppNameが空(初回)であり、かつ、AppNameが有効なシンボルXデータ等の場合は処理を実施する
            for (int j = 0; j < values.Length; j++)
            {
                if (values[j].TypeCode != (int)DxfCode.ExtendedDataRegAppName)
                {
                    continue;
                }
                // Name matching ignores case. With AppName empty, only names listed in
                // PageObjectFactory.SymbolXDataNames are accepted, and only the first accepted
                // block is read.
                var appName = values[j].Value.ToString();
                if (string.IsNullOrEmpty(AppName))
                {
                    if (PageObjectFactory.SymbolXDataNames.Contains(appName) == false)
                    {
                        continue;
                    }
                }
                else
                {
                    if (string.Compare(AppName, appName, true) != 0)
                    {
                        continue;
                    }
                }
                // Keeps the spelling found in the buffer, so a later WriteBuffer emits that name.
                AppName = appName;
                //AppNameから解読開始
                for (int i = j + 1; i < values.Length - 1; i += 2)
                {
                    // Pairs start right after the name entry; the loop stops before the last
                    // index, so a trailing key without a value is ignored.
                    var keyValue = values[i];
                    var valueValue = values[i + 1];

                    //AppNameから始まる他シンボルデータの場合は
                    // 全ての解析を正常完了とし、サービスの処理も終了する。
                    if (keyValue.TypeCode == (int)DxfCode.ExtendedDataRegAppName)
                    {
                        SystemManager.Instance.LOGGER.InfoFormat(
                            "AppName型、別ブロックのため解読処理終了 : index={0}, code={1}, value={2}",
                            i, keyValue.TypeCode, keyValue.Value);
                        return true;
                    }
                    else if (keyValue.TypeCode != (int)DxfCode.ExtendedDataAsciiString)
                    {
                        SystemManager.Instance.LOGGER.ErrorFormat(
                            "keyレコードの型不正 : index={0}, code={1}, value={2}",
                            i, keyValue.TypeCode, keyValue.Value);
                        return false;
                    }

                    //レコードの値を取り込む
                    var key = keyValue.Value.ToString();
                    // Dictionary.Add throws if the key was already read or set on this instance,
                    // so each key may appear once per block.
                    switch (valueValue.TypeCode)
                    {
                        case (int)DxfCode.ExtendedDataInteger32:
                            // The casts expect the value types to match the codes: Integer32 holds
                            // an int, AsciiString a string, Real a double.
                            _intValues.Add(key, (int)valueValue.Value);
                            break;
                        case (int)DxfCode.ExtendedDataAsciiString:
                            _stringValues.Add(key, (string)valueValue.Value);
                            break;
                        case (int)DxfCode.ExtendedDataReal:
                            _doubleValues.Add(key, (double)valueValue.Value);
                            break;
                        case (int)DxfCode.ExtendedDataRegAppName:
                            SystemManager.Instance.LOGGER.WarnFormat(
                                "AppName型、別ブロックのため解読処理終了 : index={0}, code={1}, value={2}", 
                                i, keyValue.TypeCode, valueValue.Value);
                            return true;
                        default:
                            SystemManager.Instance.LOGGER.ErrorFormat(
                                "サポート外のデータ型、処理スキップ : index={0}, code={1}, key={2}, value={3}",
                                i, keyValue.TypeCode, keyValue, valueValue.Value);
                            // continue here resumes the for loop, skipping the unsupported pair
                            // and going on to the next key.
                            continue;
                    }
                }

                // Reaching the end of the buffer counts as a complete block.
                return true;
            }

            // No application-name entry matched AppName or a known symbol name.
            return false;
        }
        #endregion
    }
}
