using System;
using System.Collections.Generic;
using System.IO;

namespace GARTEBEX.Data.Converter.Sima
{
    /// <summary>
	/// 出力用のデータバッファクラス。
	/// </summary>
	public class ExportBuffer
    {
        #region Dataメンバ

        /// <summary>
        /// A01データリスト（A00データを含む）。
        /// </summary>
        public List<AData> m_AData;
        /// <summary>
		/// Fデータリスト。
		/// </summary>
        public List<FData> m_FData;
        /// <summary>
        /// H01データリスト（H00データを含む）。
        /// </summary>
        public HData m_HData;
        /// <summary>
        /// IデータリストをI00のみ取り出して整理しやすくまとめたデータ。
        /// </summary>
        public IData m_IData;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ExportBuffer()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// A01データを構築する。
        /// </summary>
        /// <param name="no">単一座標の座標番号</param>
        public void Append_A01(int no, string name, double x, double y, double h)
        {
            // The list is created lazily, so m_AData stays null until the first call, and
            // PhysicalWrite treats null and empty alike.
            if (m_AData == null)
            {
                m_AData = new List<AData>();
            }
            // NaN marks an unknown value: it is stored with Got false and later written as an
            // empty column instead of a number, e.g. passing double.NaN for h drops the elevation
            // field from that point's line.
            bool xGot = !double.IsNaN(x);
            bool yGot = !double.IsNaN(y);
            bool hGot = !double.IsNaN(h);
            // Points are kept in call order, and repeated values of no or name are not checked;
            // every point is written exactly as appended.
            m_AData.Add(new AData(no, name, new RealBuffer(xGot, x), new RealBuffer(yGot, y), new RealBuffer(hGot, h)));
        }

        /// <summary>
        /// H01データを構築する。
        /// </summary>
        public void Append_H01(string name, string PointName, double x, double y, int pointType)
        {
            // The container and its name are fixed by the first call, and the name argument of
            // every later call is ignored, so all H01 entries share one route header.
            if (m_HData == null)
            {
                m_HData = new HData(name);
            }

            // As in Append_A01, a NaN x or y becomes a RealBuffer with Got false.
            bool xGot = !double.IsNaN(x);
            bool yGot = !double.IsNaN(y);
            HData01 hData01 = new HData01(PointName, new RealBuffer(xGot, x), new RealBuffer(yGot, y), pointType);
            m_HData.Add(hData01);
        }

		/// <summary>
		/// I01データを構築する。
		/// </summary>
        public void Append_I01(string name, IData01 iData01)
        {
            // As in Append_H01, only the first call's name is used; PhysicalWrite later writes the
            // m_IData02 entries of each stored item beneath it.
            if (m_IData == null)
            {
                m_IData = new IData(name);
            }

            m_IData.Add_I01(iData01);
        }

        /// <summary>
		/// F01～F00を構築する。
		/// </summary>
		/// <param name="fData">FDataを指定する</param>
		public void Append_F00(FData fData)
        {
            // Each FData produces both a plane block and a profile block in PhysicalWrite, in the
            // order appended.
            if (m_FData == null)
            {
                m_FData = new List<FData>();
            }

            m_FData.Add(fData);
        }

        /// <summary>
		/// ファイルに書きだす。
		/// </summary>
		/// <param name="writer">StreamWriter</param>
		public void PhysicalWrite(StreamWriter writer)
        {
            // The header lines are always written, even when every list is empty. The method only
            // writes: the caller owns the writer and must flush or close it.
            writer.WriteLine("#ART8");
            writer.WriteLine("# CREATE DRx-2012v4.77");

            // A null list and an empty list are handled the same way: the whole A section,
            // including its column header and closing lines, is skipped.
            if (m_AData != null && m_AData.Count > 0)
            {
                writer.WriteLine(" 例 Sxf.A01座標データ");
                writer.WriteLine("#A  No     座標名       X座標       Y座標        標高");
                foreach (AData aData in m_AData)
                {
                    // Each known value is rounded to seven decimals and right-aligned in 16
                    // characters, e.g. 12.3456789012 becomes six spaces then 12.3456789. An
                    // unknown value gives an empty string, so the following columns move left
                    // instead of staying blank-padded. Numbers follow the current culture because
                    // no format provider is passed.
                    string xString = "";
                    if (aData.X.Got)
                    {
                        xString = string.Format("{0, 16:F7}", Math.Round(aData.X.Value, 7));
                    }
                    string yString = "";
                    if (aData.Y.Got)
                    {
                        yString = string.Format("{0, 16:F7}", Math.Round(aData.Y.Value, 7));
                    }
                    string hString = "";
                    if (aData.H.Got)
                    {
                        hString = string.Format("{0, 16:F7}", Math.Round(aData.H.Value, 7));
                    }
                    // The point number is right-aligned in 6 characters and the name in 9, e.g.
                    // point 5 named P1 gives five spaces, 5, a colon, seven spaces and P1,
                    // followed by the coordinate columns.
                    string aDataString = String.Format("{0, 6:d}:{1, 9}{2}{3}{4}", aData.PointNo, aData.PointName, xString, yString, hString);

                    writer.WriteLine(aDataString);
                }
                writer.WriteLine("#A  No     座標名       X座標       Y座標        標高");
                writer.WriteLine("#A16");
            }

            // Inside this loop, m_FData00, m_FData03 and m_FDataM of every route, and m_BData01
            // and m_BData03 of every element, are read without null checks, so they must all be
            // set before writing.
            if (m_FData != null && m_FData.Count > 0)
            {
                foreach (FData fData in m_FData)
                {
                    writer.WriteLine("平面");
                    writer.WriteLine(" \"{0},{1}\",\"{2}\",0", fData.m_FData00.RouteNo,
                    fData.m_FData00.GroupNo, fData.m_FData00.RouteName, 2);
                    writer.WriteLine("累加距離 {0, 16:F7}", Math.Round(fData.m_FData03.StartCumulativeDist.Value, 7));

                    foreach (FDataM fDataM in fData.m_FDataM)
                    {
                        // The plane block lists only elements flagged m_IsElement, while the
                        // profile block below lists every element.
                        if (fDataM.m_IsElement)
                        {
                            writer.WriteLine("E{0,5}{1,9}", fDataM.m_BData01.PointNo, fDataM.m_BData01.PointName);
                            writer.WriteLine("ZK{0,18:F7}", Math.Round(fDataM.m_BData03.CumulativeDist.Value, 7));

                            // The W and L lines are optional for each element and appear only when
                            // the matching C01 or C02 object exists. The radius and the parameter
                            // are rounded to seven decimals like the coordinates.
                            if (fDataM.m_CData01 != null)
                            {
                                writer.WriteLine("W{0,6}{1,16:F7}", fDataM.m_CData01.SmallOrBig.Value,
                                  Math.Round(fDataM.m_CData01.Radius.Value, 7));
                            }

                            if (fDataM.m_CData02 != null)
                            {
                                writer.WriteLine("L{0,18:F7}{1,16:F7}{2,16:F7}", Math.Round(fDataM.m_CData02.Parameter.Value, 7),
                                 Math.Round(fDataM.m_CData02.StartRadius.Value, 7), Math.Round(fDataM.m_CData02.EndRadius.Value, 7));
                            }
                        }
                    }
                    writer.WriteLine("#E13");

                    writer.WriteLine("#F  道路名       デｰタ 名          0");
                    writer.WriteLine("# 縦断");
                    // The profile header repeats the plane header's route number, group and name.
                    writer.WriteLine(" \"{0},{1}\",\"{2}\",0", fData.m_FData00.RouteNo,
                    fData.m_FData00.GroupNo, fData.m_FData00.RouteName, fData.m_FData00.RouteKind.Value);
                    writer.WriteLine("累加距離 {0, 16:F7}", Math.Round(fData.m_FData03.StartCumulativeDist.Value, 7));

                    foreach (FDataM fDataM in fData.m_FDataM)
                    {
                        // C00 and C99 are independent flag lines: C00 is written before the
                        // element's E line when m_CData00 is true, and C99 after its W and L lines
                        // when m_CData99 is true.
                        if (fDataM.m_CData00)
                        {
                            writer.WriteLine("C00");
                        }

                        writer.WriteLine("E{0,5}{1,9}", fDataM.m_BData01.PointNo, fDataM.m_BData01.PointName);
                        writer.WriteLine("ZK{0,18:F7}", Math.Round(fDataM.m_BData03.CumulativeDist.Value, 7));

                        if (fDataM.m_CData01 != null)
                        {
                            writer.WriteLine("W{0,6}{1,16:F7}", fDataM.m_CData01.SmallOrBig.Value,
                              Math.Round(fDataM.m_CData01.Radius.Value, 7));
                        }

                        if (fDataM.m_CData02 != null)
                        {
                            writer.WriteLine("L{0,18:F7}{1,16:F7}{2,16:F7}", Math.Round(fDataM.m_CData02.Parameter.Value, 7),
                             Math.Round(fDataM.m_CData02.StartRadius.Value, 7), Math.Round(fDataM.m_CData02.EndRadius.Value, 7));
                        }

                        if (fDataM.m_CData99)
                        {
                            writer.WriteLine("C99");
                        }
                    }
                    // Each route ends with its own #E13 and #E pair, so n routes give n plane
                    // blocks and n profile blocks, alternating.
                    writer.WriteLine("#E13");
                    writer.WriteLine("#E");
                }
            }

            // The H section needs at least one entry; an HData that exists but is empty writes
            // nothing. Only one route header is written, always numbered 1, because all H01
            // entries share the single HData.
            if (m_HData != null)
            {
                if (m_HData != null && m_HData.m_HData01.Count > 0)
                {
                    writer.WriteLine("#H");
                    writer.WriteLine("#H{0}  {1}", 1, m_HData.RouteName);
                    foreach (HData01 hData01 in m_HData.m_HData01)
                    {
                        // AddDistance and H follow the same rule as the coordinates: rounded to
                        // seven decimals and 16 characters wide, or omitted when not Got. The
                        // point name is right-aligned in 9 characters, and the observation point
                        // type follows the numbers directly.
                        string addDistString = "";
                        if (hData01.AddDistance.Got)
                        {
                            addDistString = string.Format("{0, 16:F7}", Math.Round(hData01.AddDistance.Value, 7));
                        }
                        string hString = "";
                        if (hData01.H.Got)
                        {
                            hString = string.Format("{0, 16:F7}", Math.Round(hData01.H.Value, 7));
                        }
                        string hDataString = String.Format("{0, 9}{1}{2}{3}{4}", hData01.PointName, addDistString, hString, string.Empty, hData01.ObsPointType);
                        writer.WriteLine(hDataString);
                    }
                    writer.WriteLine("H                                     3    2");
                    writer.WriteLine("#H8");
                }
            }

            if (m_IData != null && m_IData.m_IData01.Count > 0)
            {
                writer.WriteLine("#I");
                writer.WriteLine("#I{0}  {1}", 1, m_IData.RouteName);
                foreach (IData01 iData01 in m_IData.m_IData01)
                {
                    string addDistString = string.Empty;
                    if (iData01.AddDistance.Got)
                    {
                        addDistString = string.Format("{0, 16:F7}", Math.Round(iData01.AddDistance.Value, 7));
                    }
                    string hString = string.Empty;
                    if (iData01.H.Got)
                    {
                        hString = string.Format("{0, 16:F7}", Math.Round(iData01.H.Value, 7));
                    }
                    string iDataString = String.Format("{0, 16}{1}{2}    1", iData01.PointName, addDistString, hString);
                    writer.WriteLine(iDataString);

                    // A null or empty m_IData02 writes no sub-lines for that entry.
                    if (iData01.m_IData02 != null && iData01.m_IData02.Count > 0)
                    {
                        foreach (IData02 iData02 in iData01.m_IData02)
                        {
                            string subAddDistString = string.Empty;
                            if (iData02.AddDistance.Got)
                            {
                                subAddDistString = string.Format("{0, 16:F7}", Math.Round(iData02.AddDistance.Value, 7));
                            }
                            string subHString = string.Empty;
                            if (iData02.H.Got)
                            {
                                subHString = string.Format("{0, 16:F7}", Math.Round(iData02.H.Value, 7));
                            }
                            string iSubDataString = string.Format("I{0, 16}{1}{2}    2", iData02.PointName, subAddDistString, subHString);
                            writer.WriteLine(iSubDataString);
                        }
                    }
                }
                writer.WriteLine("II");
                writer.WriteLine("#I8");
            }
            writer.WriteLine("#I4");
            writer.WriteLine("#I9");
        }

        #endregion
    }
}
