/*
 * Parses one XML element into a composed point: attributes become a code, a location, optional
 * component and slope kinds, a series flag and an existence string, and the element text becomes a
 * list of numbers. String attribute values are mapped to enum values through three fixed lookup
 * tables, so only the names listed there are accepted. SetXElement fills the properties in order
 * and reports any failure by returning false rather than throwing.
 */
using System;
using System.Collections.Generic;


using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver2
{
    class ComposedPnt : ValueSchemer<List<double>>, IHasVersion
    {
        /// <summary>
        /// LEFT and RIGHT share the values 1 and 2 with Left and Right, so they compare equal to
        /// them.
        /// </summary>
        public enum eLocationType
        {
            Center = 0,
            Left = 1,
            Right = 2,
            // The names the Ver2 form builder uses (another version's locations); none is read from a file.
            LEFT = Left,
            RIGHT = Right,
            MaxStation = 3,
            Point_LOCATION_ALIGNMENT = 4,
            DesignLevel = 5
        }

        public string Version
        {
            get
            {
                // Fixed version string reported through IHasVersion.
                return "1.00";
            }
        }

        public enum eComponentTypeType
        {
            Roadbed_Fill = 0,
            Roadbed_Cut = 1,
            Slope_Fill = 2,
            Slope_Cut = 3,
            Berm_Fill = 4,
            Berm_Cut = 5,
            Other = 6,
            // The centre-line kinds the Ver2 cross sections look for (another version's); none is read from a file.
            CL = 7,
            MC = 8
        }

        /// <summary>
        /// Only these three names are mapped; any other Location text makes the indexer throw, and
        /// SetXElement then returns false.
        /// </summary>
        private static readonly Dictionary<string, eLocationType> _locationTable_ = new Dictionary<string, eLocationType> {
{"Center", eLocationType.Center},
{"Left", eLocationType.Left},
{"Right", eLocationType.Right}
};

        /// <summary>
        /// A ComponentType naming a kind missing from this table throws KeyNotFoundException, which
        /// SetXElement turns into false.
        /// </summary>
        private static readonly Dictionary<string, eComponentTypeType> _componentTypeTable_ = new Dictionary<string, eComponentTypeType> {
{"Roadbed_Fill", eComponentTypeType.Roadbed_Fill},
{"Roadbed_Cut", eComponentTypeType.Roadbed_Cut},
{"Slope_Fill", eComponentTypeType.Slope_Fill},
{"Slope_Cut", eComponentTypeType.Slope_Cut},
{"Berm_Fill", eComponentTypeType.Berm_Fill},
{"Berm_Cut", eComponentTypeType.Berm_Cut},
{"Other", eComponentTypeType.Other}
};

        public enum eSlopeTypeType
        {
            Percent = 0,
            Rate = 1,
            // The slope kinds the Ver2 form builder uses (another version's); none is read from a file.
            Distance_Slope = 2,
            Elevation_difference_Slope = 3
        }

        private static readonly Dictionary<string, eSlopeTypeType> _slopeTypeTypeTable_ = new Dictionary<string, eSlopeTypeType> {
{"Percent", eSlopeTypeType.Percent},
{"Rate", eSlopeTypeType.Rate}
};

        string _code_;
        eLocationType _location_;
        eComponentTypeType? _componentType_;


        bool _seriesPnt_;


        eSlopeTypeType? _slopeType_;


        string _existence_;
        List<double> _val_;
        public string Code
        {
            get { return _code_; }
            set { _code_ = value; }
        }

        public eLocationType Location
        {
            get { return _location_; }
            set { _location_ = value; }
        }

        public eComponentTypeType? ComponentType
        {
            get { return _componentType_; }
            set { _componentType_ = value; }
        }

        public bool SeriesPnt
        {
            get { return _seriesPnt_; }
            set { _seriesPnt_ = value; }
        }

        public eSlopeTypeType? SlopeType
        {
            get { return _slopeType_; }
            set { _slopeType_ = value; }
        }

        public string Existence
        {
            get { return _existence_; }
            set { _existence_ = value; }
        }

        public override List<double> Val
        {
            get { return _val_; }
            set { _val_ = value; }
        }

        /// <summary>
        /// Location is not set here, so it stays at its default, Center (0); SeriesPnt starts true,
        /// the same default passed when parsing.
        /// </summary>
        public ComposedPnt()
        {
            Code = string.Empty;
            ComponentType = null;
            SeriesPnt = true;
            SlopeType = null;
            Existence = string.Empty;
            Val = new List<double>();
        }

        /// <summary>
        /// Properties are assigned one by one, so when a later step fails the earlier ones keep
        /// their new values while false is returned. Numbers are appended to the current Val list
        /// rather than replacing it.
        /// </summary>
        public override bool SetXElement(XElement xe, List<XNamespace> namespaces)
        {
            try
            {
                Code = XmlAccesser.GetAttributeValStr(xe, "Code");
                Location = _locationTable_[XmlAccesser.GetAttributeValStr(xe, "Location")];

                string componentTypeStr = XmlAccesser.GetAttributeValStr(xe, "ComponentType");
                // The null check leaves ComponentType unchanged when no text comes back; a null
                // key would make the dictionary indexer throw.
                if (componentTypeStr != null)
                    ComponentType = _componentTypeTable_[componentTypeStr];

                SeriesPnt = XmlAccesser.GetAttributeValBool(xe, "SeriesPnt", true);

                string slopeTypeTypeStr = XmlAccesser.GetAttributeValStr(xe, "SlopeType");
                if (slopeTypeTypeStr != null)
                    SlopeType = _slopeTypeTypeTable_[slopeTypeTypeStr];

                Existence = XmlAccesser.GetAttributeValStr(xe, "Existence");
                var valStrs = xe.Value.Split(new char[] { ' ' });
                for (int i = 0; i < valStrs.Length; i++)
                {
                    string valStr = valStrs[i];
                    Val.Add(Convert.ToDouble(valStr));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
