using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 図枠情報: the drawing frame of a page — paper size and margins, the address grid (which
    /// address lines are drawn, how rows and columns are labelled and how many there are, their
    /// size, the labels left out) and the labels written, with the frame's base point and file.
    /// </summary>
    public class ZuwakuInfo
    {
        /// <summary>Which address lines the frame draws.</summary>
        public enum AddressLineType : short
        {
            None = 0,
            Row = 1,
            Col = 2,
            RowCol = 3,
        }

        /// <summary>How addresses are labelled: 0 letters (A, B, ... AA), 1 numbers.</summary>
        public enum NumberType : short
        {
            Alphabet = 0,
            Number = 1,
        }

        public double PaperWidth { get; set; } = 420;
        public double PaperHeight { get; set; } = 297;
        public double MarginTop { get; set; } = 10;
        public double MarginBottom { get; set; } = 10;
        public double MarginLeft { get; set; } = 10;
        public double MarginRight { get; set; } = 10;

        public AddressLineType AddressLine { get; set; } = AddressLineType.RowCol;
        public NumberType RowNumberFlg { get; set; } = NumberType.Alphabet;
        public short RowCount { get; set; } = 4;
        public NumberType ColNumberFlg { get; set; } = NumberType.Number;
        public short ColCount { get; set; } = 8;

        /// <summary>Height of a row of the address grid.</summary>
        public double AddressHeigh { get; set; } = 10;
        /// <summary>Width of a column of the address grid.</summary>
        public double AddressWidth { get; set; } = 10;

        /// <summary>Row and column counts are given (true) rather than cell sizes.</summary>
        public bool SelectCountTypeCol { get; set; } = true;
        public bool SelectCountTypeRow { get; set; } = true;

        /// <summary>Comma-separated numbers and letters never used as labels.</summary>
        public string NoAddressNumber { get; set; } = string.Empty;
        public string NoAddressString { get; set; } = string.Empty;

        /// <summary>Comma-separated labels of the columns and rows drawn.</summary>
        public string AddressColNames { get; set; } = string.Empty;
        public string AddressRowNames { get; set; } = string.Empty;

        public Point3d BasePoint { get; set; }

        /// <summary>The frame drawing's file.</summary>
        public string Path { get; set; } = string.Empty;

        public void AddAddressColName(string name)
        {
            AddressColNames = string.IsNullOrEmpty(AddressColNames) ? name : AddressColNames + "," + name;
        }

        public void AddAddressRowName(string name)
        {
            AddressRowNames = string.IsNullOrEmpty(AddressRowNames) ? name : AddressRowNames + "," + name;
        }
    }
}
