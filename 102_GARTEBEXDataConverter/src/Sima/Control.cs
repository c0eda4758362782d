/*
 * Reads a comma-separated survey file one non-blank line at a time and turns its records into
 * project objects: points, cross sections on an alignment, horizontal alignments, edge polylines
 * and circles. A caller opens the file and then alternates GetNext and Process. GetNext classifies
 * the next line by its first field, tracks which block it sits in, and fills the typed buffers
 * through SetValuesToFields. Process then acts on the record kind and buffer values that GetNext
 * left behind. State carries from record to record: the previous record kind lets a radius line
 * attach a circle to the point before it, route records build up in m_FData until the route end
 * record, and finished routes stay in m_hFDataResult for later cross sections and branch routes.
 * PostProcess finishes the raw data block, and Close or Dispose releases the reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Graphics;

using Brimeto.Sdk.UserInterfaces;

namespace GARTEBEX.Data.Converter.Sima
{
    /// <summary>
    /// Controlクラス（SIMAファイルの読込とバッファを管理する）
    /// </summary>
    public class Control : IDisposable
    {
        #region 定数定義

        /// <summary>
        /// Route kinds come from the fifth field of a route start record. Main and branch kinds
        /// become alignments at the route end, and the two side kinds become edge polylines. A
        /// branch route is accepted only while no main route with the same group number has been
        /// recorded.
        /// </summary>
        private const int ROUTE_KIND_MAIN = 2;          // 路線開始
        private const int ROUTE_KIND_BRANCH = 3;        // 分岐
        private const int ROUTE_KIND_SIDE_MAIN = 4;     // サイド路線開始
        private const int ROUTE_KIND_SIDE_BRANCH = 5;   // サイド分岐

        /// <summary>
        /// Joined between a clashing point name and a counter, so a second "A" becomes "A_1", a
        /// third "A_2", and so on until the name is unused.
        /// </summary>
        private const string DEF_SPANSTR = "_";

        /// <summary>
        /// Serial number passed to Concordance.Lookup to reach the container that receives the edge
        /// polylines and the circles.
        /// </summary>
        private const uint PLAN_MAP_CONTAINER = 2;      // 平面図コンテナ
        private const uint LAYER_LINE_STYLE = 7;        // 新規レイヤの線種
        private const uint CIRCLE_LINE_STYLE = 12;      // 円の線種

        /// <summary>
        /// Start or end radii of zero in a spiral record are replaced with this value before the
        /// spiral data is stored on the route point.
        /// </summary>
        private const double INFINITE_RADIUS = double.PositiveInfinity;    // 半径ゼロ（無限大）の置換値

        #endregion 定数定義

        #region メンバ変数

        /// <summary>
        /// Names of points created during this import. They are checked together with m_CurPoints,
        /// so two records in the same file that share a name still get distinct names.
        /// </summary>
        private List<string> m_OutPoints = new List<string>();          // 追加ポイント情報
        /// <summary>
        /// Names of points that already existed in the project when this object was built; filled
        /// only in the constructor and never updated afterwards.
        /// </summary>
        private List<string> m_CurPoints = new List<string>();          // 現在ポイント情報
        /// <summary>
        /// True for every duplicate-name setting except Skip; when false, a record whose name
        /// matches an existing project point is dropped instead of renamed.
        /// </summary>
        private bool m_bPointSameName;              // ポイント設定（重複名箇所を自動変換する）
        /// <summary>
        /// When true, points with no name are created at the end of the point block, named with
        /// their point number.
        /// </summary>
        private bool m_bPointNoName;                // ポイント設定（名称なしのポイントに番号名を付ける）

        /// <summary>
        /// Source of the project and the sink for report messages; the null checks in the reporting
        /// and creation methods return quietly when it is missing.
        /// </summary>
        private FileReader m_pFileReader;

        internal string         m_sFileName;        // ファイル名
        private StreamReader    m_pFile;            // ファイルへの StreamReader
        /// <summary>
        /// Counts every line read, blank ones included, so error messages can cite how far reading
        /// has gone.
        /// </summary>
        private int             m_nLineRead;        // 行数カウンタ
        /// <summary>
        /// Grows only for non-blank lines, by the character count plus one for the line break;
        /// blank lines add nothing here even though they raise the line counter.
        /// </summary>
        private int             m_nBytes;           // ファイルの読み込まれたバイト数カウンタ

        /// <summary>
        /// Created on first use by the RawDataBlock property, not in the constructor.
        /// </summary>
        private RawDataBlock  m_pRawDataBlock;      // 生データブロック
        private PointManager  m_pPointManager;      // ポイントマネージャ

        /// <summary>
        /// Alignment that receives cross sections. Under the InAlignment setting it is fixed in the
        /// constructor; under the Alignment setting it is searched for at each cross section start.
        /// </summary>
        private Brimeto.Vce.Alignment.ProfileView m_pProfileView;       // 断面の記録先線形

        /// <summary>
        /// Block flags are set by a block start head and cleared by the matching end head in
        /// GetNext. A record that appears outside its block is reclassified as NONE, so Process
        /// ignores it.
        /// </summary>
        private bool      m_bInPointBlock;          // 座標データブロック内
        private bool      m_bInCrossSectionBlock;   // 断面データブロック内
        private bool      m_bInCurveBlock;          // 曲線データブロックフラグ
        private bool      m_bInRouteBlock;          // 路線データブロック内

        /// <summary>
        /// Kind of the record just read. GetNext sets it, and SetValuesToFields and Process branch
        /// on it.
        /// </summary>
        private SRType    m_nSRTypeCode;            // 当該レコード種別
        /// <summary>
        /// Set when a cross section or one of its points lacks required values or fails to
        /// register. While set, later cross section points are skipped; the next cross section
        /// record that registers successfully clears it.
        /// </summary>
        private bool      m_bErrSRType;             // 断面点エラーフラグ（true：エラー検出）

        /// <summary>
        /// Numbered points from the current point block. GetPointPosition searches them by number
        /// before trying names. The list is recreated at each point block start, so only the latest
        /// block can be found by number.
        /// </summary>
        private List<AData>   m_PAData;             // ポイントデータ一時保存リスト
        /// <summary>
        /// Unnamed points held back until the point block ends, when they may be created under
        /// numeric names.
        /// </summary>
        private List<AData>   m_LAData;             // 名称なしポイントデータ一時保存リスト

        /// <summary>
        /// Route being built between an accepted route start and the route end; null whenever no
        /// accepted route is open, which makes the route point and curve cases of Process do
        /// nothing.
        /// </summary>
        private FData         m_FData;              // 当該路線データ
        /// <summary>
        /// Routes whose alignment received at least one segment; stays null until the first such
        /// route. It answers ExistsPrincipalLine and the search for a cross section's alignment by
        /// route number.
        /// </summary>
        private List<FDataResult>  m_hFDataResult;  // 路線記録情報リスト

        /// <summary>
        /// Record kind seen before the current one. It is saved at the top of GetNext so that a
        /// radius line can be tied to a point record directly before it.
        /// </summary>
        private SRType             m_SRType;        // 直前のレコード種別

        private CrossSectionRegisterer  m_pCrossSectionRegisterer;      // クロスセクション記録クラス

        private AlignmentRegisterer     m_pAlignmentRegisterer;         // 線形記録クラス

        /// <summary>
        /// Buffers are reset at the start of every SetValuesToFields call, so a field missing from
        /// a record reads as not Got instead of keeping the previous record's value. Numeric
        /// identifiers keep their text in String and only use the parse to set Got.
        /// </summary>
        private StrBuffer m_BuffAttrPNo = new StrBuffer();      // 属性1（ポイント番号)
        private StrBuffer m_BuffAttrPName = new StrBuffer();    // 属性2（ポイント名）
        private RealBuffer m_BuffAttrPX = new RealBuffer();     // 属性3（X座標）
        private RealBuffer m_BuffAttrPY = new RealBuffer();     // 属性4（Y座標）
        private RealBuffer m_BuffAttrPH = new RealBuffer();     // 属性5（H座標）
        private StrBuffer m_BufCRSRouteNo = new StrBuffer();    // 断面開始 路線番号
        private StrBuffer m_BufCRSName = new StrBuffer();       // 断面開始 路線名
        private StrBuffer m_BufCRSSName = new StrBuffer();      // 断面 属性1
        private RealBuffer m_BufCRSAttr2 = new RealBuffer();    // 断面 属性2
        private RealBuffer m_BufCRSAttr3 = new RealBuffer();    // 断面 属性3
        private RealBuffer m_BufCRSAttr4 = new RealBuffer();    // 断面 属性4
        private StrBuffer m_BufCRSPName = new StrBuffer();      // 断面点 属性1（点名）
        private RealBuffer m_BufCRSPAttr2 = new RealBuffer();   // 断面点 属性2
        private RealBuffer m_BufCRSPAttr3 = new RealBuffer();   // 断面点 属性3
        private IntBuffer m_nCData01Bbox = new IntBuffer();     // 曲線データ1 属性1
        private RealBuffer m_BufCData01R = new RealBuffer();    // 曲線データ1 R
        private RealBuffer m_BufCDATAPara = new RealBuffer();   // Parameter
        private RealBuffer m_BufCDATARS = new RealBuffer();     // 始点R
        private RealBuffer m_BufCDATARE = new RealBuffer();     // 終点R
        private RealBuffer m_BufCData03Val1 = new RealBuffer(); // 曲線データ3 属性1
        private RealBuffer m_BufCData03Val2 = new RealBuffer(); // 曲線データ3 属性2
        private StrBuffer m_BufCData04No = new StrBuffer();     // 曲線データ4 属性1
        private StrBuffer m_BufCData04Name = new StrBuffer();   // 曲線データ4 属性2
        private StrBuffer m_BufBData01PNo = new StrBuffer();    // 路線点 ポイント番号
        private StrBuffer m_BufBData01PName = new StrBuffer();  // 路線点 ポイント名
        private RealBuffer m_BufBData03Dist = new RealBuffer(); // 累積距離
        private StrBuffer m_BufBData02No = new StrBuffer();     // 路線データ2 属性1
        private StrBuffer m_BufBData02Name = new StrBuffer();   // 路線データ2 属性2
        private RealBuffer m_BufBData02Val1 = new RealBuffer(); // 路線データ2 属性3
        private RealBuffer m_BufBData02Val2 = new RealBuffer(); // 路線データ2 属性4
        private StrBuffer m_BufFRouteNo = new StrBuffer();      // 路線番号
        private StrBuffer m_BufFGroupNo = new StrBuffer();      // 多分岐識別番号
        private StrBuffer m_BufFRouteName = new StrBuffer();    // 路線名
        private IntBuffer m_nFRouteKind = new IntBuffer();      // 路線種別
        private RealBuffer m_BufAttrSdis = new RealBuffer();    // 累積距離始点
        private RealBuffer m_BufF03Val2 = new RealBuffer();     // 路線データ3 属性2
        private RealBuffer m_BufF03Val3 = new RealBuffer();     // 路線データ3 属性3

        /// <summary>
        /// Name and centre are captured from each point record inside a point block. The radius
        /// comes from the record that follows, and together they build a circle in the default case
        /// of Process.
        /// </summary>
        private string   m_sCircleName = string.Empty;                         // 円を配置する場合の名称
        private Point3D  m_ptCircleCenterPoint = Point3D.Undefined;            // 円を配置する場合の中心点座標
        private RealBuffer m_BufCircleRadius = new RealBuffer();               // 円を配置する場合の半径

        #endregion メンバ変数

        #region コンストラクタ

        /// <summary>
        /// Controlクラスのコンストラクタ
        /// </summary>
        /// <param name="oFileReader">
        /// FileReaderクラスの引数を指定
        /// 変換するファイルをストアするのに使用するメソッドを提供
        /// </param>
        /// <param name="sFileName">読み込むファイル名</param>
        public Control(FileReader oFileReader, string sFileName)
        {
            // Must be set before the point loop below, which reaches the project through it.
            m_pFileReader = oFileReader;

            // ポイント設定（重複名箇所を自動変換する）
            m_bPointSameName = ImportCmd.ImportSettings.Settings.PointSameName != ImportSettings.PointSameNameSetting.Skip;

            m_bPointNoName = ImportCmd.ImportSettings.Settings.PointNoName == ImportSettings.PointNoNameSetting.CreateName;

            m_nLineRead = 0;

            m_nBytes = 0;

            m_sFileName = sFileName;

            // 既存ポイント情報の初期化
            foreach (object item in PointCollection.ProvidePointCollection(m_pFileReader.TheProject))
            {
                Brimeto.Vce.Coordinates.Point point = item as Brimeto.Vce.Coordinates.Point;

                // ポイント情報検出
                if (point != null)
                {
                    m_CurPoints.Add(point.Name);
                }
            }

            this.m_pRawDataBlock = null;

            // Point manager used to create points without coordinates and to find points by name
            // in GetPointPosition.
            m_pPointManager = RawDataContainer.ProvideRawDataContainer(m_pFileReader.TheProject).PointManager;

            this.m_pProfileView = null;

            // With the InAlignment setting, every cross section goes to the single alignment named
            // by its serial number. The explicit cast throws InvalidCastException if the object
            // found is not a ProfileView.
            if (ImportCmd.ImportSettings.Settings.CrossSectionAlignment == ImportSettings.CrossSectionAlignmentSetting.InAlignment)
            {   // クロスセクションの記録先は指定線形

                m_pProfileView = (ProfileView)m_pFileReader.TheProject.Concordance.Lookup(ImportCmd.ImportSettings.Settings.AlignmentSerialNumber);
            }

            // バッファ情報の初期化
            InitializeBuffer();
        }

        #endregion コンストラクタ

        #region 内部メソッド

        /// <summary>
        /// 処理時に不可欠となる各情報を初期化処理する
        /// </summary>
        public void InitializeBuffer()
        {
            // Also run from the constructor so that every buffer starts in the not-Got state. The
            // circle radius is reset here as well, so a radius stays Got only until the next
            // record is parsed.
            m_BuffAttrPNo.Initialize();     // 属性1（ポイント番号)
            m_BuffAttrPName.Initialize();   // 属性2（ポイント名）
            m_BuffAttrPX.Initialize();      // 属性3（X座標）
            m_BuffAttrPY.Initialize();      // 属性4（Y座標）
            m_BuffAttrPH.Initialize();      // 属性5（H座標）
            m_BufCRSRouteNo.Initialize();
            m_BufCRSName.Initialize();
            m_BufCRSSName.Initialize();
            m_BufCRSAttr2.Initialize();
            m_BufCRSAttr3.Initialize();
            m_BufCRSAttr4.Initialize();
            m_BufCRSPName.Initialize();
            m_BufCRSPAttr2.Initialize();
            m_BufCRSPAttr3.Initialize();
            m_nCData01Bbox.Initialize();
            m_BufCData01R.Initialize();         // R
            m_BufCDATAPara.Initialize();        // Parameter
            m_BufCDATARS.Initialize();          // 始点R
            m_BufCDATARE.Initialize();          // 終点R
            m_BufCData03Val1.Initialize();
            m_BufCData03Val2.Initialize();
            m_BufCData04No.Initialize();
            m_BufCData04Name.Initialize();
            m_BufBData01PNo.Initialize();
            m_BufBData01PName.Initialize();
            m_BufBData03Dist.Initialize();
            m_BufBData02No.Initialize();
            m_BufBData02Name.Initialize();
            m_BufBData02Val1.Initialize();
            m_BufBData02Val2.Initialize();
            m_BufFRouteNo.Initialize();
            m_BufFGroupNo.Initialize();
            m_BufFRouteName.Initialize();
            m_nFRouteKind.Initialize();
            m_BufAttrSdis.Initialize();     // 累積距離始点
            m_BufF03Val2.Initialize();
            m_BufF03Val3.Initialize();
            m_BufCircleRadius.Initialize();
        }

        /// <summary>
        /// SIMAファイルをオープンする
        /// </summary>
        /// <returns>成功：true、失敗。false</returns>
        public bool Open()
        {
            // SIMAファイルが未指定である
            if (0 >= m_sFileName.Length)
            {
                // An empty file name returns false without touching the disk.
                return false;
            }

            // ファイルをオープンする
            m_pFile = new StreamReader(m_sFileName, Encoding.Default);

            // オープン失敗
            if (null == m_pFile)
            {
                // エラー格納
                m_pFileReader.AddReportMessage(LogReportMessageType.Error, string.Format(AssemblyContext.GetResourceString("Msg_Error_sFileOpen", true), m_sFileName), 0);
            }

            return (m_pFile != null);
        }

        /// <summary>
        /// ファイルから空行以外の１行を読み込む
        /// </summary>
        /// <returns></returns>
        public string ReadLine()
        {
            // Skips lines that are empty after trimming. For example, with "SA", an empty line, a
            // line of spaces, and then "SX,1,P,1,2" still to come, the second call reads three
            // lines: LinesRead rises by 3 and Bytes by the length of the "SX" line plus 1. Returns
            // null at end of file.
            string sStr;

            // 読み込み
            while (true)
            {
                // 行取得
                sStr = m_pFile.ReadLine();

                // EOFに達した
                if (null == sStr)
                {
                    break;
                }
                else
                {
                    // 行をカウントする
                    m_nLineRead++;

                    if (0 < sStr.Trim().Length)   // 文字がある
                    {
                        // バイト数を加算する
                        m_nBytes += sStr.Length + 1; // 改行文字を加える
                        break;
                    }
                }
            }   // end while (true)


            return sStr;
        }

        /// <summary>
        /// ファイルから１行を読み込む
        /// </summary>
        /// <param name="sStr">
        /// ファイルから読込んだ文字格納変数
        /// </param>
        /// <returns></returns>
        public bool Read(ref string sStr)
        {
            // 行を読み込む
            sStr = ReadLine();

            // EOFに達した
            if (null == sStr)
            {
                return false;
            }
    
            return true;
        }

        /// <summary>
        /// カンマで区切った文字をsaFieldsに格納する
        /// </summary>
        /// <returns>格納した項目数</returns>
        public int GetFields(string sStr, string[] saFields)
        {
            // Splits on every comma and trims each part into saFields, starting at index 0, and
            // returns the part count. The array must hold at least one more slot than the line has
            // commas. "SX, 1 ,P1,100.0" gives "SX","1","P1","100.0" and returns 4; "A," gives
            // "A","" and returns 2; a null line returns 0.
            string[] saStrings;
            int nCount;
            int nRet = 0;

            // 文字列が未設定時なら終了
            if (null == sStr)
            {
                return nRet;
            }

            // カンマで文字列を分割する
            char[] cSeparator = { ',' };

            saStrings = sStr.Split(cSeparator);

            // 分割数
            int nStrings = saStrings.Length;

            for (nCount = 0; nCount < nStrings; nCount++)
            {
                saFields[nRet++] = saStrings[nCount].Trim();
            }

            // 切り取った文字列を検索してNULLがあれば「""」を格納する
            for (nCount = 0; nCount < nRet; nCount++)
            {
                if (null == saFields[nCount])
                {
                    saFields[nCount] = "";
                }
            }

            return nRet;
        }

        /// <summary>
        /// 整数取得（サブルーチン）
        /// </summary>
        /// <param name="sOrigin">整数値文字</param>
        /// <param name="got">整数値文字有無</param>
        /// <param name="val">整数値</param>
        /// <returns></returns>
        public bool GetIntValue(string sOrigin, ref bool got, ref int val)
        {
            // 整数値文字格納
            got = false;
            // An empty field is not an error: the method returns true with got left false and val
            // untouched, which is how optional fields are handled. Text that is not an integer
            // logs an error with the current line count and returns false. Only FormatException is
            // caught; an OverflowException from int.Parse reaches the caller.
            if (0 < sOrigin.Length)
            {
                try
                {
                    //  整数値文字を整数値に変換
                    val = int.Parse(sOrigin);
                }
                catch (FormatException)
                {
                    AddReportMessage(LogReportMessageType.Error, string.Format(AssemblyContext.GetResourceString("Msg_Error_Convert", true), LinesRead));
                    return false;
                }

                got = true;     // このバッファ正しく設定ok
            }

            return true;
        }

        /// <summary>
        /// 実数取得（サブルーチン）
        /// </summary>
        /// <param name="sOrigin">実数値文字</param>
        /// <param name="got">実数値文字有無</param>
        /// <param name="val">実数値</param>
        /// <returns></returns>
        public bool GetRealValue(string sOrigin, ref bool got, ref double val)
        {
            // 実数値文字格納
            got = false;
            // Same contract as GetIntValue for real numbers. Parsing uses the invariant culture,
            // so "12.5" reads as twelve and a half whatever the machine's locale.
            if (0 < sOrigin.Length)
            {
                try
                {
                    val = double.Parse(sOrigin, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    AddReportMessage(LogReportMessageType.Error, string.Format(AssemblyContext.GetResourceString("Msg_Error_Convert", true), LinesRead));
                    return false;
                }

                got = true;     // このバッファ正しく設定ok
            }

            return true;
        }

        /// <summary>
        /// 取得した項目から各バッファに値を格納
        /// </summary>
        /// <param name="nField">項目数</param>
        /// <param name="saFields">項目</param>
        /// <returns>変換エラーで中断した場合、または円の半径を取得した場合 true</returns>
        public bool SetValuesToFields(int nField, string[] saFields)
        {
            // Scratch target for identifiers that are only checked as integers; their text stays
            // in the String buffer. The method returns true at the first field that fails to
            // convert, leaving the later fields of that record unset. GetNext does not look at the
            // return value.
            int nValue = 0;

            // バッファ初期化
            InitializeBuffer();

            // Field 0 holds the record head, so data starts at index 1. Each "n < nField" test
            // only reads field n when the line actually has it.
            switch (m_nSRTypeCode)
            {
                // ポイント
                case SRType.C_RECORD_POINT:

                    if (1 < nField)
                    {
                        // For "SX,12,BM1,-1234.5,567.8,10.2" the point number is "12" (Got), the
                        // name "BM1", X -1234.5, Y 567.8 and H 10.2. Missing trailing fields
                        // simply stay not Got.
                        m_BuffAttrPNo.String = saFields[1].Trim();      // 属性1（ポイント番号)
                        if (false == GetIntValue(saFields[1].Trim(), ref m_BuffAttrPNo.Got, ref nValue))
                        {
                            return true;
                        }
                    }

                    if (2 < nField)
                    {
                        m_BuffAttrPName.String = saFields[2].Trim();    // 属性2（ポイント名）
                    }

                    if (3 < nField)
                    {
                        if (false == GetRealValue(saFields[3].Trim(), ref m_BuffAttrPX.Got, ref m_BuffAttrPX.Value))    // 属性3（X座標）
                        {
                            return true;
                        }
                    }

                    if (4 < nField)
                    {
                        if (false == GetRealValue(saFields[4].Trim(), ref m_BuffAttrPY.Got, ref m_BuffAttrPY.Value))    // 属性4（Y座標）
                        {
                            return true;
                        }
                    }

                    if (5 < nField)
                    {
                        if (false == GetRealValue(saFields[5].Trim(), ref m_BuffAttrPH.Got, ref m_BuffAttrPH.Value))    // 属性5（H座標）
                        {
                            return true;
                        }
                    }

                    break;

                // 断面開始
                case SRType.C_RECORD_CROSSSECTION_START:

                    // The route number must be an integer but is kept as text. Process falls back
                    // to it when the section has no route name.
                    if (1 < nField)
                    {
                        m_BufCRSRouteNo.String = saFields[1].Trim();
                        if (false == GetIntValue(saFields[1].Trim(), ref m_BufCRSRouteNo.Got, ref nValue))
                        {
                            return true;
                        }
                    }

                    if (2 < nField)
                    {
                        m_BufCRSName.String = saFields[2].Trim();
                    }

                    break;

                // 断面
                case SRType.C_RECORD_CROSSSECTION:

                    // The name is free text. Field 3 is the one Process requires; fields 2 and 4
                    // are passed on whether or not they parsed.
                    if (1 < nField)
                    {
                        m_BufCRSSName.String = saFields[1].Trim();
                    }

                    if (2 < nField)
                    {
                        if (false == GetRealValue(saFields[2].Trim(), ref m_BufCRSAttr2.Got, ref m_BufCRSAttr2.Value))
                        {
                            return true;
                        }
                    }

                    if (3 < nField)
                    {
                        if (false == GetRealValue(saFields[3].Trim(), ref m_BufCRSAttr3.Got, ref m_BufCRSAttr3.Value))
                        {
                            return true;
                        }
                    }

                    if (4 < nField)
                    {
                        if (false == GetRealValue(saFields[4].Trim(), ref m_BufCRSAttr4.Got, ref m_BufCRSAttr4.Value))
                        {
                            return true;
                        }
                    }

                    break;

                // 断面点
                case SRType.C_RECORD_CROSSSECTION_POINT:

                    // A cross section point needs both numeric fields; if either is missing,
                    // Process sets the error flag.
                    if (1 < nField)
                    {
                        m_BufCRSPName.String = saFields[1].Trim();
                    }

                    if (2 < nField)
                    {
                        if (false == GetRealValue(saFields[2].Trim(), ref m_BufCRSPAttr2.Got, ref m_BufCRSPAttr2.Value))
                        {
                            return true;
                        }
                    }

                    if (3 < nField)
                    {
                        if (false == GetRealValue(saFields[3].Trim(), ref m_BufCRSPAttr3.Got, ref m_BufCRSPAttr3.Value))
                        {
                            return true;
                        }
                    }

                    break;

                // 曲線データ1
                case SRType.C_RECORD_CDATA01:

                    // Field 1 is parsed as an integer into the buffer's Value, and field 2 is the
                    // arc radius that Process hands to AddArc.
                    if (1 < nField)
                    {
                        if (false == GetIntValue(saFields[1].Trim(), ref m_nCData01Bbox.Got, ref m_nCData01Bbox.Value))
                        {
                            return true;
                        }
                    }

                    if (2 < nField)
                    {
                        if (false == GetRealValue(saFields[2].Trim(), ref m_BufCData01R.Got, ref m_BufCData01R.Value))  // R
                        {
                            return true;
                        }
                    }

                    break;

                // 曲線データ2
                case SRType.C_RECORD_CDATA02:

                    // Spiral parameter, start radius and end radius. All three must be Got for
                    // Process to attach spiral data.
                    if (1 < nField)
                    {
                        if (false == GetRealValue(saFields[1].Trim(), ref m_BufCDATAPara.Got, ref m_BufCDATAPara.Value))    // パラメータ
                        {
                            return true;
                        }
                    }

                    if (2 < nField)
                    {
                        if (false == GetRealValue(saFields[2].Trim(), ref m_BufCDATARS.Got, ref m_BufCDATARS.Value))    // 始点半径
                        {
                            return true;
                        }
                    }

                    if (3 < nField)
                    {
                        if (false == GetRealValue(saFields[3].Trim(), ref m_BufCDATARE.Got, ref m_BufCDATARE.Value))    // 終点半径
                        {
                            return true;
                        }
                    }

                    break;

                // 曲線データ3
                case SRType.C_RECORD_CDATA03:

                    // Values are parsed and buffered, but this record kind has no case in Process.
                    if (1 < nField)
                    {
                        if (false == GetRealValue(saFields[1].Trim(), ref m_BufCData03Val1.Got, ref m_BufCData03Val1.Value))
                        {
                            return true;
                        }
                    }

                    if (2 < nField)
                    {
                        if (false == GetRealValue(saFields[2].Trim(), ref m_BufCData03Val2.Got, ref m_BufCData03Val2.Value))
                        {
                            return true;
                        }
                    }

                    break;

                // 曲線データ4
                case SRType.C_RECORD_CDATA04:

                    // Identifier checked as an integer and kept as text, plus a free-text name;
                    // like the previous record kind, it has no case in Process.
                    if (1 < nField)
                    {
                        m_BufCData04No.String = saFields[1].Trim();
                        if (false == GetIntValue(saFields[1].Trim(), ref m_BufCData04No.Got, ref nValue))
                        {
                            return true;
                        }
                    }

                    if (2 < nField)
                    {
                        m_BufCData04Name.String = saFields[2].Trim();
                    }

                    break;

                // 路線点
                case SRType.C_RECORD_BDATA01:

                    // Route point: an integer point number kept as text, plus an optional name.
                    // GetPointPosition later resolves the pair to a position.
                    if (1 < nField)
                    {
                        m_BufBData01PNo.String = saFields[1].Trim();
                        if (false == GetIntValue(saFields[1].Trim(), ref m_BufBData01PNo.Got, ref nValue))
                        {
                            return true;
                        }
                    }

                    if (2 < nField)
                    {
                        m_BufBData01PName.String = saFields[2].Trim();
                    }

                    break;

                // 累積距離
                case SRType.C_RECORD_BDATA03:

                    // Cumulative distance of the current route point. Process uses the differences
                    // between consecutive points as spiral and straight lengths.
                    if (1 < nField)
                    {
                        if (false == GetRealValue(saFields[1].Trim(), ref m_BufBData03Dist.Got, ref m_BufBData03Dist.Value))
                        {
                            return true;
                        }
                    }

                    break;

                // 路線データ2
                case SRType.C_RECORD_BDATA02:

                    // Parsed into buffers, but Process has no case for this record kind.
                    if (1 < nField)
                    {
                        m_BufBData02No.String = saFields[1].Trim();
                        if (false == GetIntValue(saFields[1].Trim(), ref m_BufBData02No.Got, ref nValue))
                        {
                            return true;
                        }
                    }

                    if (2 < nField)
                    {
                        m_BufBData02Name.String = saFields[2].Trim();
                    }

                    if (3 < nField)
                    {
                        if (false == GetRealValue(saFields[3].Trim(), ref m_BufBData02Val1.Got, ref m_BufBData02Val1.Value))
                        {
                            return true;
                        }
                    }

                    if (4 < nField)
                    {
                        if (false == GetRealValue(saFields[4].Trim(), ref m_BufBData02Val2.Got, ref m_BufBData02Val2.Value))
                        {
                            return true;
                        }
                    }

                    break;

                // 路線開始
                case SRType.C_RECORD_FDATA00:

                    // Route and group numbers are checked as integers and stored as text, and
                    // later parsed again with int.Parse when the route is recorded. The kind in
                    // field 4 goes straight into an integer buffer that the acceptance test reads.
                    if (1 < nField)
                    {
                        m_BufFRouteNo.String = saFields[1].Trim();
                        if (false == GetIntValue(saFields[1].Trim(), ref m_BufFRouteNo.Got, ref nValue))
                        {
                            return true;
                        }
                    }

                    if (2 < nField)
                    {
                        m_BufFGroupNo.String = saFields[2].Trim();
                        if (false == GetIntValue(saFields[2].Trim(), ref m_BufFGroupNo.Got, ref nValue))
                        {
                            return true;
                        }
                    }

                    if (3 < nField)
                    {
                        m_BufFRouteName.String = saFields[3].Trim();
                    }

                    if (4 < nField)
                    {
                        if (false == GetIntValue(saFields[4].Trim(), ref m_nFRouteKind.Got, ref m_nFRouteKind.Value))
                        {
                            return true;
                        }
                    }

                    break;

                // 路線データ3
                case SRType.C_RECORD_FDATA03:

                    // Field 1 is the route's start cumulative distance. Process needs it before
                    // storing the record, and the alignment start point is added only when it is
                    // Got.
                    if (1 < nField)
                    {
                        if (false == GetRealValue(saFields[1].Trim(), ref m_BufAttrSdis.Got, ref m_BufAttrSdis.Value))
                        {
                            return true;
                        }
                    }

                    if (2 < nField)
                    {
                        if (false == GetRealValue(saFields[2].Trim(), ref m_BufF03Val2.Got, ref m_BufF03Val2.Value))
                        {
                            return true;
                        }
                    }

                    if (3 < nField)
                    {
                        if (false == GetRealValue(saFields[3].Trim(), ref m_BufF03Val3.Got, ref m_BufF03Val3.Value))
                        {
                            return true;
                        }
                    }

                    break;

                // Reached for records that GetNext left as NONE. Only a line directly after a
                // point record qualifies: when field 1 passes the pattern check and the captured
                // text parses to a value above zero, the circle radius is set and the method
                // returns true.
                default:

                    // ポイント直後の円半径
                    if (SRType.C_RECORD_NONE == m_nSRTypeCode &&
                        SRType.C_RECORD_POINT == m_SRType &&
                        1 < nField)
                    {
                        Regex regex = new Regex("");
                        string sValue = saFields[1].Trim();
                        double dRadius;

                        if (regex.IsMatch(sValue))
                        {
                            if (double.TryParse(regex.Match(sValue).Groups[""].Value, out dRadius) && dRadius > 0.0)
                            {
                                m_BufCircleRadius.Got = true;
                                m_BufCircleRadius.Value = dRadius;
                                return true;
                            }
                        }
                    }

                    break;
            }

            return false;
        }

        /// <summary>
        /// 指定した多分岐識別番号の路線開始が記録済みか
        /// </summary>
        /// <param name="grpno">多分岐識別番号</param>
        /// <returns></returns>
        public bool ExistsPrincipalLine(int grpno)
        {
            // Scans the recorded routes for the group number with a Got main kind. Only routes
            // whose alignment received segments are in the list, so a main route that produced no
            // segments does not block a branch. With a main route recorded for group 1, a later
            // branch in group 1 is refused while a branch in group 2 is accepted.
            if (null != m_hFDataResult)
            {
                if (0 < m_hFDataResult.Count)
                {
                    foreach (FDataResult sData in m_hFDataResult)
                    {
                        if (sData.GroupNo == grpno)
                        {
                            if (sData.RouteKind.Got)
                            {
                                if (ROUTE_KIND_MAIN == sData.RouteKind.Value)    // 路線開始
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 読み込んだレコードを処理する
        /// </summary>
        public void Process()
        {
            // Must run after GetNext, since it reads the record kind and buffers that GetNext just
            // filled; kinds without a case fall to the default circle check.
            Point3D sPos;
            string sValue;
            int nCount;

            switch (m_nSRTypeCode)
            {
                case SRType.C_RECORD_POINT_START:

                    // ポイント配列インスタンスを作成する
                    m_PAData = new List<AData>();
                    m_LAData = new List<AData>();

                    break;

                case SRType.C_RECORD_POINT:
                    {
                        // ポイント情報を設定したかを判別
                        if (false == m_BuffAttrPNo.Got)
                        {
                            // Skips point records whose number is missing or not an integer. Every
                            // later int.Parse of the number is therefore working on text that
                            // already parsed.
                            break;
                        }

                        string sPointName = m_BuffAttrPName.String;

                        // 属性ポイント名に情報がない場合
                        if (string.IsNullOrEmpty(sPointName))
                        {
                            // Unnamed points are only remembered here. They are created at the
                            // block end, and only when numeric naming is on.
                            int tmp1 = int.Parse(m_BuffAttrPNo.String);
                            m_LAData.Add(new AData(tmp1, "", m_BuffAttrPX, m_BuffAttrPY, m_BuffAttrPH));
                            break;
                        }

                        int nCounter = 1;
                        string Temp = sPointName;

                        // 重複名を自動変更しない場合、既存と同一名のポイントは読み込まない
                        if (false == m_bPointSameName)
                        {
                            // With renaming off, a clash with a point that was in the project
                            // beforehand drops the record entirely. It is not added to m_PAData,
                            // so a route point with that number falls back to the name search.
                            if (m_CurPoints.Any(a => string.Equals(a, sPointName)))
                            {
                                break;
                            }
                        }

                        // 同一名のポイントがある場合は接尾語を追加
                        while (m_CurPoints.Any(a => string.Equals(a, sPointName)) ||
                               m_OutPoints.Any(a => string.Equals(a, sPointName)))
                        {
                            sPointName = Temp + DEF_SPANSTR + (nCounter++).ToString();
                        }

                        // ポイント情報リストに格納
                        m_OutPoints.Add(sPointName);

                        // 格納したポイント名を判別
                        if (0 < sPointName.Length)
                        {
                            // ポイント情報のポイントを作成
                            CreatePoint(sPointName, m_BuffAttrPX, m_BuffAttrPY, m_BuffAttrPH);
                        }

                        // ポイントリストに情報を格納
                        int tmp2 = int.Parse(m_BuffAttrPNo.String);
                        // Only positive point numbers are kept for lookup by number; a point
                        // numbered zero or below is still created but can only be found by name.
                        if (0 < tmp2)
                        {
                            m_PAData.Add(new AData(tmp2, sPointName, m_BuffAttrPX, m_BuffAttrPY, m_BuffAttrPH));
                        }
                    }
                    break;

                case SRType.C_RECORD_POINT_END:

                    // 名称なしのポイントに番号名を付けて作成
                    if (true == m_bPointNoName)
                    {
                        // Runs after all named points of the block, so numeric names are checked
                        // against every name the block produced. Unnamed number 5 next to a named
                        // point "5" becomes "5_1".
                        foreach (AData item in m_LAData)
                        {
                            CreateNoNamePoint(item);
                        }
                    }

                    break;

                case SRType.C_RECORD_CROSSSECTION_START:
                    {
                        // When the section has no route name, the route number text is used both
                        // for the name search and in the error message.
                        string sRouteName = m_BufCRSName.String;
                        if (sRouteName.Length < 1)
                        {
                            sRouteName = m_BufCRSRouteNo.String;
                        }

                        if (ImportCmd.ImportSettings.Settings.CrossSectionAlignment == ImportSettings.CrossSectionAlignmentSetting.Alignment)
                        {   // クロスセクションの記録先は路線の線形
                            // Under the Alignment setting, a route recorded earlier in this file
                            // is tried first by number. After that the project's alignments are
                            // searched by name, but only while no alignment is chosen yet,
                            // including one kept from an earlier section start.
                            if (null != m_hFDataResult && 0 < m_hFDataResult.Count)
                            {
                                // 路線番号から線形を検出
                                int nRouteNo = int.Parse(m_BufCRSRouteNo.String);

                                if (0 < nRouteNo)
                                {
                                    foreach (FDataResult sData in m_hFDataResult)
                                    {
                                        if (sData.RouteNo == nRouteNo)
                                        {
                                            m_pProfileView = sData.m_Alignment;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (null == m_pProfileView && 0 < sRouteName.Length)
                            {
                                // 路線名から線形を検出
                                foreach (var item in (System.Collections.IEnumerable)m_pFileReader.TheProject.GetMemberContainer(MandatoryContainers.Alignments))
                                {
                                    var prof = item as Brimeto.Vce.Alignment.ProfileView;
                                    if (null != prof) {
                                        if (prof.HorizontalAlignment.Name == sRouteName)
                                        {
                                            m_pProfileView = prof;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (null != m_pProfileView)
                        {
                            // 断面の記録先「線形」のクロスセクション記録クラス
                            uint nLayer = LayerProvide(ImportSettings.ImportLayerName, m_pFileReader.TheProject);   // 断面点レイヤ

                            // A new registerer is made for each section start, so the following
                            // section records go to the alignment just chosen, on the cross
                            // section layer, which is created if missing.
                            m_pCrossSectionRegisterer = new CrossSectionRegisterer(RawDataBlock, m_pProfileView, nLayer);
                        }
                        else
                        {
                            // 記録先の線形が見つからない
                            throw new System.ApplicationException(string.Format(StrongTypeStringTable.SimaImport_Error_AlignmentNotFound, m_BufCRSRouteNo.String, m_BufCRSName.String));
                        }
                    }
                    break;

                case SRType.C_RECORD_CROSSSECTION:

                    // 記録先線形を確認
                    if (null == m_pProfileView)
                    {
                        break;
                    }

                    // Only field 3 is required. The error flag follows the registerer's result and
                    // controls whether the section's points are recorded.
                    if (true == m_BufCRSAttr3.Got)
                    {
                        // クロスセクションを記録する
                        m_bErrSRType = (true == m_pCrossSectionRegisterer.SetCrossSection(m_BufCRSSName.String, m_BufCRSAttr2.Value, m_BufCRSAttr3.Value, m_BufCRSAttr4.Value)) ? false : true;
                    }
                    else
                    {
                        m_bErrSRType = true;
                    }

                    break;

                case SRType.C_RECORD_CROSSSECTION_POINT:

                    // 記録先線形を確認、エラー後は記録しない
                    if (null == m_pProfileView || true == m_bErrSRType)
                    {
                        break;
                    }

                    // Both offsets are needed; otherwise the flag is set and the remaining points
                    // of this section are skipped.
                    if (true == m_BufCRSPAttr2.Got &&
                        true == m_BufCRSPAttr3.Got)
                    {
                        // クロスセクション点情報格納
                        m_pCrossSectionRegisterer.AddCrossSectionPoint(m_BufCRSPName.String, m_BufCRSPAttr2.Value, m_BufCRSPAttr3.Value);
                    }
                    else
                    {
                        m_bErrSRType = true;
                    }

                    break;

                case SRType.C_RECORD_CROSSSECTION_END:

                    // 記録先線形を確認
                    if (null == m_pProfileView)
                    {
                        break;
                    }

                    // クロスセクションを確定
                    m_pCrossSectionRegisterer.CommitCrossSection();

                    break;

                case SRType.C_RECORD_CDATA01:

                    // 路線データチェック
                    if (null == m_FData)
                    {
                        break;
                    }

                    // Curve data belongs to the last route point, so a curve record before any
                    // route point is ignored.
                    if (null == m_FData.m_FDataM || 0 >= m_FData.m_FDataM.Count)  // 路線点が未設定
                    {
                        break;
                    }

                    // 属性が格納されているチェック  
                    if (false == m_nCData01Bbox.Got || false == m_BufCData01R.Got)
                    {
                        break;
                    }

                    // Marks the last route point as the start of an arc that ends at the following
                    // route point when the route is built.
                    m_FData.m_FDataM[m_FData.m_FDataM.Count - 1].m_CData01 = new CData01(m_nCData01Bbox, m_BufCData01R);

                    break;

                case SRType.C_RECORD_CDATA02:

                    // 路線データチェック
                    if (null == m_FData)
                    {
                        break;
                    }

                    if (null == m_FData.m_FDataM || 0 >= m_FData.m_FDataM.Count)  // 路線点が未設定
                    {
                        break;
                    }

                    // 属性が格納されているチェック  
                    if (false == m_BufCDATAPara.Got || false == m_BufCDATARS.Got || false == m_BufCDATARE.Got)
                    {
                        break;
                    }

                    // 半径ゼロは無限大とする
                    if (0.0 == m_BufCDATARS.Value)
                    {
                        m_BufCDATARS.Value = INFINITE_RADIUS;
                    }

                    if (0.0 == m_BufCDATARE.Value)
                    {
                        m_BufCDATARE.Value = INFINITE_RADIUS;
                    }

                    m_FData.m_FDataM[m_FData.m_FDataM.Count - 1].m_CData02 = new CData02(m_BufCDATAPara, m_BufCDATARS, m_BufCDATARE);
                    break;

                case SRType.C_RECORD_BDATA01:

                    // 路線データチェック
                    if (null == m_FData)
                    {
                        break;
                    }

                    // The route point list is created on demand, even for a route point record
                    // whose number turned out to be missing.
                    if (null == m_FData.m_FDataM)     // 路線点記録が未設定
                    {
                        m_FData.m_FDataM = new List<FDataM>();
                    }

                    // 属性が格納されているチェック  
                    if (false == m_BufBData01PNo.Got)
                    {
                        break;
                    }

                    m_FData.m_FDataM.Add(new FDataM());
                    m_FData.m_FDataM[m_FData.m_FDataM.Count - 1].m_BData01 = new BData01(m_BufBData01PNo.String, m_BufBData01PName.String);

                    break;

                case SRType.C_RECORD_BDATA03:

                    // 路線データチェック
                    if (null == m_FData)
                    {
                        break;
                    }

                    if (null == m_FData.m_FDataM || 0 >= m_FData.m_FDataM.Count)  // 路線点が未設定
                    {
                        break;
                    }

                    // A distance attaches only to a route point that has point data; otherwise the
                    // record is ignored.
                    if (null == m_FData.m_FDataM[m_FData.m_FDataM.Count - 1].m_BData01)    // 路線点情報未設定
                    {
                        break;
                    }

                    // 属性が格納されているチェック  
                    if (false == m_BufBData03Dist.Got)
                    {
                        break;
                    }

                    m_FData.m_FDataM[m_FData.m_FDataM.Count - 1].m_BData03 = new BData03(m_BufBData03Dist);

                    break;

                case SRType.C_RECORD_FDATA00:
                    {
                        bool bAccept = false;

                        // Main and both side kinds are always accepted. A branch is accepted only
                        // when its group has no recorded main route, so one alignment is built per
                        // group.
                        if (ROUTE_KIND_MAIN == m_nFRouteKind.Value ||
                            ROUTE_KIND_SIDE_MAIN == m_nFRouteKind.Value ||
                            ROUTE_KIND_SIDE_BRANCH == m_nFRouteKind.Value)
                        {
                            bAccept = true;
                        }
                        else if (ROUTE_KIND_BRANCH == m_nFRouteKind.Value)
                        {
                            if (false == ExistsPrincipalLine(int.Parse(m_BufFGroupNo.String)))
                            {
                                bAccept = true;
                            }
                        }

                        if (bAccept)
                        {
                            // An accepted start discards any route still open. If the route number
                            // or kind is missing, m_FData stays null and the records up to the
                            // route end are ignored.
                            m_FData = null;

                            if (false == m_BufFRouteNo.Got || false == m_nFRouteKind.Got)
                            {
                                break;
                            }

                            m_FData = new FData();
                            m_FData.m_FData00 = new FData00(m_BufFRouteNo.String, m_BufFRouteName.String, m_BufFGroupNo.String, m_nFRouteKind);
                        }
                        else
                        {
                            // A refused branch clears the route block flag, so GetNext
                            // reclassifies that route's records as NONE until the next route
                            // start.
                            m_bInRouteBlock = false;
                        }
                    }
                    break;

                case SRType.C_RECORD_FDATA03:

                    // 路線データチェック
                    if (null == m_FData)
                    {
                        break;
                    }

                    if (false == m_BufAttrSdis.Got)
                    {
                        break;
                    }

                    m_FData.m_FData03 = new FData03(m_BufAttrSdis, m_BufF03Val2, m_BufF03Val3);

                    break;

                case SRType.C_RECORD_FDATA_END:

                    // 路線データチェック
                    if (null == m_FData)
                    {
                        break;
                    }

                    // Main and branch routes become alignments; the side kinds become polylines
                    // when that setting is on.
                    if (m_FData.m_FData00.RouteKind.Got)
                    {
                        if (ROUTE_KIND_MAIN == m_FData.m_FData00.RouteKind.Value ||
                            ROUTE_KIND_BRANCH == m_FData.m_FData00.RouteKind.Value)
                        {   // 線形の作成判断（ＩＯ画面）
                            if (ImportCmd.ImportSettings.Settings.ImportAlignment)
                            {
                                bool bStarted = false;

                                // A new registerer is made for each route, so each route gets its
                                // own profile view, named after the route.
                                m_pAlignmentRegisterer = new AlignmentRegisterer(m_pFileReader.TheProject.Units);

                                // 線形を作成
                                if (null != m_pAlignmentRegisterer)
                                {
                                    sValue = m_FData.m_FData00.RouteName;
                                    m_pAlignmentRegisterer.CreateProfileView(sValue, m_pFileReader.TheProject, RawDataBlock);
                                }

                                // At least two route points are needed, because every segment runs
                                // from one route point to the next.
                                if (null != m_FData.m_FDataM && 1 < m_FData.m_FDataM.Count)
                                {
                                    // Both distances start at the route's start distance. Each
                                    // pass then replaces them with the current and next points'
                                    // cumulative distances when those exist, so with distances 0,
                                    // 50 and 120 the segment lengths are 50 and 70.
                                    double dStartDist = double.NaN;
                                    double dEndDist = double.NaN;

                                    if (null != m_FData.m_FData03)
                                    {
                                        dStartDist = m_FData.m_FData03.StartCumulativeDist.Value;
                                        dEndDist = m_FData.m_FData03.StartCumulativeDist.Value;
                                    }

                                    for (nCount = 0; nCount < m_FData.m_FDataM.Count; nCount++)
                                    {
                                        var item0 = m_FData.m_FDataM[nCount];
                                        var item1 = null as FDataM;

                                        if (nCount < (m_FData.m_FDataM.Count - 1))
                                        {
                                            item1 = m_FData.m_FDataM[nCount + 1];
                                        }

                                        // 累積距離が格納されているか
                                        if (null != item0.m_BData03)
                                        {
                                            if (false == double.IsNaN(item0.m_BData03.CumulativeDist.Value))
                                            {
                                                dStartDist = item0.m_BData03.CumulativeDist.Value;
                                            }
                                        }

                                        if (null != item1)
                                        {
                                            if (null != item1.m_BData03)
                                            {
                                                if (false == double.IsNaN(item1.m_BData03.CumulativeDist.Value))
                                                {
                                                    dEndDist = item1.m_BData03.CumulativeDist.Value;
                                                }
                                            }
                                        }

                                        // Entries without point data get no segment, but their
                                        // distance has already been taken above.
                                        if (null == item0.m_BData01)   // 路線点が設定されていない
                                        {
                                            continue;
                                        }

                                        // 始点の記録
                                        if (false == bStarted)
                                        {
                                            if (null != m_pAlignmentRegisterer)
                                            {
                                                sPos = GetPointPosition(item0.m_BData01.PointNo, item0.m_BData01.PointName);

                                                if (null != m_FData.m_FData03)
                                                {
                                                    if (true == m_FData.m_FData03.StartCumulativeDist.Got)
                                                    {
                                                        if (false == m_pAlignmentRegisterer.AddStartPoint(m_FData.m_FData03.StartCumulativeDist.Value, sPos))
                                                        {
                                                            throw new System.ApplicationException(string.Format("Msg_Error_AddAlignmentStartPoint", m_pAlignmentRegisterer.m_ProfileView.HorizontalAlignment.Name, item0.m_BData01.PointNo, item0.m_BData01.PointName));
                                                        }
                                                    }
                                                }
                                            }

                                            bStarted = true;
                                        }

                                        // Curve data on the current point picks the segment type:
                                        // arc data wins over spiral data, and a point with neither
                                        // becomes a straight to the next point.
                                        if (null != item0.m_CData01)
                                        {   // 円弧
                                            if (null != item1)
                                            {
                                                Point3D pos1 = GetPointPosition(item0.m_BData01.PointNo, item0.m_BData01.PointName);
                                                Point3D pos2 = GetPointPosition(item1.m_BData01.PointNo, item1.m_BData01.PointName);

                                                if (false == m_pAlignmentRegisterer.AddArc(item0.m_CData01.Radius.Value, pos1, pos2))
                                                {
                                                    throw new System.ApplicationException(string.Format("Msg_Error_AddAlignmentArc", m_pAlignmentRegisterer.m_ProfileView.HorizontalAlignment.Name, item0.m_BData01.PointNo, item0.m_BData01.PointName, item1.m_BData01.PointNo, item1.m_BData01.PointName));
                                                }
                                            }
                                        }
                                        else if (null != item0.m_CData02)
                                        {   // 緩和曲線
                                            if (null != m_pAlignmentRegisterer && null != item1)
                                            {
                                                Point3D pos1 = GetPointPosition(item0.m_BData01.PointNo, item0.m_BData01.PointName);
                                                Point3D pos2 = GetPointPosition(item1.m_BData01.PointNo, item1.m_BData01.PointName);

                                                // A spiral needs a defined length. A NaN length
                                                // stops the import with an exception naming both
                                                // route points.
                                                double dLength = dEndDist - dStartDist;

                                                if (false == double.IsNaN(dLength))
                                                {
                                                    if (false == m_pAlignmentRegisterer.AddSpiral(dLength, item0.m_CData02.Parameter.Value, item0.m_CData02.StartRadius.Value, item0.m_CData02.EndRadius.Value, pos1, pos2))
                                                    {
                                                        throw new System.ApplicationException(string.Format("Msg_Error_AddAlignmentSpiral", m_pAlignmentRegisterer.m_ProfileView.HorizontalAlignment.Name, item0.m_BData01.PointNo, item0.m_BData01.PointName, item1.m_BData01.PointNo, item1.m_BData01.PointName));
                                                    }
                                                }
                                                else
                                                {   // 距離のエラー
                                                    throw new System.ApplicationException(string.Format("Msg_Error_AddAlignmentDist", m_pAlignmentRegisterer.m_ProfileView.HorizontalAlignment.Name, item0.m_BData01.PointNo, item0.m_BData01.PointName, item1.m_BData01.PointNo, item1.m_BData01.PointName));
                                                }
                                            }
                                        }
                                        else
                                        {   // 直線
                                            if (null != m_pAlignmentRegisterer && null != item1)
                                            {
                                                Point3D pos1 = GetPointPosition(item0.m_BData01.PointNo, item0.m_BData01.PointName);
                                                Point3D p2 = GetPointPosition(item1.m_BData01.PointNo, item1.m_BData01.PointName);

                                                double dLength = dEndDist - dStartDist;

                                                if (false == m_pAlignmentRegisterer.AddStraight(dLength, pos1, p2))
                                                {
                                                    throw new System.ApplicationException(string.Format("Msg_Error_AddAlignmentStraight", m_pAlignmentRegisterer.m_ProfileView.HorizontalAlignment.Name, item0.m_BData01.PointNo, item0.m_BData01.PointName, item1.m_BData01.PointNo, item1.m_BData01.PointName));
                                                }
                                            }
                                        }
                                    }
                                }

                                // 線形の記録に成功した場合
                                if (null != m_pAlignmentRegisterer.m_ProfileView.HorizontalAlignment &&
                                    0 < m_pAlignmentRegisterer.m_ProfileView.HorizontalAlignment.Segments.Count)
                                {
                                    if (null == m_hFDataResult)
                                    {
                                        m_hFDataResult = new List<FDataResult>();
                                    }

                                    // 線形を格納
                                    m_hFDataResult.Add(new FDataResult(
                                        int.Parse(m_FData.m_FData00.RouteNo),
                                        m_FData.m_FData00.RouteName,
                                        int.Parse(m_FData.m_FData00.GroupNo),
                                        m_FData.m_FData00.RouteKind,
                                        m_pAlignmentRegisterer.m_ProfileView
                                        ));
                                }
                            }
                        }
                        else if (ROUTE_KIND_SIDE_MAIN == m_FData.m_FData00.RouteKind.Value ||
                                 ROUTE_KIND_SIDE_BRANCH == m_FData.m_FData00.RouteKind.Value)
                        {   // 幅員端部をポリラインで記録する
                            if (ImportCmd.ImportSettings.Settings.ImportSideWidthStake)
                            {
                                if (null != m_FData.m_FDataM && 1 < m_FData.m_FDataM.Count)
                                {
                                    // The edge is drawn as a polyline in the plan container, on
                                    // the periphery edge layer, which is created if missing, and
                                    // named after the route.
                                    PolyLine Line = (PolyLine)(m_pFileReader.TheProject.Concordance.Lookup(PLAN_MAP_CONTAINER) as IMemberManagement).Add(typeof(PolyLine));

                                    Line.Layer = LayerProvide(ImportSettings.ImportLayerPeripheryEdge, m_pFileReader.TheProject);

                                    sValue = m_FData.m_FData00.RouteName;
                                    Line.Name = sValue;

                                    Line.Elevation = double.NaN;

                                    for (nCount = 0; nCount < m_FData.m_FDataM.Count; nCount++)
                                    {
                                        FDataM item0 = m_FData.m_FDataM[nCount];

                                        if (null != item0.m_BData01)
                                        {
                                            // ポイント情報位置の格納（平面位置のみ）
                                            sPos = GetPointPosition(item0.m_BData01.PointNo, item0.m_BData01.PointName);
                                            PolyLineBase.PolyLineNode pt = new PolyLineBase.PolyLineNode();
                                            pt.X = sPos.X;
                                            pt.Y = sPos.Y;

                                            Line.AddNode(pt);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Cleared after every route end, so curve and route point records that follow
                    // are ignored until the next accepted route start.
                    m_FData = null;
                    break;

                default:

                    // ポイント直後に円半径が指定されていれば円を作成
                    if (SRType.C_RECORD_NONE == m_nSRTypeCode &&
                        SRType.C_RECORD_POINT == m_SRType)
                    {
                        if (true == m_BufCircleRadius.Got)
                        {
                            CreateCircle(m_sCircleName, m_ptCircleCenterPoint, m_BufCircleRadius.Value);
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// 名称なしのポイントをポイント番号の名称で作成する
        /// </summary>
        /// <param name="data">ポイント情報</param>
        /// <returns></returns>
        private bool CreateNoNamePoint(AData data)
        {
            // Mirrors the named-point path in Process, using the point number as the base name.
            // Project point "7" plus an unnamed point 7 gives "7_1", or nothing when renaming is
            // off. Every path returns true.
            int last = 1;

            // ポイント名
            string sPointName = data.PointNo.ToString();
            string sBaseName = sPointName;

            // 重複名を自動変更しない場合、既存と同一名のポイントは作成しない
            if (false == this.m_bPointSameName)
            {
                if (m_CurPoints.Any(p => string.Equals(p, sPointName)))
                {
                    return true;
                }
            }

            // 同一名のポイントがある場合は接尾語を追加
            while (m_CurPoints.Any(p => string.Equals(p, sPointName, StringComparison.InvariantCulture)) ||
                   m_OutPoints.Any(p => string.Equals(p, sPointName, StringComparison.InvariantCulture)))
            {
                sPointName = sBaseName + DEF_SPANSTR + (last++).ToString();
            }

            if (0 < sPointName.Length)
            {
                // ポイント情報設定
                CreatePoint(sPointName, data.X, data.Y, data.H);
            }

            // 作成点の追加
            m_PAData.Add(new AData(data.PointNo, sPointName, data.X, data.Y, data.H));

            return true;
        }

        /// <summary>
        /// 後処理
        /// </summary>
        public void PostProcess()
        {
            // Going through the property creates the raw data block if nothing created it during
            // reading.
            RawDataBlock.Process();
        }

        /// <summary>
        /// 次のレコードを読み込み、レコード種別を判定する
        /// </summary>
        /// <returns>ファイル終端：false</returns>
        public bool GetNext()
        {
            string sLine = "";
            string[] saFields;
            int nMaxFields;
            string sHead;

            // 直前のレコード種別を保存
            m_SRType = m_nSRTypeCode;

            m_nSRTypeCode = SRType.C_RECORD_NONE;

            // Returns false only at end of file. The record kind has already been reset, so the
            // caller's loop stops on a NONE record.
            if (false == Read(ref sLine))
            {
                return false;
            }

            // Room for up to 22 comma-separated fields per line.
            saFields = new string[22];
            nMaxFields = GetFields(sLine, saFields);

            if (nMaxFields <= 0)
            {
                return true;
            }

            // The head is trimmed and upper-cased before the comparisons below.
            sHead = saFields[0].Trim().ToUpper();

            if (sHead == "SA")  // 座標データ開始
            {
                m_nSRTypeCode = SRType.C_RECORD_POINT_START;
                m_bInPointBlock = true;
            }
            else if (sHead == "SX")  // ポイント
            {
                m_nSRTypeCode = SRType.C_RECORD_POINT;

                if (true == m_bInPointBlock)
                {
                    // Parses the point, then captures its name and centre for a possible circle.
                    // The centre is built as (Y, X, H), the same order CreatePoint uses, with NaN
                    // for coordinates that did not parse.
                    SetValuesToFields(nMaxFields, saFields);  // ポイント情報を格納

                    m_sCircleName = m_BuffAttrPName.String;

                    // 円を配置する場合の中心点座標
                    m_ptCircleCenterPoint = new Point3D(
                        (true == m_BuffAttrPY.Got) ? m_BuffAttrPY.Value : double.NaN,
                        (true == m_BuffAttrPX.Got) ? m_BuffAttrPX.Value : double.NaN,
                        (true == m_BuffAttrPH.Got) ? m_BuffAttrPH.Value : double.NaN);
                }
                else
                {
                    m_nSRTypeCode = SRType.C_RECORD_NONE;
                }
            }
            else if (sHead == "SY")  // 座標データ終了
            {
                m_nSRTypeCode = SRType.C_RECORD_POINT_END;

                if (false == m_bInPointBlock)
                {
                    m_nSRTypeCode = SRType.C_RECORD_NONE;
                }

                m_bInPointBlock = false;
            }

            // 断面データ
            if (ImportCmd.ImportSettings.Settings.ImportCrossSection)
            {
                if (sHead == "SZ")  // 断面開始
                {
                    m_nSRTypeCode = SRType.C_RECORD_CROSSSECTION_START;
                    SetValuesToFields(nMaxFields, saFields);
                    m_bInCrossSectionBlock = true;
                }
                else if (sHead == "Sｚｔｓ")  // 断面
                {
                    m_nSRTypeCode = SRType.C_RECORD_CROSSSECTION;

                    if (true == m_bInCrossSectionBlock)
                    {
                        SetValuesToFields(nMaxFields, saFields);
                    }
                    else
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }
                }
                else if (sHead == "Sｚ_ｓｅｃ")  // 断面点
                {
                    m_nSRTypeCode = SRType.C_RECORD_CROSSSECTION_POINT;

                    if (true == m_bInCrossSectionBlock)
                    {
                        SetValuesToFields(nMaxFields, saFields);
                    }
                    else
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }
                }
                else if (sHead == "Sｚ_ｅｎｄ")  // 断面終了
                {
                    m_nSRTypeCode = SRType.C_RECORD_CROSSSECTION_END;

                    if (false == m_bInCrossSectionBlock)
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }

                    m_bInCrossSectionBlock = false;
                }
            }

            // 曲線データ
            if (ImportCmd.ImportSettings.Settings.ImportAlignment)
            {
                // Curve records are parsed only inside a route block and outside a curve block, as
                // the tests below check.
                if (sHead == "SJ")  // 曲線データ開始
                {
                    m_nSRTypeCode = SRType.C_RECORD_CDATA_START;
                    m_bInCurveBlock = true;

                    if (false == m_bInRouteBlock || true == m_bInCurveBlock)
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }
                }
                else if (sHead == "SC")  // 曲線データ1
                {
                    m_nSRTypeCode = SRType.C_RECORD_CDATA01;

                    if (true == m_bInRouteBlock && false == m_bInCurveBlock)
                    {
                        SetValuesToFields(nMaxFields, saFields);
                    }
                    else
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }
                }
                else if (sHead == "CD")  // 曲線データ2
                {
                    m_nSRTypeCode = SRType.C_RECORD_CDATA02;

                    if (true == m_bInRouteBlock && false == m_bInCurveBlock)
                    {
                        SetValuesToFields(nMaxFields, saFields);
                    }
                    else
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }
                }
                else if (sHead == "D1")  // 曲線データ3
                {
                    m_nSRTypeCode = SRType.C_RECORD_CDATA03;

                    if (true == m_bInRouteBlock && false == m_bInCurveBlock)
                    {
                        SetValuesToFields(nMaxFields, saFields);
                    }
                    else
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }
                }
                else if (sHead == "D_")  // 曲線データ4
                {
                    m_nSRTypeCode = SRType.C_RECORD_CDATA04;

                    if (true == m_bInRouteBlock && false == m_bInCurveBlock)
                    {
                        SetValuesToFields(nMaxFields, saFields);
                    }
                    else
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }
                }
                else if (sHead == "ｄ&s")  // 曲線データ終了
                {
                    m_nSRTypeCode = SRType.C_RECORD_CDATA_END;

                    if (false == m_bInRouteBlock || true == m_bInCurveBlock)
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }

                    m_bInCurveBlock = false;
                }
            }

            // 路線点データ
            if (ImportCmd.ImportSettings.Settings.ImportAlignment || ImportCmd.ImportSettings.Settings.ImportSideWidthStake)
            {
                // Route point records are recognised only outside a curve block and are parsed
                // only inside a route block.
                if (false == m_bInCurveBlock)
                {
                    if (sHead == "D2")  // 路線点
                    {
                        m_nSRTypeCode = SRType.C_RECORD_BDATA01;

                        if (true == m_bInRouteBlock)
                        {
                            SetValuesToFields(nMaxFields, saFields);
                        }
                        else
                        {
                            m_nSRTypeCode = SRType.C_RECORD_NONE;
                        }
                    }
                    else if (sHead == "DF")  // 累積距離
                    {
                        m_nSRTypeCode = SRType.C_RECORD_BDATA03;

                        if (true == m_bInRouteBlock)
                        {
                            SetValuesToFields(nMaxFields, saFields);
                        }
                        else
                        {
                            m_nSRTypeCode = SRType.C_RECORD_NONE;
                        }
                    }
                    else if (sHead == "ｂ")  // 路線データ2
                    {
                        m_nSRTypeCode = SRType.C_RECORD_BDATA02;

                        if (true == m_bInRouteBlock)
                        {
                            SetValuesToFields(nMaxFields, saFields);
                        }
                        else
                        {
                            m_nSRTypeCode = SRType.C_RECORD_NONE;
                        }
                    }
                }
            }

            // 路線データ
            if (ImportCmd.ImportSettings.Settings.ImportAlignment || ImportCmd.ImportSettings.Settings.ImportSideWidthStake)
            {
                if (sHead == "ｓｗ")  // 路線開始
                {
                    // The route block flag is raised before Process runs; Process lowers it again
                    // when it refuses a branch.
                    m_nSRTypeCode = SRType.C_RECORD_FDATA00;
                    m_bInRouteBlock = true;
                    SetValuesToFields(nMaxFields, saFields);
                }
                else if (sHead == "ｗｉ")  // 路線データ3
                {
                    m_nSRTypeCode = SRType.C_RECORD_FDATA03;

                    if (true == m_bInRouteBlock)
                    {
                        SetValuesToFields(nMaxFields, saFields);
                    }
                    else
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }
                }
                else if (sHead == "ｂｘ")  // 路線終了
                {
                    m_nSRTypeCode = SRType.C_RECORD_FDATA_END;

                    if (false == m_bInRouteBlock)
                    {
                        m_nSRTypeCode = SRType.C_RECORD_NONE;
                    }

                    m_bInRouteBlock = false;
                }
            }

            // ポイント直後の円半径
            if (sHead == "Ｅ" && SRType.C_RECORD_POINT == m_SRType)
            {
                SetValuesToFields(nMaxFields, saFields);
            }

            // Every line read returns true, including unrecognised ones left as NONE.
            return true;
        }

        /// <summary>
        /// エラーメッセージ追加
        /// </summary>
        /// <param name="mType"></param>
        /// <param name="sMsg"></param>
        public void AddReportMessage(LogReportMessageType mType, string sMsg)
        {
            // Messages are dropped without error when there is no reader; 0 is passed as the third
            // argument.
            if (null == m_pFileReader)  // 処理が無い場合は、正常にreturnする
            {
                return;
            }

            // メッセージ格納
            m_pFileReader.AddReportMessage(mType, sMsg, 0);
        }

        /// <summary>
        /// ポイントを作成する
        /// </summary>
        /// <param name="name">ポイント名</param>
        /// <param name="xbuff">バッファ</param>
        /// <param name="ybuff">バッファ</param>
        /// <param name="hbuff">バッファ</param>
        public void CreatePoint(string name, RealBuffer xbuff, RealBuffer ybuff, RealBuffer hbuff)
        {
            // Creates nothing unless point import is enabled. X and Y together give a position and
            // H is optional; otherwise the point has no coordinates. File X 100, Y 200 and H 5
            // become Point3D(200, 100, 5).
            double dX = 0.0;
            double dY = 0.0;
            double dH = 0.0;

            // ポイント記録するか
            if (ImportCmd.ImportSettings.Settings.ImportPoint)
            {
                // X Y が得られった
                if ((xbuff.Got == true) &&
                    (ybuff.Got == true))
                {
                    // Ｘ，Ｙ，Ｈ を得る
                    dY = ybuff.Value;
                    dX = xbuff.Value;

                    if (true == hbuff.Got)   // とれた場合
                    {
                        dH = hbuff.Value;
                        NewPoint(name, new Point3D(dY, dX, dH));
                    }
                    else   // とれなかった場合
                    {
                        NewPoint(name, new Point3D(dY, dX));
                    }
                }
                else
                {
                    NewPoint(name, Point3D.Undefined);
                }
            }
        }

        /// <summary>
        /// ポイントの記録
        /// </summary>
        /// <param name="name">ポイント名</param>
        /// <param name="pos">配置位置</param>
        public void NewPoint(string name, Point3D pos)
        {
            if (null == m_pFileReader)  // 処理が無い場合は、正常にreturnする
            {
                return;
            }

            // Without coordinates, the point is made through the point manager on the default
            // layer and linked to the raw data block by serial number.
            if (true == pos.IsUndefined)
            {   // 座標なしのポイントを作成
                Brimeto.Vce.Coordinates.Point point = m_pPointManager.CreatePoint(name);

                point.Layer = (uint)SerialNumber.DefaultLayer;

                RawDataBlock.RelatedObjects.Add(point.SerialNumber);

                return;
            }

            // 新しい座標の作成
            Imported coord = new Imported(CoordSystem.Grid, pos.Y, pos.X, CoordQuality.Good, pos.Z, CoordQuality.Good, CoordComponentType.Grid, EnabledStatus.Enabled);

            // 座標観測を作成
            ((RDCoordinate)RawDataBlock.CreateRawDataCoordinate(name, typeof(RDCoordinate).GUID)).Coordinate = coord;
        }

        /// <summary>
        /// ポイント情報を検索して、位置を返す
        /// </summary>
        /// <param name="no">検索ポイント番号</param>
        /// <param name="name">検索ポイント名</param>
        public Point3D GetPointPosition(string no, string name)
        {
            // Looks up the current block's numbered points first and returns (Y, X, H), with NaN
            // for missing parts. If that fails, it searches by name; an empty name uses the number
            // text when numeric naming is on. No match gives NaN in all three coordinates. For no
            // "12" and an empty name, with 12 not in the list, "12" is searched.
            int nNo;

            if (null != m_PAData)
            {
                if (0 < m_PAData.Count)
                {
                    nNo = int.Parse(no);

                    if (0 < nNo)
                    {
                        foreach (var item in m_PAData)
                        {
                            if (item.PointNo == nNo)
                            {
                                return new Point3D(
                                            (item.Y.Got == true) ? item.Y.Value : double.NaN, 
                                            (item.X.Got == true) ? item.X.Value : double.NaN,
                                            (item.H.Got == true) ? item.H.Value : double.NaN);
                            }
                        }
                    }
                }
            }

            // 記録点の走査処理
            string buf = name;
            if (buf.Length < 1)
            {
                if (true == this.m_bPointNoName)
                {
                    buf = no;
                }
            }

            if (0 < buf.Length)
            {
                Brimeto.Vce.Coordinates.Point point = m_pPointManager.FindFirstPoint(buf, RawDataBlock);
                if (null != point)
                {
                    return point.Position;
                }
            }

            return new Point3D(double.NaN, double.NaN, double.NaN);
        }

        /// <summary>
        /// 円要素を作成する
        /// </summary>
        /// <param name="name">円名</param>
        /// <param name="centerPoint">円を作成する中心点座標</param>
        /// <param name="radius">円の半径</param>
        public void CreateCircle(string name, Point3D centerPoint, double radius)
        {
            // 円を記録するか確認
            if (ImportCmd.ImportSettings.Settings.ImportScannerCircle)
            {
                // 円を記録するレイヤ名称の確認（存在しない場合は記録しない）
                if (false == string.IsNullOrEmpty(ImportCmd.ImportSettings.Settings.CircleLayerName))
                {
                    // A circle is made only when its import is enabled, a layer name is set, the
                    // centre is at least 2D and the radius is above zero.
                    if ((true == centerPoint.Is2D) ||
                        (true == centerPoint.Is3D))
                    {
                        // 半径が正の値か確認
                        if (radius > 0.0)
                        {
                            NewCircle(name, centerPoint, radius);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 円を記録する
        /// </summary>
        /// <param name="name">円名</param>
        /// <param name="pos">中心座標</param>
        /// <param name="radius">半径</param>
        public void NewCircle(string name, Point3D pos, double radius)
        {
            if (null == m_pFileReader)  // 処理が無い場合は、正常にreturnする
            {
                return;
            }

            // 平面図コンテナ
            var con = m_pFileReader.TheProject.Concordance.Lookup(PLAN_MAP_CONTAINER) as IMemberManagement;
             
            // 円の記録のために必要な情報
            Brimeto.Vce.ForeignCad.Circle.CircleData data = new Brimeto.Vce.ForeignCad.Circle.CircleData();
            {   // 円の情報を格納
                data.m_Name = name;                                 // 名前
                // A flat circle: normal along +Z and zero thickness. The layer is created if
                // missing, the colour follows the layer, and the line style is CIRCLE_LINE_STYLE.
                data.m_Normal = new Vector3D(0.0, 0.0, 1.0);        // 法線
                data.m_EntityThickness = 0.0;                       // 厚み
                data.m_Layer = LayerProvide(ImportCmd.ImportSettings.Settings.CircleLayerName, m_pFileReader.TheProject);  // レイヤ
                data.m_Color = ByLayer.Color;                       // 色
                data.m_Visible = true;                              // 有効フラグ
                data.m_LineStyle = CIRCLE_LINE_STYLE;               // 線種
                data.m_LineTypeScale = 1.0;                         // 縮尺
                data.m_Weight = -1;                                 // 線幅

                data.m_CenterPoint = pos;     // 中心座標
                data.m_Radius = radius;       // 半径
            }

            // 円の作成と情報の格納
            data.CreateEntity(con);
        }

        /// <summary>
        /// ファイルをクローズする
        /// </summary>
        public void Close()
        {
            // Dispose also calls this.
            m_pFile.Close();
            m_pFile = null;
        }

        /// <summary>
        /// 読み込みバイト数を取得するメソッド
        /// </summary>
        public long Bytes { get { return m_nBytes; } }

        /// <summary>
        /// 読み込んだ行数を取得するメッソド
        /// </summary>
        public int LinesRead { get { return m_nLineRead; } }

        /// <summary>
        /// 生データブロックを取得するメソッド
        /// </summary>
        public RawDataBlock RawDataBlock
        {
            // Created on first access by point creation, the registerers or PostProcess. It is
            // added to the project's raw data container as a generic IO block and tagged with the
            // source file name.
            get
            {
                // 領域の確保を確認（まだの場合は、領域を確保する）
                if (null == m_pRawDataBlock)
                {
                    RawDataContainer con = RawDataContainer.ProvideRawDataContainer(m_pFileReader.TheProject);

                    // 生データブロックを作成
                    m_pRawDataBlock = (con.Add(typeof(GenIODataBlock)) as RawDataBlock);

                    // ファイル名称の格納
                    m_pRawDataBlock.FileProperties.FullName = m_sFileName;
                }

                return m_pRawDataBlock;
            }
        }

        /// <summary>
        /// プロジェクトを取得するメソッド
        /// </summary>
        public Project TheProject { get { return this.m_pFileReader.TheProject; } }

        /// <summary>
        /// 破棄する
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// レイヤを取得する（存在しない場合は作成する）
        /// </summary>
        /// <param name="sLayerName">レイヤ名</param>
        /// <param name="project">プロジェクト</param>
        /// <returns>レイヤのシリアル番号</returns>
        private uint LayerProvide(string sLayerName, Project project)
        {
            // Finds the layer by name or creates it as white, unlocked, unfrozen, with
            // LAYER_LINE_STYLE. Later calls for the same name find the layer made by an earlier
            // call. Returns the layer's serial number.
            LayerCollection layers = project.GetMemberContainer(MandatoryContainers.Layers) as LayerCollection;

            ILayer layer = layers.GetLayer(sLayerName);

            if (null == layer)
            {
                layer = layers.Add(typeof(Brimeto.Vce.Core.Components.Layer).GUID) as Brimeto.Vce.Core.Components.Layer;

                ((ISettableName)layer).SetName = sLayerName;
                layer.DefaultColor = System.Drawing.Color.White;
                layer.Locked = false;
                layer.LineStyle = LAYER_LINE_STYLE;
                layer.Frozen = false;
            }

            return ((IUnique)layer).SerialNumber;
        }

        #endregion 内部メソッド
    }
}
