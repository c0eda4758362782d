/*
 * Holds the user settings for automatic detection: the layer numbers used for station text, centre
 * line, plan line and plan elevation text, the text prefixes, the axis scales, a column and row
 * count, and four sheet margins. Each value sits in a private field behind a plain get/set
 * property. Setters do no checking, and the constructor fills in usable defaults, so a new object
 * can be used before any value is set.
 */
namespace GARTEBEX.UI.Commands
{
    public class AutoDetectionSettingsData
    {
        private uint m_StationTextLayer;
        private uint m_CLLayer;
        private uint m_DLLayer;
        private uint m_DLTextLayer;
        /// <summary>
        /// Both prefixes start as empty strings rather than null, but their setters accept null, so
        /// a caller that assigns null removes that guarantee.
        /// </summary>
        private string m_StationTextPrefix;
        private string m_DLTextPrefix;
        private double m_HorizontalScale;
        private double m_VerticalScale;
        private int m_NumOfColumn;
        private int m_NumOfRow;
        private double m_SheetMarginLeft;
        private double m_SheetMarginTop;
        private double m_SheetMarginRight;
        private double m_SheetMarginBottom;

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public AutoDetectionSettingsData()
        {
            // All four layer numbers default to 0, which is the same default for every layer, so
            // station text, lines and elevation text share one layer until callers set them apart.
            StationTextLayer = 0;
            CLLayer = 0;
            DLLayer = 0;
            DLTextLayer = 0;
            StationTextPrefix = string.Empty;
            DLTextPrefix = string.Empty;
            // Both scales default to 1.0, so coordinates are used unscaled until set; the setters
            // store 0, negative or NaN values unchanged.
            HorizontalScale = 1.0;
            VerticalScale = 1.0;
            // The grid defaults to one column and one row; the setters accept 0 or negative
            // counts, so any code that divides by them or loops over them must check the values
            // itself.
            NumOfColumn = 1;
            NumOfRow = 1;
            // Every margin defaults to 10.0 on each side, and the setters take any double without
            // a range check.
            SheetMarginLeft = 10.0;
            SheetMarginTop = 10.0;
            SheetMarginRight = 10.0;
            SheetMarginBottom = 10.0;
        }

        /// <summary>
        /// 中心線ｽﾃｰｼｮﾝ文字のレイヤ
        /// </summary>
        public uint StationTextLayer
        {
            get { return m_StationTextLayer; }
            set{ m_StationTextLayer = value; }
        }

        /// <summary>
        /// 中心線形のレイヤ
        /// </summary>
        public uint CLLayer
        {
            get { return m_CLLayer; }
            set { m_CLLayer = value; }
        }

        /// <summary>
        /// 計画ｾｸﾞﾒﾝﾄ線形のレイヤ
        /// </summary>
        public uint DLLayer
        {
            get { return m_DLLayer; }
            set { m_DLLayer = value; }
        }

        /// <summary>
        /// 計画ｾｸﾞﾒﾝﾄ標高文字のレイヤ
        /// </summary>
        public uint DLTextLayer
        {
            get { return m_DLTextLayer; }
            set { m_DLTextLayer = value; }
        }

        /// <summary>
        /// 左端からのｽﾃｰｼｮﾝの文字列前部接頭辞
        /// </summary>
        public string StationTextPrefix
        {
            get { return m_StationTextPrefix; }
            set { m_StationTextPrefix = value; }
        }

        /// <summary>
        /// 下端からの標高値の文字列前部接頭辞
        /// </summary>
        public string DLTextPrefix
        {
            get { return m_DLTextPrefix; }
            set { m_DLTextPrefix = value; }
        }

        /// <summary>
        /// x軸の表示倍率
        /// </summary>
        public double HorizontalScale
        {
            get { return m_HorizontalScale; }
            set { m_HorizontalScale = value; }
        }

        /// <summary>
        /// y軸の表示倍率
        /// </summary>
        public double VerticalScale
        {
            get { return m_VerticalScale; }
            set { m_VerticalScale = value; }
        }

        /// <summary>
        /// 列数
        /// </summary>
        public int NumOfColumn
        {
            get { return m_NumOfColumn; }
            set { m_NumOfColumn = value; }
        }

        /// <summary>
        /// 行数
        /// </summary>
        public int NumOfRow
        {
            get { return m_NumOfRow; }
            set { m_NumOfRow = value; }
        }

        /// <summary>
        /// 左の余白
        /// </summary>
        public double SheetMarginLeft
        {
            get { return m_SheetMarginLeft; }
            set { m_SheetMarginLeft = value; }
        }

        /// <summary>
        /// 上の余白
        /// </summary>
        public double SheetMarginTop
        {
            get { return m_SheetMarginTop; }
            set { m_SheetMarginTop = value; }
        }

        /// <summary>
        /// 右の余白
        /// </summary>
        public double SheetMarginRight
        {
            get { return m_SheetMarginRight; }
            set { m_SheetMarginRight = value; }
        }

        /// <summary>
        /// 下の余白
        /// </summary>
        public double SheetMarginBottom
        {
            get { return m_SheetMarginBottom; }
            set { m_SheetMarginBottom = value; }
        }
    }
}
