/*
 * Reads XML files leniently: a file is first screened as text or with a short reader pass, then
 * its root name and version attribute are checked, and values are pulled out of an XDocument tree.
 * Every lookup tries the name as given, then lowercased, then uppercased. Element lookups are also
 * tried against each namespace in a caller-built list, in list order. The typed getters turn a
 * missing, duplicate or unparsable value into a fixed default instead of throwing. The static
 * Project is shared state that only the two angle getters read, so it must be set before they are
 * called.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Brimeto.Vce.Core.Components;
using System.Xml.Linq;
using System.Collections.Generic;

namespace GARTEBEX.Data.Converter {
    public static class XmlAccesser {
        /// <summary>
        /// Holds the project whose angular unit settings parse and convert angles; it stays null
        /// until the Project setter is called.
        /// </summary>
        static private Project _project;

        public static Project Project {
            get {
                return _project;
            }

            set {
                _project = value;
            }
        }

        //<summary>
        //XMLかをチェック
        //</summary>
        //<param name="fileName">ファイル名</param>
        //<returns>XMLかどうか</returns>
        public static bool CheckIsXml(string fileName){
            // Returns true only when the first non-blank line, after trimming, contains '<'
            // anywhere. For example, "  <?xml ...?>" gives true, and "abc<def" also gives true. An
            // empty or all-blank file gives false. Lines after the first non-blank one are read
            // but ignored.
            bool result = false;

            // Any read or decoding failure, including a missing file, is written to the console
            // and reported as false.
            try {
                using (StreamReader sReader = new StreamReader(fileName, Encoding.UTF8)){
                    try {
                        string sLine;
                        int printCount = 0;
                        while ((sLine = sReader.ReadLine()) != null){
                            sLine = sLine.Trim();
                            if (sLine.Length != 0){
                                printCount = printCount + 1;
                                if (printCount != 1){
                                    continue;
                                }
                                if (sLine.IndexOf("<") == -1){
                                    continue;
                                }
                                result = true;
                                break;
                            }
                        }
                    } catch (Exception e) {
                        Console.WriteLine(e);
                        result = false;
                    } finally {
                        sReader.Close();
                    }
                }
            } catch (Exception e) {
                Console.WriteLine(e);
                result = false;
            }
            return result;
        }

        //<summary>
        //ファイルの先頭要素名のチェック
        //</summary>
        //<param name="fileName">ファイル名</param>
        //<param name="firstNodeXName">先頭要素名</param>
        //<returns>指定の先頭要素名かどうか</returns>
        public static bool CheckFirstRoot(string fileName, string firstNodeXName){
            using (XmlTextReader reader = new XmlTextReader(fileName)){
                // With no resolver, external DTDs and entities are not fetched while scanning.
                reader.XmlResolver = null;
                try	{
                    while (reader.Read() == true && reader.LineNumber < 5){
                        if (reader.NodeType != XmlNodeType.Element){
                            continue;
                        }
                        if (string.Compare(reader.LocalName, firstNodeXName, true) == 0){
                            return true;
                        }
                    }
                } catch (XmlException){}
            }
            return false;
		}

        //<summary>
        //ファイルタイプを取得
        //この関数を呼ぶ前に絶対XMLファイとチェックすること
        //</summary>
        //<param name="xDoc">XML文書ツリー</param>
        //<returns>ファイル識別型</returns>
        public static string GetFileType(XDocument xDoc){
			try{
                // Takes the local name of the document's first top-level element. A document with
                // no element makes First() throw, and the method then returns null. For a root
                // <Survey>, the result is "Xml-Type: Survey".
                string type = xDoc.Elements().First().Name.LocalName;
                if (type != null){
					return string.Format("Xml-Type: {0}", type);
				}
				return null;
			} catch (Exception){
				return null;
			}
		}

		//<summary>
		//ファイルバージョンを取得
		//この関数を呼ぶ前に絶対XMLファイとチェックすること
		//</summary>
		//<param name="xElement">探索を開始する要素</param>
		//<returns>ファイルバージョン</returns>
		public static string GetFileVersion(XElement xElement){
			try {
				// Climbs to the root so the version is read from the root's attribute wherever the
				// search starts.
				while (xElement.Parent != null){
                    xElement = xElement.Parent;
                }
				// Looks up the no-namespace attribute xmlVer, then xmlver, then XMLVER.
				return GetAttributeValStr(xElement, "xmlVer");
			} catch (Exception){
				return null;
			}
		}

        //<summary>
        //ファイルのメジャーバージョンをチェック
        //この関数を呼ぶ前に絶対XMLファイとチェックすること
        //</summary>
        //<param name="xElement">探索を開始する要素</param>
        //<param name="major">チェックするメジャーバージョン</param>
        //<returns>メジャーバージョンが一致するかどうか</returns>
        public static bool CheckMajorVersion(XElement xElement, int major){
            string xmlVersion = GetFileVersion(xElement);
            if (xmlVersion != null){
                // Only the part before the first '.' is compared. For example, "2.10" gives 2,
                // which matches major 2. If that part is not an integer, Convert.ToInt32 throws,
                // and nothing in this method catches it.
                return Convert.ToInt32(xmlVersion.Split('.').Select(x=>Convert.ToInt32(x) ).First()) == major;
            }
            return false;
		}

		//<summary>
		//ネームスペースリストの作成
		//使われているネームスペースをリストに登録する
		//(Move****で省略されているネームスペースを利用するため)
		//</summary>
		//<param name="xElement">探索を開始する要素</param>
		//<param name="nSpacelist">ネームスペースリスト</param>
		public static void CreateNameSpaceList(XElement xElement, ref List<XNamespace> nSpaceList){
			// Collects namespaces depth-first from the descendants only, in first-seen order. The
			// start element's own namespace is added only if some descendant uses it, and
			// attribute namespaces are never added. The order matters because MoveElement and
			// MoveElements try namespaces in list order.
			foreach(XElement element in xElement.Elements()){
			    // The string converts implicitly to XNamespace, and equal URIs yield equal
			    // XNamespace values, so each namespace is added at most once.
			    if (!nSpaceList.Contains(element.Name.NamespaceName)){
					nSpaceList.Add(element.Name.NamespaceName);
				}
				if (element.HasElements){
					CreateNameSpaceList(element, ref nSpaceList);
				}
			}
		}

        //<summary>
        //特定の要素を取得
        //直下の要素に該当が無い場合はNULLを返す
        //</summary>
        //<param name="xElement">際車を開始する要素</param>
        //<param name="xName">探す要素の名前</param>
        //<param name="nSpacelist">ネームスペースリスト</param>
        //<returns>探し要素</returns>
		public static XElement MoveElement(this XElement xElement, string xName, List<XNamespace> nSpaceList){
			// Candidates for "Name" are "Name", "name" and "NAME". A name already in one case
			// repeats a candidate, which only costs an extra search.
			List<string> names = CreateNameCandidates(xName);
			foreach (XNamespace nSpace in nSpaceList){
				foreach (string name in names){
					// Only direct children are searched. The match needs both the exact candidate
					// local name and this namespace.
					IEnumerable<XElement> result = xElement.Elements().Where((elem) => elem.Name.LocalName == name && elem.Name.Namespace == nSpace);
					// A lookup succeeds only when exactly one child matches. If there are two or
					// more, the search moves on to the next candidate and namespace, so duplicates
					// can end in null even when the element exists.
					if (result != null && result.Count() == 1){
						return result.Single();
					}
				}
			}
			return null;
		}

        //<summary>
        //特定の名前の要素の開始地点直下にある対象の要素の取得
        //直下の要素に該当が無い場合は空のリストを返す
        //</summary>
        //<param name="xElement">探索を開始する要素</param>
        //<param name="xName">探す要素の名前</param>
        //<param name="nSpacelist">ネームスペースリスト</param>
        //<returns>探し要素</returns>
        public static IEnumerable<XElement> MoveElements(this XElement xElement, string xName, List<XNamespace> nSpaceList){
			// The search order is the same as in MoveElement: each namespace in list order, and
			// within it the three name candidates.
			List<string> names = CreateNameCandidates(xName);
			foreach (XNamespace nSpace in nSpaceList){
				foreach (string name in names){
					IEnumerable<XElement> result = xElement.Elements().Where((elem) => elem.Name.LocalName == name && elem.Name.Namespace == nSpace);
					// Unlike MoveElement, any non-zero count is accepted. The first namespace and
					// candidate with matches wins, and the returned query is deferred, so it
					// reflects the tree when it is enumerated.
					if (result != null && result.Count() != 0){
					    return result;
					}
				}
			}
			// A new empty list is returned instead of null, so callers can enumerate without a
			// null check.
			return new List<XElement>();
        }

        //<summary>
        //特定の名前の属性の開始地点直下にある対象の属性の取得
        //直下の属性が無い場合はNULLを返す
        //</summary>
        //<param name="xElement">探索を開始する要素</param>
        //<param name="xName">探す属性の名前</param>
        //<returns>探し属性</returns>
		public static XAttribute MoveAttribute(XElement xElement, string xName){
			foreach (string name in CreateNameCandidates(xName)){
				// The string converts to an XName with no namespace, so an attribute that carries
				// a namespace prefix is never found here.
				XAttribute result = xElement.Attribute(name);
				if (result != null){
					return result;
				}
			}
			return null;
		}

        //<summary>
        //特定の名前の属性の開始地点直下にある対象の属性の取得
        //直下の属性が無い場合は空のリストを返す
        //</summary>
        //<param name="xElement">探索を開始する要素</param>
        //<param name="xName">探す属性の名前</param>
        //<returns>探し属性</returns>
        public static IEnumerable<XAttribute> MoveAttributes(XElement xElement, string xName){
			foreach (string name in CreateNameCandidates(xName)){
				// Matches by local name alone, so, unlike MoveAttribute, attributes in any
				// namespace are included.
				IEnumerable<XAttribute> result = xElement.Attributes().Where((attr) => attr.Name.LocalName == name);
				if (result != null && result.Count() != 0){
				    return result;
				}
			}
			return new List<XAttribute>();
        }

        //<summary>
        //名前の候補（そのまま、小文字、大文字）を作成
        //</summary>
        //<param name="name">名前</param>
        //<returns>名前の候補のリスト</returns>
        private static List<string> CreateNameCandidates(string name){
            // ToLower and ToUpper use the current culture. The order of the list sets the lookup
            // priority.
            return new List<string>() { name, name.ToLower(), name.ToUpper() };
        }

        //<summary>
        //指定した開始要素の直下にある対象の名前の要素の値を文字列で返す
        //直下の対象の要素が複数ある場合、null
        //</summary>
        //<param name="xElem">指定した開始要素</param>
        //<param name="xName">子属性の名前</param>
        //<param name="nSpaceList">ネームスペースリスト</param>
        //<returns>指定の子属性の値（存在しない場合はnull）</returns>
        public static string GetElementValStr(XElement xElem, string xName, List<XNamespace> nSpaceList){
            try	{
				// ExistElement runs the same search that MoveElement then repeats. Null here
				// covers a missing element, one that is only duplicated, and an exception.
				if (ExistElement(xElem, xName, nSpaceList)){
                    // XElement.Value joins the text of all descendant text nodes, so an element
                    // with child elements returns their combined text.
                    return MoveElement(xElem, xName, nSpaceList).Value;
				}
				return null;
			} catch {
				return null;
			}
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の要素の値を論理型で返す
		//論理型に変換できない場合defaultValを返す
		//直下の対象の要素が複数ある場合、defaultValを返す
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">子属性の名前</param>
        //<param name="nSpaceList">ネームスペースリスト</param>
		//<param name="defaultVal">指定の子属性の値（存在しない場合はfalse）</param>
		//<returns>指定の子属性の値（存在しない場合はdefaultVal）</returns>
		public static bool GetElementValBool(XElement xElem, string xName, List<XNamespace> nSpaceList, bool defaultVal){
			try	{
				if (ExistElement(xElem, xName, nSpaceList)){
					string result = GetElementValStr(xElem, xName, nSpaceList);
					// The comparison ignores case but not whitespace. "TRUE" gives true, while "
					// true" or "1" gives defaultVal.
					if (result.ToLower().Equals("true")){
					    return true;
					} else if (result.ToLower().Equals("false")){
					    return false;
					} else {
					    return defaultVal;
					}
				}
				// A missing element and a failure both give defaultVal instead of false.
				return defaultVal;
			} catch {
				return defaultVal;
			}
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の要素の値を整数型で返す
		//整数型に変換できない場合0を返す
		//直下の対象の要素が複数ある場合、0を返す
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">子属性の名前</param>
        //<param name="nSpaceList">ネームスペースリスト</param>
		//<returns>指定の子属性の値（存在しない場合は0）</returns>
		public static int GetElementValInt(XElement xElem, string xName, List<XNamespace> nSpaceList){
			int result;
			try	{
				if (ExistElement(xElem, xName, nSpaceList)){
					string number = GetElementValStr(xElem, xName, nSpaceList);
					result = 0;
					// A failed parse sets result to 0, so text such as "12a" or "3.5" gives 0. The
					// current culture's number format is used.
					int.TryParse(number, out result);
				} else {
					result = 0;
				}
			} catch {
				result = 0;
			}
			return result;
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の要素の値を実数型で返す
		//実数型に変換できない場合0を返す
		//直下の対象の要素が複数ある場合、0を返す
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">子属性の名前</param>
        //<param name="nSpaceList">ネームスペースリスト</param>
		//<returns>指定の子属性の値（存在しない場合は0）</returns>
		public static double GetElementValDbl(XElement xElem, string xName, List<XNamespace> nSpaceList){
			double result;
			try	{
				if (ExistElement(xElem, xName, nSpaceList)){
					string number = GetElementValStr(xElem, xName, nSpaceList);
					result = 0.0;
					// The parse uses the current culture. "1.5" gives 1.5 under a culture with '.'
					// as the decimal separator, but under a culture with ',' it gives 15 or 0,
					// depending on the group separator. A failed parse gives 0.
					double.TryParse(number, out result);
				} else {
					result = 0.0;
				}
			} catch {
				result = 0.0;
			}
			return result;
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の要素の値を角度型で返す
		//角度型に変換できない場合0.0を返す
		//直下の対象の要素が複数ある場合は0.0を返す
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">子属性の名前</param>
        //<param name="nSpaceList">ネームスペースリスト</param>
		//<returns>指定の子属性の値（存在しない場合は0.0）</returns>
		public static double GetElementValAng(XElement xElem, string xName, List<XNamespace> nSpaceList){
			double result;
			try	{
				if (ExistElement(xElem, xName, nSpaceList)){
					string angleStr = GetElementValStr(xElem, xName, nSpaceList);
                    // All three angular types start as Normal. The converted type is passed by
                    // ref, and its value is not used afterwards.
                    Brimeto.Vce.Interfaces.Units.AngularType unitType = Brimeto.Vce.Interfaces.Units.AngularType.Normal;
                    Brimeto.Vce.Interfaces.Units.AngularType mainType = Brimeto.Vce.Interfaces.Units.AngularType.Normal;
                    Brimeto.Vce.Interfaces.Units.AngularType cnvrtType = Brimeto.Vce.Interfaces.Units.AngularType.Normal;
                    bool isSearch = true;
                    // Needs _project to be set. A null project, or text the parser rejects, ends
                    // in the outer catch and gives 0.0. Unlike GetAttributeValAng, there is no
                    // DD.MMSS fallback.
                    result = _project.Units.Angular.Parse(angleStr, unitType, mainType, ref cnvrtType, Brimeto.Vce.Units.NumericParseProperties.SearchDMSProperties(isSearch));
				} else {
					result = 0.0;
				}
			} catch {
				result = 0.0;
			}
			return result;
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の要素の値を日時型で返す
		//日時型に変換できない場合DateTime.MinValueを返す
		//直下の対象の要素が複数ある場合はDateTime.MinValueを返す
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">子属性の名前</param>
        //<param name="nSpaceList">ネームスペースリスト</param>
		//<returns>指定の子属性の値（存在しない場合はDateTime.MinValue）</returns>
		public static DateTime GetElementValDate(XElement xElem, string xName, List<XNamespace> nSpaceList){
			DateTime result;
			try	{
				if (ExistElement(xElem, xName, nSpaceList)){
					string date = GetElementValStr(xElem, xName, nSpaceList);
					// new DateTime() and new DateTime(0) both equal DateTime.MinValue, and a
					// failed TryParse also gives MinValue. So every failure path yields the same
					// value. Parsing follows the current culture.
					result = new DateTime();
					DateTime.TryParse(date, out result);
				} else {
					result = new DateTime(0);
				}
			} catch {
				result = new DateTime(0);
			}
			return result;
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の属性値を文字列で返す
		//存在しない場合 NULL
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">属性の名前</param>
		//<returns>指定の属性の値（存在しない場合はnull）</returns>
        public static string GetAttributeValStr(XElement xElem, string xName){
			try	{
                // Returns null for a missing attribute and for any exception, including a null
                // xElem.
                if (ExistAttribute(xElem, xName)){
                    return MoveAttribute(xElem, xName).Value;
				}
				return null;
			} catch {
				return null;
			}
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の属性値を論理型で返す
		//論理型に変換できない場合defaultValを返す
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">属性の名前</param>
		//<param name="defaultVal">指定の属性の値（存在しない場合はfalse）</param>
		//<returns>指定の属性の値（存在しない場合はdefaultVal）</returns>
		public static bool GetAttributeValBool(XElement xElem, string xName, bool defaultVal){
			try	{
				if (ExistAttribute(xElem, xName)){
					string result = GetAttributeValStr(xElem, xName);
					// As with elements, only "true" or "false" in any case is recognised, with no
					// trimming. Anything else gives defaultVal.
					if (result.ToLower().Equals("true")){
					    return true;
					} else if (result.ToLower().Equals("false")){
					    return false;
					} else {
					    return defaultVal;
					}
				}
				return defaultVal;
			} catch {
				return defaultVal;
			}
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の属性値を整数型で返す
		//整数型に変換できない場合0を返す
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">属性の名前</param>
		//<returns>指定の属性の値（存在しない場合は0）</returns>
		public static int GetAttributeValInt(XElement xElem, string xName){
			int result;
			try	{
				if (ExistAttribute(xElem, xName)){
					string number = GetAttributeValStr(xElem, xName);
					result = 0;
					// The parse follows the current culture. Overflowing or non-integer text
					// leaves 0.
					int.TryParse(number, out result);
				} else {
					result = 0;
				}
			} catch {
				result = 0;
			}
			return result;
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の属性値を実数型で返す
		//実数型に変換できない場合0を返す
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">属性の名前</param>
		//<returns>指定の属性の値（存在しない場合は0）</returns>
		public static double GetAttributeValDbl(XElement xElem, string xName){
			double result;
			try	{
				if (ExistAttribute(xElem, xName)){
					string number = GetAttributeValStr(xElem, xName);
					result = 0.0;
					// The parse follows the current culture. Unparsable text leaves 0.0.
					double.TryParse(number, out result);
				} else {
					result = 0.0;
				}
			} catch {
				result = 0.0;
			}
			return result;
		}

		//<summary>
		//度分秒(DD.MMSS)形式の値を度に変換
		//</summary>
		//<param name="angle">度分秒形式の値</param>
		//<returns>度</returns>
		private static double ConvertDMSToD(double angle){
			// Reads the input as DD.MMSS: the whole part is degrees, the next two decimal digits
			// are minutes, and the rest are seconds. For 12.3045 this gives 12 degrees, 30 minutes
			// and 45 seconds, so the result is 12 + 0.5 + 0.0125 = 12.5125. The sign is split off
			// first so that Floor works on the absolute value.
			double sign = angle < 0.0 ? -1.0 : 1.0;
			angle = Math.Abs(angle);
			double degree = Math.Floor(angle);
			angle -= degree;
			angle *= 100.0;
			double minute = Math.Floor(angle);
			angle -= minute;
			angle *= 100.0;
			double second = angle;
			return sign * (degree + minute / 60.0 + second / 3600.0);
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の属性値を角度型で返す
		//角度型に変換できない場合0を返す
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">属性の名前</param>
		//<returns>指定の属性の値（存在しない場合は0）</returns>
		public static double GetAttributeValAng(XElement xElem, string xName){
			double result;
			try	{
				if (ExistAttribute(xElem, xName)){
					string angleStr = GetAttributeValStr(xElem, xName);
                    Brimeto.Vce.Interfaces.Units.AngularType unitType = Brimeto.Vce.Interfaces.Units.AngularType.Normal;
                    Brimeto.Vce.Interfaces.Units.AngularType mainType = Brimeto.Vce.Interfaces.Units.AngularType.Normal;
                    Brimeto.Vce.Interfaces.Units.AngularType cnvrtType = Brimeto.Vce.Interfaces.Units.AngularType.Normal;
                    bool isSearch = true;
                    try {
                        // The first attempt uses the same parser as GetElementValAng. Only if that
                        // throws does the hand-made DD.MMSS fallback below run.
                        result = _project.Units.Angular.Parse(angleStr, unitType, mainType, ref cnvrtType, Brimeto.Vce.Units.NumericParseProperties.SearchDMSProperties(isSearch));
                    } catch {
                        // The leading minus sign is removed before rewriting and put back
                        // afterwards, so the loop only has to handle digits and dots.
                        bool noSign = angleStr.Length > 0 && angleStr[0] == '-' ? false : true;
                        if (!noSign) {
                            angleStr = angleStr.Remove(0, 1);
                        }
                        // Text without '.' skips the rewrite. For example, "-45" stays as it is,
                        // parses to -45, and ConvertDMSToD(-45) gives -45 degrees.
                        if (angleStr.IndexOf('.') >= 0) {
                            bool isFirstDMS = true;
                            string buf = string.Empty;
                            for (var i = 0; i < angleStr.Length; i++) {
                                char ch = angleStr[i];
                                // The first '.' is replaced with "度". Any later '.' and any '-'
                                // are dropped. For example, "12.30.45" becomes "12度3045".
                                if (ch == '.') {
                                    if (isFirstDMS) {
                                        buf += "度";
                                        isFirstDMS = false;
                                    }
                                } else if (ch != '-') {
                                    buf += ch.ToString();
                                }
                            }
                            angleStr = buf;
                        }
                        if (!noSign) {
                            angleStr = "-" + angleStr;
                        }
                        double angle = 0.0;
                        // A failed parse leaves angle at 0, so the value passed on is 0 degrees.
                        double.TryParse(angleStr, out angle);
                        // The DD.MMSS number is turned into decimal degrees, then converted from
                        // degrees into mainType, which is Normal. A null _project throws here, and
                        // the outer catch then gives 0.0.
                        result = _project.Units.Angular.Convert(Brimeto.Vce.Interfaces.Units.AngularType.Degre, ConvertDMSToD(angle), mainType);
                    }
				} else {
					result = 0.0;
				}
			} catch {
				result = 0.0;
			}
			return result;
		}

		//<summary>
		//指定した開始要素の直下にある対象の名前の属性値を日時型で返す
		//日時型に変換できない場合DateTime.MinValueを返す
		//</summary>
		//<param name="xElem">指定した開始要素</param>
		//<param name="xName">属性の名前</param>
		//<returns>指定の属性の値（存在しない場合はDateTime.MinValue）</returns>
		public static DateTime GetAttributeValDate(XElement xElem, string xName){
			DateTime result;
			try	{
				if (ExistAttribute(xElem, xName)){
					string date = GetAttributeValStr(xElem, xName);
					// Every failure gives DateTime.MinValue, because new DateTime(), new
					// DateTime(0) and a failed TryParse all produce it.
					result = new DateTime();
					DateTime.TryParse(date, out result);
				} else {
					result = new DateTime(0);
				}
			}	catch {
				result = new DateTime(0);
			}
			return result;
		}

        //<summary>
        //指定した要素の直下にある指定の名前の要素が存在するかどうか
        //</summary>
        //<param name="xElement">指定した要素</param>
        //<param name="xName">要素の名前</param>
        //<param name="nSpacelist">ネームスペースリスト</param>
        //<returns>指定の要素が存在するかどうか</returns>
        public static bool ExistElement(XElement xElement, string xName, List<XNamespace> nSpaceList){
			// Returns true only when MoveElement finds exactly one match for some namespace and
			// name candidate, so a name that appears twice can count as absent.
			if (MoveElement(xElement, xName, nSpaceList) != null){
				return true;
			}
			return false;
		}

        //<summary>
        //指定した要素の直下にある指定の名前の属性が存在するかどうか
        //</summary>
        //<param name="xElement">指定した要素</param>
        //<param name="xName">属性の名前</param>
        //<returns>指定の属性が存在するかどうか</returns>
        public static bool ExistAttribute(XElement xElement, string xName){
			// Uses the same no-namespace, three-candidate lookup as MoveAttribute.
			if (MoveAttribute(xElement, xName) != null){
				return true;
			}
			return false;
		}
	}
}
