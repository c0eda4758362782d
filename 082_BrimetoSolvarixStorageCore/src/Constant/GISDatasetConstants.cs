namespace Brimeto.Solvarix.Storage.Core.Constant {
    /// <summary>
    /// GISDatasetConstants
    /// </summary>
    public static class GISDatasetConstants {
        //readOnly
        /// <summary>
        /// SolvarixID
        /// </summary>
        public const string SolvarixId = "SolvaRix_Id";
        /// <summary>
        /// SolvarixGraphicsId
        /// </summary>
        public const string SolvarixGraphicsId = "SolvaRix_Graphics_Id";
        /// <summary>
        /// SolvarixGuid
        /// </summary>
        public const string SolvarixGuid = "SolvaRix_Guid";
        /// <summary>
        /// SolvarixETag
        /// </summary>
        public const string SolvarixETag = "SolvaRix_ETag";
        /// <summary>
        /// SolvarixDeleted
        /// </summary>
        public const string SolvarixDeleted = "SolvaRix_Deleted";



        /// <summary>
        /// PhotoKey
        /// </summary>
        public const string PhotoKey = "photo";
        /// <summary>
        /// SketchKey
        /// </summary>
        public const string SketchKey = "sketch";
        /// <summary>
        /// SignatureKey
        /// </summary>
        public const string SignatureKey = "signature";
        /// <summary>
        /// FingerprintKey
        /// </summary>
        public const string FingerprintKey = "fingerprint";
        /// <summary>
        /// PostprocKey
        /// </summary>
        public const string PostprocKey = "postproc";
        /// <summary>
        /// XFileKey
        /// </summary>
        public const string XFileKey = "xfile";
        /// <summary>
        /// NotesKey
        /// </summary>
        public const string NotesKey = "notes";
        /// <summary>
        /// ListBoxKey
        /// </summary>
        public const string ListBoxKey = "ListBox";
        /// <summary>
        /// ExtListBoxKey
        /// </summary>
        public const string ExtListBoxKey = "ExtListBox";
        /// <summary>
        /// SortListKey
        /// </summary>
        public const string SortListKey = "SortList";
        /// <summary>
        /// RadioButtonKey
        /// </summary>
        public const string RadioButtonKey = "radio button";
        /// <summary>
        /// TreeKey
        /// </summary>
        public const string TreeKey = "tree";
        /// <summary>
        /// LabelKey
        /// </summary>
        public const string LabelKey = "LabelKey";
        /// <summary>
        /// BarCodeKey
        /// </summary>
        public const string BarCodeKey = "barcode";
        /// <summary>
        /// Relationship
        /// </summary>
        public const string Relationship = "relationship";
        /// <summary>
        /// Hidden
        /// </summary>
        public const string Hidden = "HIDDEN";
        /// <summary>
        /// Rank
        /// </summary>
        public const string Rank = "RANK";
        /// <summary>
        /// ReadOnly
        /// </summary>
        public const string ReadOnly = "READONLY";
        /// <summary>
        /// Compulsory
        /// </summary>
        public const string Compulsory = "COMPULSORY";
        /// <summary>
        /// AutoIncrement
        /// </summary>
        public const string AutoIncrement = "AutoIncrement";
        /// <summary>
        /// AutoIncrementSeed
        /// </summary>
        public const string AutoIncrementSeed = "AutoIncrementSeed";
        /// <summary>
        /// DontDisplay
        /// </summary>
        public const string DontDisplay = "Dont Display";
        /// <summary>
        /// DontDisplayExt
        /// </summary>
        public const string DontDisplayExt = "Dont_x0020_Display";
        /// <summary>
        /// PageNo
        /// </summary>
        public const string PageNo = "PAGE NO";
        /// <summary>
        /// PageNoExt
        /// </summary>
        public const string PageNoExt = "PAGE_x0020_NO";
        /// <summary>
        /// DateTimeFormatType
        /// </summary>
        public const string DateTimeFormatType = "DATE TIME FORMAT";
        /// <summary>
        /// DateTimeFormatTypeExt
        /// </summary>
        public const string DateTimeFormatTypeExt = "DATE_x0020_TIME_x0020_FORMAT";
        /// <summary>
        /// DefaultValue
        /// </summary>
        public const string DefaultValue = "DEFAULT TO";
        /// <summary>
        /// DefaultValueExt
        /// </summary>
        public const string DefaultValueExt = "DEFAULT_x0020_TO";
        /// <summary>
        /// PageProperties
        /// </summary>
        public const string PageProperties = "Page Properties";
        /// <summary>
        /// PagePropertiesExt
        /// </summary>
        public const string PagePropertiesExt = "Page_x0020_Properties";
        /// <summary>
        /// RadioButtonList
        /// </summary>
        public const string RadioButtonList = "RADIO BUTTON LIST";
        /// <summary>
        /// RadioButtonListExt
        /// </summary>
        public const string RadioButtonListExt = "RADIO_x0020_BUTTON_x0020_LIST";
        /// <summary>
        /// ExtType
        /// </summary>
        public const string ExtType = "ExtType";
        /// <summary>
        /// FieldAttributes
        /// </summary>
        public const string FieldAttributes = "fieldattribs";

        /// <summary>
        /// RelationType
        /// </summary>
        public const string RelationType = "RelationType";
        /// <summary>
        /// RelationTo
        /// </summary>
        public const string RelationTo = "RelationTo";
        /// <summary>
        /// RelationIndexName
        /// </summary>
        public const string RelationIndexName = "RelationIndexName";
        /// <summary>
        /// RelationDisplayColumns
        /// </summary>
        public const string RelationDisplayColumns = "RelationDisplayColumns";
        /// <summary>
        /// RelationIsQuery
        /// </summary>
        public const string RelationIsQuery = "RelationIsQuery";
        /// <summary>
        /// TypeKey
        /// </summary>
        public const string TypeKey = "Type";
        /// <summary>
        /// ShowValueAndDescriptionKey
        /// </summary>
        public const string ShowValueAndDescriptionKey = "ShowValueAndDescription";
        /// <summary>
        /// ShowExtListDisplayValueKey
        /// </summary>
        public const string ShowExtListDisplayValueKey = "DisplayValueType";
        /// <summary>
        /// LimitToList
        /// </summary>
        public const string LimitToList = "LIMITTOLIST";
        /// <summary>
        /// SolvarixGenerated
        /// </summary>
        public const string Solvarix_Generated = "SolvaRix Generated";
        /// <summary>
        /// Calculation
        /// </summary>
        public const string Calculation = "Calculation";
        /// <summary>
        /// SolvarixFormat
        /// </summary>
        public const string SolvarixFormat = "SolvaRix Format";
        /// <summary>
        /// TimeExtType
        /// </summary>
        public const string TimeExtType = "time";
        /// <summary>
        /// TimeDateExtType
        /// </summary>
        public const string TimeDateExtType = "timedate";
        /// <summary>
        /// COLLECTIONMETHOD
        /// </summary>
        public const string COLLECTIONMETHOD = "COLLECTION METHOD";
        /// <summary>
        /// ADVANCEDTYPE
        /// </summary>
        public const string ADVANCEDTYPE = "ADVANCED TYPE";
        /// <summary>
        /// GnssPhotoKey.
        /// </summary>
        public const string GnssPhotoKey = "gnss_photo";
        /// <summary>
        /// StickyNoteKey.
        /// </summary>
        public const string StickyNoteKey = "sticky_note";

        /// <summary>
        /// GraphicType
        /// </summary>
        public const string GraphicType = "graphictype";
        /// <summary>
        /// GISTypeRasterSymbol
        /// </summary>
        public const string GISTypeRasterSymbol = "rastersymbol";
        /// <summary>
        /// GISTypeSymbol
        /// </summary>
        public const string GISTypeSymbol = "symbol";
        /// <summary>
        /// GISTypeLine
        /// </summary>
        public const string GISTypeLine = "linear group";
        /// <summary>
        /// GISTypeArea
        /// </summary>
        public const string GISTypeArea = "area group";
        /// <summary>
        /// GISTypeNonSpatial
        /// </summary>
        public const string GISTypeNonSpatial = "non spatial";

        //GIS Datatypes
        /// <summary>
        /// GIS_DBNULL
        /// </summary>
        public const string GIS_DBNULL = "System.DBNull";
        /// <summary>
        /// GIS_BYTE
        /// </summary>
        public const string GIS_BYTE = "System.Byte";
        /// <summary>
        /// GIS_INT16
        /// </summary>
        public const string GIS_INT16 = "System.Int16";
        /// <summary>
        /// GIS_INT32
        /// </summary>
        public const string GIS_INT32 = "System.Int32";
        /// <summary>
        /// GIS_INT64
        /// </summary>
        public const string GIS_INT64 = "System.Int64";
        /// <summary>
        /// GIS_DECIMAL
        /// </summary>
        public const string GIS_DECIMAL = "System.Decimal";
        /// <summary>
        /// GIS_DOUBLE
        /// </summary>
        public const string GIS_DOUBLE = "System.Double";
        /// <summary>
        /// GIS_FLOAT
        /// </summary>
        public const string GIS_FLOAT = "System.Float";

        /// <summary>
        /// GIS_SINGLE
        /// </summary>
        public const string GIS_SINGLE = "System.Single";

        /// <summary>
        /// GIS_DATETIME
        /// </summary>
        public const string GIS_DATETIME = "System.DateTime";
        /// <summary>
        /// GIS_BOOLEAN
        /// </summary>
        public const string GIS_BOOLEAN = "System.Boolean";
        /// <summary>
        /// GIS_STRING
        /// </summary>
        public const string GIS_STRING = "System.String";

        //GIS Datavalues
        /// <summary>
        /// GISValueTrue
        /// </summary>
        public const string GISValueTrue = "true";
        /// <summary>
        /// GISValueFalse
        /// </summary>
        public const string GISValueFalse = "false";

        /// <summary>
        /// GISValueHours
        /// </summary>
        public const string GISValueHours = "hh";
        /// <summary>
        /// GISValueDays
        /// </summary>
        public const string GISValueDays = "dd";
        /// <summary>
        /// GISValueBlank
        /// </summary>
        public const string GISValueBlank = "BLANK";
        /// <summary>
        /// GISValuePrevious
        /// </summary>
        public const string GISValuePrevious = "PREVIOUS";
        /// <summary>
        /// GISValueDefaultTrue
        /// </summary>
        public const string GISValueDefaultTrue = "DEFAULT TRUE";
        /// <summary>
        /// GISValueDefaultFalse
        /// </summary>
        public const string GISValueDefaultFalse = "DEFAULT FALSE";

        /// <summary>
        /// DateTime
        /// </summary>
        public const string DateTime = "datetime";
        #region Constants For GPS DATA

        /// <summary>
        /// GnssModel.
        /// </summary>
        public const string GnssModel = "gnss model";
        /// <summary>
        /// GnssSerialNumber.
        /// </summary>
        public const string GnssSerialNumber = "gnss serialnumber";
        /// <summary>
        /// GnssCorrection
        /// </summary>
        public const string GnssCorrection = "GNSS Correction";
        /// <summary>
        /// GnssPdop.
        /// </summary>
        public const string GnssPdop = "gnss pdop";
        /// <summary>
        /// GnssHdop.
        /// </summary>
        public const string GnssHdop = "gnss hdop";
        /// <summary>
        /// GnssMeanRms.
        /// </summary>
        public const string GnssMeanRms = "gnss mean rms";
        /// <summary>
        /// GnssQualityKey.
        /// </summary>
        public const string GnssQualityKey = "gnssQuality";
        /// <summary>
        /// CollectedByKey.
        /// </summary>
        public const string CollectedByKey = "collectedBy";
        /// <summary>
        /// GnssRms3dKey.
        /// </summary>
        public const string GnssRms3dKey = "gnssMeanRms3d";
        /// <summary>
        /// UpdateDateTimeKey.
        /// </summary>
        public const string UpdateDateTimeKey = "updateDateTimeKey";
        /// <summary>
        /// UpdateDateTimeUtcKey.
        /// </summary>
        public const string UpdateDateTimeUtcKey = "updateDateTimeUtcKey";

        /// <summary>
        /// DateTimeUtcKey.
        /// </summary>
        public const string DateTimeUtcKey = "dateTimeUtcKey";

        /// <summary>
        /// DateTimeUsecurrentKey.
        /// </summary>
        public const string DateTimeUseCurrentKey = "datetimeUseCurrent";

        /// <summary>
        /// RangeFormKey
        /// </summary>
        public const string RangeFormKey = "rangeTo";

        /// <summary>
        /// RangeToKey
        /// </summary>
        public const string RangeToKey = "rangeForm";

        /// <summary>
        /// NumberTypeKey.
        /// </summary>
        public const string NumberTypeKey = "numberType";

        /// <summary>
        /// UnitsKey.
        /// </summary>
        public const string UnitsKey = "units";

        /// <summary>
        ///  MaxLengthKey.
        /// </summary>
        public const string MaxLengthKey = "maxLength";

        /// <summary>
        /// MultiSelectKey.
        /// </summary>
        public const string MultiSelectKey = "allowMultiselect";

        /// <summary>
        /// MultiImagesKey.
        /// </summary>
        public const string MultiImagesKey = "allowMultiImageselect";

        /// <summary>
        /// DecimalPlacesKey.
        /// </summary>
        public const string DecimalPlacesKey = "decimalPlacesKey";
        /// <summary>
        /// ExternalId.
        /// </summary>
        public const string ExternalId = "externalId";

        /// <summary>
        /// ExternalSeriesId.
        /// </summary>
        public const string ExternalSeriesId = "externalSeriesId";

        /// <summary>
        /// PointNumberKey.
        /// </summary>
        public const string PointNumberKey = "point number";

        /// <summary>
        /// PointCollectionModeKey.
        /// </summary>
        public const string PointCollectionModeKey = "point collection method";

        /// <summary>
        /// IFeatureCodeKey.
        /// </summary>
        public const string IFeatureCodeKey = "iFeature code";

        /// <summary>
        /// ProjectNameKey.
        /// </summary>
        public const string ProjectNameKey = "project name";
        #endregion

        /// <summary>
        /// NODERecord
        /// </summary>
        public const string NODERecord = "NodeRecord";
        /// <summary>
        /// NODECode
        /// </summary>
        public const string NODECode = "NodeCode";
        /// <summary>
        /// NODEAntennaHeight
        /// </summary>
        public const string NODEAntennaHeight = "NodeAntHeight";

    }
}
