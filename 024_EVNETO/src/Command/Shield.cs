/*
 * Stores shield data as extended data in the drawing. A Shield holds a page node id, its own
 * handle and a list of wire handles. SaveTo writes the wire handles into an object's XData under
 * the application name "Shield", and LoadFrom rebuilds a Shield from that XData. The nested Style
 * keeps offset, line type and line scale as positional XData on the drawing's linetype table, and
 * its Input method lets the user edit a Style through FormShield.
 */
using System;

using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;

using EVNETO.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using EVNETO.Common.Utility;

namespace EVNETO.Command
{
    /// <summary>
    /// シールド
    /// </summary>
    public class Shield
    {
        /// <summary>
        /// The application name is the class name, "Shield". Renaming the class changes the key
        /// under which existing XData is found.
        /// </summary>
        public static string XDName => typeof(Shield).Name;

        public IEnumerable<string> WireHandles => _wireHandles;

        private List<string> _wireHandles = new List<string>();

        public long PageNodeId { get; private set; }

        public string Handle { get; private set; }

        public Shield(ObjectId id, long pageNodeId, IEnumerable<string> handles)
        {
            PageNodeId = pageNodeId;
            _wireHandles.AddRange(handles);
            // Handle is taken from the ObjectId given here; SaveTo overwrites it with the handle
            // of the object it writes to.
            Handle = id.Handle.ToString();
        }

        /// <summary>
        /// Returns false when the id has no database. Otherwise it registers the application name
        /// before opening the transaction, since XData can only be written under a registered
        /// application name, then commits and returns true.
        /// </summary>
        public bool SaveTo(ObjectId idBlkRef)
        {
            Database db = idBlkRef.Database;
            if (db == null)
            {
                return false;
            }

            // アプリ登録
            XDataUtility.RegAppName(db, XDName);

            using (Transaction tran = db.TransactionManager.StartTransaction())
            {
                DBObject dbo = tran.GetObject(idBlkRef, OpenMode.ForWrite);

                // The first value is the application name, followed by each wire handle as an
                // ASCII string in WireHandles order. LoadWireHandles reads them back in the same
                // order.
                List<TypedValue> values = new List<TypedValue>();
                values.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, XDName));
                foreach (string handle in WireHandles)
                {
                    values.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, handle));
                }
                ResultBuffer rb = new ResultBuffer(values.ToArray());

                dbo.XData = rb;

                Handle = idBlkRef.Handle.ToString();

                tran.Commit();

                return true;
            }
        }

        /// <summary>
        /// Returns null both when the id has no database and when the object has no XData for this
        /// application. A Shield saved with no wires returns an empty list instead.
        /// </summary>
        public static List<string> LoadWireHandles(ObjectId idBlkRef)
        {
            Database db = idBlkRef.Database;
            if (db == null)
            {
                return null;
            }

            List<string> handles = new List<string>();
            using (Transaction tran = db.TransactionManager.StartTransaction())
            {
                DBObject dbo = tran.GetObject(idBlkRef, OpenMode.ForRead);
                ResultBuffer rb = dbo.GetXDataForApplication(XDName);
                if (rb == null)
                {
                    return null;
                }

                foreach (TypedValue typedValue in rb.AsArray())
                {
                    // Only the application name entry is skipped; every other value is kept as its
                    // string form.
                    if (typedValue.TypeCode == (int)DxfCode.ExtendedDataRegAppName)
                    {
                        continue;
                    }

                    handles.Add(typedValue.Value.ToString());
                }
            }

            return handles;
        }

        public static Shield LoadFrom(long pageNodeId, ObjectId idBlkRef)
        {
            List<string> handles = LoadWireHandles(idBlkRef);
            if (handles == null)
            {
                return null;
            }

            return new Shield(idBlkRef, pageNodeId, handles);
        }

        public class Style
        {
            public const string XDName = "EVNETOShieldStyle";

            /// <summary>
            /// These defaults apply when a Style is created directly. Load keeps them for any
            /// position the stored XData does not reach.
            /// </summary>
            public double Offset { get; set; } = 2.5;
            public string LineType { get; set; } = "Continuous";
            public double LineScale { get; set; } = 1.0;

            /// <summary>
            /// Returns null when the linetype table has no XData under this name, so callers must
            /// handle a missing style. Values are read by position: index 0 is the application
            /// name, 1 is Offset, 2 is LineType and 3 is LineScale. Any extra entries are ignored.
            /// </summary>
            public static Style Load(Database db)
            {
                ObjectId idTableLt = db.LinetypeTableId;
                using (Transaction tran = db.TransactionManager.StartTransaction())
                {
                    LinetypeTable lt = tran.GetObject(idTableLt, OpenMode.ForRead) as LinetypeTable;
                    ResultBuffer rb = lt.GetXDataForApplication(XDName);
                    if (rb == null)
                    {
                        return null;
                    }

                    Style style = new Style();
                    TypedValue[] arr = rb.AsArray();
                    for (int i = 0; i < arr.Length; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                // XD用の名前はスキップ
                                break;

                            case 1:
                                {
                                    style.Offset = Convert.ToDouble(arr[i].Value);
                                }
                                break;
                            case 2:
                                {
                                    style.LineType = Convert.ToString(arr[i].Value);
                                }
                                break;
                            case 3:
                                {
                                    style.LineScale = Convert.ToDouble(arr[i].Value);
                                }
                                break;
                        }
                    }
                    return style;
                }
            }

            public static void Save(Database db, Style style)
            {
                ObjectId idTableLt = db.LinetypeTableId;
                XDataUtility.RegAppName(db, XDName);
                using (Transaction tran = db.TransactionManager.StartTransaction())
                {
                    DBObject dbo = tran.GetObject(idTableLt, OpenMode.ForWrite);
                    // The order here must match the positions Load reads; changing it shifts every
                    // value on the next load.
                    ResultBuffer rb = new ResultBuffer(new TypedValue[] { 
                        new TypedValue((int)DxfCode.ExtendedDataRegAppName, XDName),
                        new TypedValue((int)DxfCode.ExtendedDataReal, style.Offset),
                        new TypedValue((int)DxfCode.ExtendedDataAsciiString, style.LineType),
                        new TypedValue((int)DxfCode.ExtendedDataReal, style.LineScale)
                    });
                    dbo.XData = rb;
                    tran.Commit();
                }
            }

            /// <summary>
            /// Collects every linetype name in the drawing for the form's list. The edited values
            /// are copied into style only when the dialog returns OK; on any other result style is
            /// left unchanged and false is returned.
            /// </summary>
            public static bool Input(Database db, Style style)
            {
                ObjectId idTableLt = db.LinetypeTableId;
                List<string> ltypes = new List<string>();
                using (Transaction tran = db.TransactionManager.StartTransaction())
                {
                    LinetypeTable lt = tran.GetObject(idTableLt, OpenMode.ForRead) as LinetypeTable;
                    foreach (ObjectId idRecord in lt as SymbolTable)
                    {
                        LinetypeTableRecord record = tran.GetObject(idRecord, OpenMode.ForRead) as LinetypeTableRecord;
                        ltypes.Add(record.Name);
                    }
                }

                using (EVNETO.GUI.FormShield frm = new EVNETO.GUI.FormShield())
                {
                    // 初期値設定
                    frm.Offset = style.Offset;
                    frm.LineType = style.LineType;
                    frm.LineScale = style.LineScale;

                    ltypes.ForEach(lt => frm.Items.Add(lt));

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        style.Offset = frm.Offset;
                        style.LineType = frm.LineType;
                        style.LineScale = frm.LineScale;

                        return true;
                    }
                }

                return false;
            }
        }
    }
}
