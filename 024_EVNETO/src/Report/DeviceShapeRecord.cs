/*
 * Holds one catalog device shape row: a sequence number, category, maker, catalog number, four
 * size values and the names of five drawing views. DisplayName attributes give the captions shown
 * for each property. Each view name has a private ...Ref companion property, and both constructors
 * set it to an empty string.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System.ComponentModel;

using EVNETO.Common;
using EVNETO.PageObject;

namespace EVNETO.Report
{
    public class DeviceShapeRecord
    {
        /// <summary>
        /// SeqNumber has no DisplayName and defaults to -1 in the parameterless constructor.
        /// </summary>
        public long SeqNumber { get; set; }
        [DisplayName("種別")]
        public string Category { get; set; }
        [DisplayName("製造元")]
        public string Maker { get; set; }
        [DisplayName("型番")]
        public string CatalogNo { get; set; }
        [DisplayName("幅")]
        public double W { get; set; }
        [DisplayName("高さ")]
        public double H { get; set; }
        [DisplayName("奥行き")]
        public double D { get; set; }
        [DisplayName("埋め込み寸法")]
        public double E { get; set; }
        [DisplayName("正面図")]
        public string Front { get; set; }
        /// <summary>
        /// Excel出力時の参照名
        /// </summary>
        private string FrontRef { get; set; }
        [DisplayName("右側面図")]
        public string Right { get; set; }
        /// <summary>
        /// Excel出力時の参照名
        /// </summary>
        private string RightRef { get; set; }
        [DisplayName("左側面図")]
        public string Left { get; set; }
        /// <summary>
        /// Excel出力時の参照名
        /// </summary>
        private string LeftRef { get; set; }
        [DisplayName("上面図")]
        public string Top { get; set; }
        /// <summary>
        /// Excel出力時の参照名
        /// </summary>
        private string TopRef { get; set; }
        [DisplayName("回路図")]
        public string Circuit { get; set; }
        /// <summary>
        /// Excel出力時の参照名
        /// </summary>
        private string CircuitRef { get; set; }

        /// <summary>
        /// Every string is set to an empty string and every size to zero, so a default record has
        /// no null properties.
        /// </summary>
        public DeviceShapeRecord()
        {
            this.SeqNumber = -1L;
            this.Category = "";
            this.Maker = "";
            this.CatalogNo = "";
            this.W = 0.0;
            this.H = 0.0;
            this.D = 0.0;
            this.E = 0.0;
            this.Front = "";
            this.FrontRef = "";
            this.Right = "";
            this.RightRef = "";
            this.Left = "";
            this.LeftRef = "";
            this.Top = "";
            this.TopRef = "";
            this.Circuit = "";
            this.CircuitRef = "";

        }
        /// <summary>
        /// The values are stored exactly as passed, so null strings stay null. The ...Ref
        /// properties are always reset to empty strings.
        /// </summary>
        public DeviceShapeRecord(long seqNumber, string category, string maker, string catalogNo,
            double w, double h, double d, double e, string front, string right, string left, string top, string circuit)
        {
            this.SeqNumber = seqNumber;
            this.Category = category;
            this.Maker = maker;
            this.CatalogNo = catalogNo;
            this.W = w;
            this.H = h;
            this.D = d;
            this.E = e;
            this.Front = front;
            this.FrontRef = "";
            this.Right = right;
            this.RightRef = "";
            this.Left = left;
            this.LeftRef = "";
            this.Top = top;
            this.TopRef = "";
            this.Circuit = circuit;
            this.CircuitRef = "";
        }
    }

}
