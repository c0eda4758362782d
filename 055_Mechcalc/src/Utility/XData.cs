/*
 * Writes and reads extended entity data under three registered application names. INERTIA_GROUP
 * holds the handles of a block, a region and fifteen drawing items; INERTIA_VALUE holds a version
 * string and nine section values; INERTIA_REGION holds a single region handle. The group and value
 * writers add the application name and then wrap the payload in "{" and "}" control strings. The
 * GetBuffer readers index the returned array by fixed positions, so the write order in
 * AppendBuffer and the read order must stay identical.
 */
using Itjp.Ijcad.DatabaseServices;
using Mechcalc.Enum;
using System;
using System.Collections.Generic;

namespace Mechcalc.Utility
{
    /// <summary>
    /// 領域にXDATAとして登録する情報
    /// </summary>
    class XData
    {
        /// <summary>
        /// 図形グループのXDATAを追加
        /// </summary>
        public static void AppendInertiaGroup(ResultBuffer rb, Handles hds)
        {
            // Layout written here: [0] application name, [1] "{", then the handles from
            // Handles.AppendBuffer, then "}". Handles.GetBuffer reads by these positions.
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, "INERTIA_GROUP"));
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataControlString, "{"));
            hds.AppendBuffer(rb);
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataControlString, "}"));
        }

        /// <summary>
        /// 計算値のXDATAを追加
        /// </summary>
        public static void AppendInertiaValue(ResultBuffer rb, CalcValues cvs)
        {
            // Layout written here: [0] application name, [1] "{", [2] version, [3]–[11] reals,
            // then "}". CalcValues.GetBuffer relies on this layout.
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, "INERTIA_VALUE"));
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataControlString, "{"));
            cvs.AppendBuffer(rb);
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataControlString, "}"));
        }

        /// <summary>
        /// 領域のハンドルのXDATAを追加
        /// </summary>
        public static void AppendInertiaRegion(ResultBuffer rb, ObjectId regionId)
        {
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, "INERTIA_REGION"));
            // This entry has no braces, so the handle sits at index 1, where GetRegionHandle reads
            // it.
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataHandle, regionId.Handle));
        }

        /// <summary>
        /// 領域のハンドルを取得
        /// </summary>
        public static Handle? GetRegionHandle(DBObject obj)
        {
            // Returns null when the object has no INERTIA_REGION data. The stored handle is read
            // back as a hexadecimal string.
            using (ResultBuffer rb = obj.GetXDataForApplication("INERTIA_REGION"))
            {
                if (rb == null)
                {
                    return null;
                }
                TypedValue[] array = rb.AsArray();
                return new Handle(Convert.ToInt64(array[1].Value.ToString(), 16));
            }
        }

        /// <summary>
        /// Handle set of one drawn group: its block, its region, and the item handles written in a
        /// fixed order.
        /// </summary>
        public class Handles
        {
            public Handle Block { get; set; }
            public Handle Region { get; set; }
            public List<Handle> ArrowItems { get; private set; }

            public Handles()
            {
                ArrowItems = new List<Handle>();
            }

            /// <summary>
            /// Fifteen item handles are added in a fixed order, and GetBuffer reads them back by
            /// position, so reordering these lines changes which entity each stored position refers
            /// to.
            /// </summary>
            public Handles(ObjectId regionId, DrawInertia draw)
                : this()
            {
                Block = draw.Block.Handle;
                Region = regionId.Handle;
                ArrowItems.Add(draw.S.Text.Handle);
                ArrowItems.Add(draw.S.Solid.Handle);
                ArrowItems.Add(draw.S.Line.Handle);
                ArrowItems.Add(draw.F.Text.Handle);
                ArrowItems.Add(draw.F.Solid.Handle);
                ArrowItems.Add(draw.F.Line.Handle);
                ArrowItems.Add(draw.M2E.Line.Handle);
                ArrowItems.Add(draw.M1E.Line.Handle);
                ArrowItems.Add(draw.M2S.Text.Handle);
                ArrowItems.Add(draw.M2S.Solid.Handle);
                ArrowItems.Add(draw.M2S.Line.Handle);
                ArrowItems.Add(draw.M1S.Text.Handle);
                ArrowItems.Add(draw.M1S.Solid.Handle);
                ArrowItems.Add(draw.M1S.Line.Handle);
                ArrowItems.Add(draw.Circle.Handle);
            }

            /// <summary>
            /// XDATA構築
            /// </summary>
            public void AppendBuffer(ResultBuffer rb)
            {
                // Block and Region go first so that the reader finds them at indices 2 and 3,
                // right after the name and "{".
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataHandle, Block));
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataHandle, Region));
                ArrowItems.ForEach(a => rb.Add(new TypedValue((int)DxfCode.ExtendedDataHandle, a)));
            }

            /// <summary>
            /// 構造計算に必要な情報取得
            /// </summary>
            public bool GetBuffer(DBObject region)
            {
                // Returns false when the region has no group data. ArrowItems is appended to, not
                // cleared, so reading twice into one instance duplicates its items.
                using (ResultBuffer rb = region.GetXDataForApplication("INERTIA_GROUP"))
                {
                    if (rb == null)
                    {
                        return false;
                    }
                    TypedValue[] array = rb.AsArray();
                    Block = new Handle(Convert.ToInt64((string)array[2].Value, 16));
                    Region = new Handle(Convert.ToInt64((string)array[3].Value, 16));
                    // Reads at most fifteen item handles (indices 4 to 18) and stops at the first
                    // entry that is not a handle, such as the closing "}".
                    for (int i = 4; i < 19; i++)
                    {
                        if ((int)array[i].TypeCode != (int)DxfCode.ExtendedDataHandle)
                        {
                            break;
                        }
                        ArrowItems.Add(new Handle(Convert.ToInt64((string)array[i].Value, 16)));
                    }
                }

                return true;
            }
        }
        
        /// <summary>
        /// Section values and angles stored with a region, kept as ValueEx so each value is
        /// formatted by its category.
        /// </summary>
        public class CalcValues
        {
            public string Version { get; set; }
            public ValueEx I1 { get; set; }
            public ValueEx I2 { get; set; }
            public ValueEx Ieff { get; set; }
            public ValueEx Sc { get; set; }
            public ValueEx St { get; set; }
            public ValueEx A { get; set; }
            public ValueEx MainAngle1 { get; set; }
            public ValueEx FAngle { get; set; }
            public ValueEx TawamiAngle { get; set; }

            public CalcValues()
            {
            }

            public CalcValues(string version, Calculate calc)
            {
                Version = version;

                // 断面性能
                I1 = calc.I1;     // [1]断面2次モーメント(強軸)
                I2 = calc.I2;     // [2]断面2次モーメント(弱軸)
                Ieff = calc.Ieff;   // [3]有効断面2次モーメント
                Sc = calc.Sc;   // [4]Sc
                St = calc.St;  // [5]St
                A = calc.A;            // [6]断面積

                // 形状
                MainAngle1 = calc.MainAngle1;
                FAngle = calc.FAngle;
                TawamiAngle = calc.TawamiAngle;
            }

            /// <summary>
            /// XDATA構築
            /// </summary>
            public void AppendBuffer(ResultBuffer rb)
            {
                // Every ValueEx property must be set before this call, because each one's Value is
                // read.
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, Version));

                // 断面性能
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataReal, I1.Value));                      // [1]断面2次モーメント(強軸)
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataReal, I2.Value));                      // [2]断面2次モーメント(弱軸)
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataReal, Ieff.Value));                    // [3]有効断面2次モーメント
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataReal, Sc.Value));                  // [4]Sc
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataReal, St.Value));                  // [5]St
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataReal, A.Value));                  // [16]断面積

                // 形状
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataReal, MainAngle1.Value));
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataReal, FAngle.Value));
                rb.Add(new TypedValue((int)DxfCode.ExtendedDataReal, TawamiAngle.Value));
            }

            /// <summary>
            /// XDATA読込
            /// </summary>
            public bool GetBuffer(DBObject region)
            {
                using (ResultBuffer rb = region.GetXDataForApplication("INERTIA_VALUE"))
                {
                    if (rb == null)
                    {
                        return false;
                    }
                    var array = rb.AsArray();
                    // Starting at 1, the pre-increment reads the version at index 2, just after
                    // the name and "{". The nine reals follow at 3 to 11 in the order AppendBuffer
                    // wrote them.
                    var i = 1;
                    Version = (string)array[++i].Value;

                    // 断面性能
                    I1 = new ValueEx((double)array[++i].Value, ValueCategory.I);                      // [1]断面2次モーメント(強軸)
                    I2 = new ValueEx((double)array[++i].Value, ValueCategory.I);                      // [2]断面2次モーメント(弱軸)
                    Ieff = new ValueEx((double)array[++i].Value, ValueCategory.I);                    // [3]有効断面2次モーメント
                    Sc = new ValueEx((double)array[++i].Value, ValueCategory.ScSt);                  // [4]Sc
                    St = new ValueEx((double)array[++i].Value, ValueCategory.ScSt);                  // [5]St
                    A = new ValueEx((double)array[++i].Value, ValueCategory.Area);                  // [16]断面積

                    // 形状
                    MainAngle1 = new ValueEx((double)array[++i].Value, ValueCategory.Angle);
                    FAngle = new ValueEx((double)array[++i].Value, ValueCategory.Angle);
                    TawamiAngle = new ValueEx((double)array[++i].Value, ValueCategory.Angle);
                }

                return true;
            }
        }
    }
}
