/*
 * Fills the choice lists of "tree"-typed definition elements from an .xtt file stored beside a
 * given schema path. ReadAll first loads or reuses the tree store held in _treeStore, which
 * persists between calls, and then looks up one tree per table and column pair. The nested types
 * model the file: GIStreestore holds GIStreelist entries, each a table and column with GIStreeinfo
 * items. The items' hierarchy strings, such as "1>2", give their depth and sort order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;
using Brimeto.Solvarix.StringExtension;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Gis;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.TemplateWorker
{
    public class TemplateXttFileWorker
    {
        #region Data Members
        private readonly IDiagnostics.IDiagnostics _diagnostics;
        /// <summary>
        /// Kept across ReadAll calls: it is created on the first successful load and afterwards
        /// reloaded in place.
        /// </summary>
        private GIStreestore _treeStore;

        #endregion

        #region Construction and Destruction

        public TemplateXttFileWorker(IDiagnostics.IDiagnostics diagnostics)
        {
            _diagnostics = diagnostics;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns false for a null or empty list, or when no tree data is available; otherwise it
        /// assigns Selection on matching elements in place and returns true.
        /// </summary>
        public bool ReadAll(string storeName, ref List<GisDefinitionModel> list)
        {
            if (list == null || list.Count == 0)
            {
                return false;
            }

            ReadTreeStore(storeName);

            // An empty store covers both a missing .xtt file on the first call and a file that
            // parsed to no records.
            if (_treeStore == null || _treeStore.Count <= 0)
            {
                return false;
            }

            foreach (var gisDefinitionModel in list)
            {
                if (gisDefinitionModel == null || string.IsNullOrEmpty(gisDefinitionModel.Name))
                {
                    continue;
                }

                var tableName = gisDefinitionModel.Name;
                foreach (var gisDefinitionElementModel in gisDefinitionModel.DefinitionElementModelList)
                {
                    // The element type is compared with "tree" case-insensitively; an element of
                    // that type that is not the string-list subtype is skipped.
                    string lower = gisDefinitionElementModel.GisType?.ToLower();
                    if (string.IsNullOrEmpty(lower) || !lower.Equals("tree"))
                    {
                        continue;
                    }

                    if (gisDefinitionElementModel is GisDefinitionStringListElementModel definitionStringListElementModel)
                    {
                        // The definition name serves as the table and the element name as the
                        // column; with no matching tree the selection becomes an empty list.
                        definitionStringListElementModel.Selection = GetTreeItems(tableName, gisDefinitionElementModel.Name);
                    }
                }
            }

            return true;
        }
        #endregion

        #region Private Methods

        private List<string> GetTreeItems(string tableName, string columnName)
        {
            if (_treeStore == null)
            {
                return new List<string>();
            }

            // TreeIndex returns -1 when no list matches, and GetTreeAtIndex turns that into null.
            var index = _treeStore.TreeIndex(tableName, columnName);
            var tree = _treeStore.GetTreeAtIndex(index);
            if (tree == null)
            {
                return new List<string>();
            }

            var listOne = new List<string>();
            // Names are returned in file order, and null items or empty names are skipped.
            foreach (var gistreeinfo in tree)
            {
                if (gistreeinfo == null || gistreeinfo.Name == "")
                {
                    continue;
                }
                listOne.Add(gistreeinfo.Name);
            }

            return listOne;
        }

        /// <summary>
        /// Only the directory and base name of the given path are used, so "data/roads.xsd" looks
        /// for "data/roads.xtt"; an empty path looks for ".xtt" in the working directory.
        /// </summary>
        private void ReadTreeStore(string forfilename)
        {
            var directory = string.Empty;
            var storeName = string.Empty;
            if (!string.IsNullOrEmpty(forfilename))
            {
                directory = System.IO.Path.GetDirectoryName(forfilename);
                storeName = System.IO.Path.GetFileNameWithoutExtension(forfilename);
            }

            var fullFileName = System.IO.Path.Combine(directory, storeName + ".xtt");
            if (System.IO.File.Exists(fullFileName))
            {
                // The first load builds the store through the constructor; later calls reuse the
                // same object, and LoadMe clears the previous content before reading.
                if (_treeStore == null)
                {
                    // note that this constructor is loading and parsing the xtt file
                    _treeStore = new GIStreestore(_diagnostics, directory, storeName);
                }
                else
                {
                    _treeStore.LoadMe(fullFileName);
                }
            }
            else
            {
                // When the file is missing, an existing store keeps whatever an earlier call
                // loaded; otherwise an empty store is created.
                EnsureTreeStore(storeName);
            }
        }

        private void EnsureTreeStore(string storename)
        {
            if (_treeStore != null)
            {
                return;
            }

            // With no store name the empty store is named "tempschema".
            if (storename == "")
            {
                _treeStore = new GIStreestore(_diagnostics, "tempschema");
            }
            else
            {
                _treeStore = new GIStreestore(_diagnostics, storename);
            }

        }
        #endregion

        #region Nested Types
        /// <summary>
        /// One tree: the table and column it belongs to, plus its items in file order.
        /// </summary>
        public class GIStreelist : List<GIStreeinfo>
        {
            public string TableName { get; set; } = "";
            public string ColumnName { get; set; } = "";

            public GIStreelist(string Tablename, string Columnname)
            {
                TableName = Tablename;
                ColumnName = Columnname;
            }
        }
        public class GIStreestore : List<GIStreelist>
        {
            private readonly IDiagnostics.IDiagnostics _diagnostics;

            public string SchemaName { get; set; } = "";
            public GIStreestore(IDiagnostics.IDiagnostics diagnostics, string schemaname)
            {
                _diagnostics = diagnostics;
                SchemaName = schemaname;
            }

            public GIStreestore(IDiagnostics.IDiagnostics diagnostics, string path, string schemaname)
            {
                _diagnostics = diagnostics;
                var combinedpath = "";
                // A schema name ending in ".xsd" or ".xml" in any case has that extension
                // replaced, e.g. "roads.xml" becomes "roads.xtt"; other names get ".xtt" appended.
                if (schemaname.ToLower().EndsWith(".xsd") || schemaname.ToLower().EndsWith(".xml"))
                {
                    combinedpath = System.IO.Path.Combine(path, schemaname.Substring(0, schemaname.Length - 4) + ".xtt");
                }
                else
                {
                    combinedpath = System.IO.Path.Combine(path, schemaname + ".xtt");
                }

                LoadMe(combinedpath);
            }

            /// <summary>
            /// Returns the position of the first list whose table and column both compare equal
            /// under string.CompareTo, or -1 when none does.
            /// </summary>
            public int TreeIndex(string tablename, string columnname)
            {
                var index = 0;
                foreach (var gistreelist in this)
                {
                    if (gistreelist.TableName.CompareTo(tablename) == 0 && gistreelist.ColumnName.CompareTo(columnname) == 0)
                    {
                        return index;
                    }

                    index++;
                }

                return -1;
            }

            public GIStreelist GetTreeAtIndex(int index)
            {
                if (index >= 0 && index < Count)
                {
                    return this[index];
                }

                return null;
            }

            public bool LoadMe(string fullfilename)
            {
                var result = false;
                // Existing lists are emptied as well as removed, so any holder of an old list sees
                // it empty after a reload.
                foreach (var gistreelist in this)
                {
                    gistreelist.TableName = "";
                    gistreelist.ColumnName = "";
                    gistreelist.Clear();
                }

                SchemaName = "";
                Clear();

                if (!System.IO.File.Exists(fullfilename))
                {
                    return result;
                }


                var stringList = fullfilename.ReadTextListFromFile();
                var tablename = "";
                var prefix = "";
                var data = "";
                var itemCount = 0;
                var i = 0;

                while (i < stringList.Count)
                {
                    // Parsing stops once fewer than three lines remain, so a trailing partial
                    // header is ignored.
                    if (i + 2 >= stringList.Count)
                    {
                        break;
                    }

                    var line1 = stringList[i++];
                    tablename = stringList[i++];
                    var line3 = stringList[i++];

                    // The first header line becomes TableName and the second ColumnName.
                    var gistreelist = new GIStreelist(line1, tablename);
                    try
                    {
                        // A count that fails to parse is logged at Debug level and treated as
                        // zero, so the next line is read as a new header.
                        itemCount = int.Parse(line3);
                    }
                    catch (Exception ex)
                    {
                        _diagnostics.CommonDiagnostics(ex, "", DiagnosticsLevel.Debug);
                        itemCount = 0;
                    }

                    for (var j = 0; j < itemCount; j++)
                    {
                        // If the count runs past the end of the file, the remaining iterations do
                        // nothing and the partly filled list is still added.
                        if (i >= stringList.Count)
                        {
                            continue;
                        }

                        data = stringList[i++];
                        var separatorIndex = data.IndexOf("@@");
                        // A missing separator, or one at position 0, skips the line, which has
                        // still been consumed from the count.
                        if (separatorIndex <= 0)
                        {
                            continue;
                        }

                        prefix = data.Substring(0, separatorIndex);
                        if (data.Length > separatorIndex + 2)
                        {
                            data = data.Substring(separatorIndex + 2);
                        }
                        else
                        {
                            data = "";
                        }

                        // One-character hierarchies and empty names are dropped, so "1>2@@Oak"
                        // gives hierarchy "1>2" and name "Oak" while "1@@Oak" is skipped.
                        if (prefix.Length <= 1 || data.Length <= 0)
                        {
                            continue;
                        }

                        var gistreeinfo = new GIStreeinfo(prefix, data);
                        gistreelist.Add(gistreeinfo);
                    }

                    Add(gistreelist);
                    result = true;
                }

                return result;
            }

        }

        public class GIStreeElement
        {
            public string heirarchy = "";
            public string name = "";

            public GIStreeElement()
            {
                heirarchy = "";
                name = "";
            }

            public GIStreeElement(string item_heirarchy, string item_name)
            {
                heirarchy = item_heirarchy;
                name = item_name;
            }
        }
        public class GIStreeinfo : IComparable
        {
            private GIStreeElement gisTreeData;


            public GIStreeinfo(string item_heirarchy, string item_name)
            {
                gisTreeData = new GIStreeElement(item_heirarchy, item_name);
            }

            /// <summary>
            /// Creates an empty element on first access when the backing field is null, so
            /// Heirarchy and Name never dereference null.
            /// </summary>
            private GIStreeElement GIStreeData
            {
                get
                {
                    if (gisTreeData == null)
                    {
                        gisTreeData = new GIStreeElement();
                    }

                    return gisTreeData;
                }
            }

            public string Heirarchy
            {
                get => GIStreeData.heirarchy;
                set => GIStreeData.heirarchy = value;
            }

            public string Name
            {
                get => GIStreeData.name;
                set => GIStreeData.name = value;
            }

            /// <summary>
            /// Counts the '&gt;' separators, so "1&gt;2&gt;3" has depth 2 and "12" has depth 0.
            /// </summary>
            public int Depth
            {
                get
                {
                    var depth = 0;
                    var heirarchy = Heirarchy;

                    for (var i = 0; i < heirarchy.Length; i++)
                    {
                        if (heirarchy[i] == '>')
                        {
                            depth++;
                        }
                    }

                    return depth;
                }
            }

            /// <summary>
            /// Splits the hierarchy on '&gt;' and keeps each non-empty part for which getint(-1)
            /// gives a non-negative number. So "1&gt;2&gt;3" yields [1,2,3] when every part parses,
            /// and the empty part in "1&gt;&gt;2" is skipped. Depth serves only as the initial
            /// capacity.
            /// </summary>
            public List<int> GetHeirarchyInts()
            {
                var intList = new List<int>(Depth);
                var partText = "";
                var part = 0;
                var heirarchy = Heirarchy;

                for (var i = 0; i < heirarchy.Length; i++) // Attempt to Parse ints
                {
                    var c = heirarchy[i];
                    if (c == '>')
                    {
                        if (partText.Length > 0)
                        {
                            part = partText.getint(-1);
                            if (part >= 0)
                            {
                                intList.Add(part);
                            }
                        }

                        partText = "";
                    }
                    else
                    {
                        partText += c;
                    }
                }

                if (partText.Length > 0)
                {
                    part = partText.getint(-1);
                    if (part >= 0)
                    {
                        intList.Add(part);
                    }
                }

                return intList;
            }

            /// <summary>
            /// Orders items by hierarchy numbers level by level, where the first differing number
            /// decides and otherwise the shorter path comes first. So [1,2] precedes [1,2,1], and
            /// [1,3] follows [1,2,5]. Any object other than a GIStreeinfo throws ArgumentException.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (!(obj is GIStreeinfo gistreeinfo))
                {
                    throw new ArgumentException("Comparison object is not a GIStreeinfo!");
                }

                var heirarchyInts = GetHeirarchyInts();
                var otherHeirarchyInts = gistreeinfo.GetHeirarchyInts();
                var commonCount = heirarchyInts.Count;
                if (otherHeirarchyInts.Count < heirarchyInts.Count)
                {
                    commonCount = otherHeirarchyInts.Count;
                }

                for (var i = 0; i < commonCount; i++)
                {
                    if (heirarchyInts[i] != otherHeirarchyInts[i])
                    {
                        return heirarchyInts[i].CompareTo(otherHeirarchyInts[i]);
                    }
                }

                return heirarchyInts.Count.CompareTo(otherHeirarchyInts.Count);
            }
        }
        #endregion
    }
}
