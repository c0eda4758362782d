using System;


namespace RalnoVo
{
    /// <summary>
    /// Each status has a fixed number, so reordering members keeps its value, and an unset status
    /// reads as Started.
    /// </summary>
    public enum ConverterStatus
    {
        /// <summary>
        /// Converter Started
        /// </summary>
        Started = 0,
        /// <summary>
        /// In Progress
        /// </summary>
        Processing = 1,
        /// <summary>
        /// Completed
        /// </summary>
        Completed = 2,
        /// <summary>
        /// Failed
        /// </summary>
        Failed = 3
    }

    /// <summary>
    /// Conversion Type
    /// </summary>
    public enum FileListConversionType
    {
        /// <summary>
        /// For generic viewer
        /// </summary>
        Viewer = 0,
        /// <summary>
        /// For Model type file
        /// </summary>
        Model = 1,
        /// <summary>
        /// For Layout type file
        /// </summary>
        Layout = 2,

    }
    /// <summary>
    /// Open File in
    /// </summary>
    public enum OpenWith
    {
        /// <summary>
        /// Viewer is 0, so an unset OpenWith opens results in the viewer.
        /// </summary>
        Viewer = 0,
        Application = 1
    }
}
