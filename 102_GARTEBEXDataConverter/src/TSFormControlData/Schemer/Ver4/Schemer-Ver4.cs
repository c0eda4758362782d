using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using GARTEBEX.Data.Converter.TSFormControlData.Schemer;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4
{
    /// <summary>
    /// One point element: its attributes mapped onto the properties below and its element text
    /// turned into the Val list of doubles.
    /// </summary>
    internal class ComposedPnt : ValueSchemer<List<double>>, IHasVersion
    {
        #region Member Variables

        private string code;
        private eLocationType location;
        /// <summary>
        /// Nullable because the component type attribute is optional; it stays null when the
        /// element does not carry it.
        /// </summary>
        private eComponentTypeType? componentType;
        private bool seriesPnt;
        private eDataTypeType dataType;
        private string existence;
        private List<double> val;

        #endregion Member Variables

        #region Enumerations

        public enum eLocationType
        {
            Center,
            Left,
            Right
        }

        public enum eComponentTypeType
        {
            Roadbed,
            Slope,
            Berm,
            Other,
            // The kind the Ver4 cross sections look for (another version's); none is read from a file.
            SuperElevAndWidening
        }

        /// <summary>
        /// Center, Offset and Slope share the values of the first three members, so comparing
        /// DataType with an alias is the same test as comparing with the member it equals.
        /// </summary>
        public enum eDataTypeType
        {
            WidthHeight,
            Percent,
            Rate,
            // The names the Ver4 form builder compares the data type with: the centre's offset and rise, an offset and a
            // slope, a slope and a rise.
            Center = WidthHeight,
            Offset = Percent,
            Slope = Rate
        }

        #endregion Enumerations

        #region Static Variables

        /// <summary>
        /// Keys must match the attribute text exactly, case included; any other string makes the
        /// indexer throw, and SetXElement then returns false.
        /// </summary>
        private static readonly Dictionary<string, eLocationType> locationDict
            = new Dictionary<string, eLocationType>()
            { { "Center",   eLocationType.Center },
              { "Left",     eLocationType.Left },
              { "Right",    eLocationType.Right } };

        private static readonly Dictionary<string, eComponentTypeType> componentTypeDict
            = new Dictionary<string, eComponentTypeType>()
            { { "Roadbed",  eComponentTypeType.Roadbed },
              { "Slope",    eComponentTypeType.Slope },
              { "Berm",     eComponentTypeType.Berm },
              { "Other",    eComponentTypeType.Other } };

        /// <summary>
        /// Only the three primary names are keys, so an attribute reading "Center", "Offset" or
        /// "Slope" does not parse.
        /// </summary>
        private static readonly Dictionary<string, eDataTypeType> dataTypeDict
            = new Dictionary<string, eDataTypeType>()
            { { "WidthHeight",  eDataTypeType.WidthHeight },
              { "Percent",      eDataTypeType.Percent } ,
              { "Rate",         eDataTypeType.Rate } };

        #endregion Static Variables

        #region Properties

        public string Version
        {
            get
            {
                return "4.0";
            }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public eLocationType Location
        {
            get { return location; }
            set { location = value; }
        }

        public eComponentTypeType? ComponentType
        {
            get { return componentType; }
            set { componentType = value; }
        }

        public bool SeriesPnt
        {
            get { return seriesPnt; }
            set { seriesPnt = value; }
        }

        public eDataTypeType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public string Existence
        {
            get { return existence; }
            set { existence = value; }
        }

        public override List<double> Val
        {
            get { return val; }
            set { val = value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// SeriesPnt starts true, matching the default SetXElement passes when the attribute is
        /// absent.
        /// </summary>
        public ComposedPnt() : base()
        {
            Code = IOHelper.EMPTY;
            ComponentType = null;
            SeriesPnt = true;
            Existence = IOHelper.EMPTY;
            Val = new List<double>();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Val is appended to rather than replaced, so a second call on the same instance adds the
        /// new numbers after the old ones.
        /// </summary>
        public override bool SetXElement(XElement element,
                                                          List<XNamespace> ssList)
        {
            try
            {
                Code = XmlAccesser.GetAttributeValStr(element, Property.CODE);

                // Location is required: a value not in locationDict throws here, so nothing after
                // this line is read.
                Location
                    = locationDict[XmlAccesser.GetAttributeValStr(element,
                                                               Property.LOCATION)];

                var ComponentTypeStr
                    = XmlAccesser.GetAttributeValStr(element,
                                                     Property.COMPONENT_TYPE);
                // Only a present attribute is looked up; when it is absent ComponentType keeps its
                // earlier value, null on a new instance.
                if (!(ComponentTypeStr is null))
                    ComponentType = componentTypeDict[ComponentTypeStr];

                SeriesPnt = XmlAccesser.GetAttributeValBool(element,
                                                            Property.SERIES_PNT,
                                                            defaultVal: true);

                // The text is split before DataType and Existence are read, but the tokens are
                // only converted afterwards, so a bad data type leaves Val empty.
                var valStrList = element.Value.Split(IOHelper.WhiteSpace);

                DataType = dataTypeDict[XmlAccesser.GetAttributeValStr(element,
                                                                  Property.DATA_TYPE)];

                Existence = XmlAccesser.GetAttributeValStr(element,
                                                           Property.EXISTENCE);

                // Each token becomes one entry, in order: text "1.5 -2.0" gives Val [1.5, -2.0]. A
                // token that does not parse throws midway, leaving the earlier entries in Val.
                foreach (string valStr in valStrList)
                {
                    Val.Add(Convert.ToDouble(valStr));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #endregion Methods
    }

    /// <summary>
    /// A named form holding the existing points read from its EXISTING_PNT children, reporting read
    /// progress through a delegate.
    /// </summary>
    internal class ExistingBuildForm : Schemer, IHasVersion
    {
        #region Member Variables

        /// <summary>
        /// Event subscriptions are combined onto these delegate fields, and SetXElement invokes
        /// dlgXmlProgress directly.
        /// </summary>
        private Schemer.DlgProgress dlgXmlProgress;
        private Schemer.DlgProgress dlgCalcProgress;

        private string name;
        private List<ExistingComposedPnt> existingComposedPntList;

        #endregion Member Variables

        #region Event Handler

        public event Schemer.DlgProgress XmlProgressEvent
        {
            add { dlgXmlProgress += value; }
            remove { dlgXmlProgress -= value; }
        }
        public event Schemer.DlgProgress CalcProgressEvent
        {
            add { dlgCalcProgress += value; }
            remove { dlgCalcProgress -= value; }
        }

        #endregion Event Handler

        #region Properties

        public string Version
        {
            get
            {
                return "4.0";
            }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<ExistingComposedPnt> ExistingComposedPntList
        {
            get { return existingComposedPntList; }
            set { existingComposedPntList = value; }
        }

        #endregion Properties

        #region Constructors

        public ExistingBuildForm()
        {
            Name = IOHelper.EMPTY;

            ExistingComposedPntList = new List<ExistingComposedPnt>();

            // No-op delegates let the fields be invoked before any handler is added.
            dlgXmlProgress = (capiton, counter, totalNum) => { };
            dlgCalcProgress = (capiton, counter, totalNum) => { };
        }

        /// <summary>
        /// Replaces the no-op delegates with the given ones; handlers added later through the
        /// events combine with these.
        /// </summary>
        public ExistingBuildForm(Schemer.DlgProgress dlgXmlProgress,
                                 Schemer.DlgProgress dlgCalcProgress)
            : this()
        {
            this.dlgXmlProgress = dlgXmlProgress;
            this.dlgCalcProgress = dlgCalcProgress;
        }
        
        #endregion Constructors

        #region Methods

        /// <summary>
        /// On failure ExistingComposedPntList keeps the points added before the exception.
        /// </summary>
        public override bool SetXElement(XElement element,
                                         List<XNamespace> ssList)
        {
            try
            {
                Name = XmlAccesser.GetAttributeValStr(element, Property.NAME);

                // The children are enumerated once to get the total for progress reports and again
                // to read them.
                int totalNum = XmlAccesser.MoveElements(element,
                                                    ElementName.EXISTING_PNT,
                                                    ssList).Count();
                int counter = 1;
                foreach (XElement existingCpElement
                            in XmlAccesser.MoveElements(element,
                                                        ElementName.EXISTING_PNT,
                                                        ssList))
                {
                    ExistingComposedPnt existingComposedPnt
                        = new ExistingComposedPnt();

                    // The child's bool result is not checked, so a point whose text fails to
                    // convert is still added, holding the name and any values read before the
                    // failure.
                    existingComposedPnt.SetXElement(existingCpElement, ssList);

                    ExistingComposedPntList.Add(existingComposedPnt);

                    // Counter runs from 1, so three children report (null, 1, 3), (null, 2, 3) and
                    // (null, 3, 3), and the last call always has counter equal to totalNum.
                    dlgXmlProgress(null, counter, totalNum);

                    counter++;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #endregion Methods
    }

    /// <summary>
    /// An existing point: a name attribute plus the numbers in its element text.
    /// </summary>
    internal class ExistingComposedPnt : ValueSchemer<List<double>>, IHasVersion
    {
        #region Member Variables

        private string name;
        private List<double> val;

        #endregion Member Variables

        #region Properties

        public string Version
        {
            get
            {
                return "4.0";
            }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public override List<double> Val
        {
            get { return val; }
            set { val = value; }
        }

        #endregion Properties

        #region Constructor

        public ExistingComposedPnt() : base()
        {
            Name = IOHelper.EMPTY;
            Val = new List<double>();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Val is appended to, so repeated calls on one instance accumulate values, and a
        /// conversion failure returns false with the values already added kept.
        /// </summary>
        public override bool SetXElement(XElement element,
                                                          List<XNamespace> ssList)
        {
            try
            {
                Name = XmlAccesser.GetAttributeValStr(element, Property.NAME);

                // Text "0.0 3.25" yields Val [0.0, 3.25], one double per token in document order.
                var valStrList = element.Value.Split(IOHelper.WhiteSpace);

                foreach (string valStr in valStrList)
                {
                    Val.Add(Convert.ToDouble(valStr));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #endregion Methods
    }
}
