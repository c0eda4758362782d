/*
 * Shared enums and small interfaces for the imaging model: damage kinds, numeric error codes,
 * combinable processing steps, output formats, a hashing contract and export layer names.
 */
using System;

namespace GARTEBEX.Imaging.Model
{
    public enum DamageType
    {
        None,
        WaterLeak,
        Abrasion,
        Lime,
        RebarExposure
    }

    /// <summary>
    /// Error codes use implicit values counting up from None = 0, so StitchCancelled is 29;
    /// inserting a member shifts every later number, and the aliases below move with the members
    /// they name.
    /// </summary>
    public enum ErrorCodes
    {
        None = 0,
        MeasurementAreaCountLessThan2,
        MeasurementAreaValuesInvalid,
        ImageAcquisitionSequenceError,
        CrackDetectionImageChannelsEmpty,
        CrackWrapperDistanceLessThan0,
        DetectionSensitivityOutOfRange,
        ApplyCrackDetectionFailed,
        ApplyCrackMeasurementFailed,
        ApplyOrthographicCorrectionFailed,
        UnknownError,
        NotInitialized,
        CrackFilterChannels,
        CrackFilterSelection,
        FilterFailedToLoad,
        InvalidFilterParameter,
        InvalidFilterResult,
        ApplyNoiseFilterFailed,
        ThreadCountAboveTwenty,
        ImagingModelIsNull,
        FilterFilePathCountMismatch,
        FilterFilePathNotFound,
        LicenseCheckFailed,
        TileGenerationFailed,
        CopyCalibrationFilesFailed,
        ArchiveCreationFailed,
        SaveGFMFailed,
        FileLoadFailed,
        InvalidScaleParameter,
        StitchCancelled,

        // The names the imaging processor reads these codes under.
        NoError = None,
        ImagingModelCannotBeEmpty = ImagingModelIsNull,
        ThreadCountIsTooHigh = ThreadCountAboveTwenty,
        CalibrationFolderPathCannotBeEmpty = NotInitialized,
        UnexpectedException = UnknownError,
        CannotLoadFilter = FilterFailedToLoad,
        FilterResultHasMoreThanTwoClasses = InvalidFilterResult,
        FilterPathAndLengthDoesNotMatch = FilterFilePathCountMismatch,
        FilterFileNotFound = FilterFilePathNotFound,
        FilterFailedOnImage = ApplyNoiseFilterFailed,
        CrackDetectionFailedOnImage = ApplyCrackDetectionFailed,
        CannotReadFile = FileLoadFailed,
        SavingDataResultsError = SaveGFMFailed
    }

    /// <summary>
    /// Each member is a distinct power of two so steps combine with bitwise OR; for example
    /// DetectCracks | MeasureCracks is 6, and Default (0) means no step.
    /// </summary>
    [Flags]
    public enum Operations
    {
        Default = 0,
        OrthographicallyCorrect = 1,
        DetectCracks = 2,
        MeasureCracks = 4,
        DrawCracks = 8,
        Stitch = 16,
        Grid = 32
    }

    public enum ImageType
    {
        /// <summary>
        /// Zero is given to Png so an uninitialised ImageType defaults to Png.
        /// </summary>
        Png = 0,
        Jpg
    }

    public enum ExportType
    {
        /// <summary>
        /// Zero is given to CYRAREX so it is the default export type.
        /// </summary>
        CYRAREX = 0,
        Other
    }

    public interface IHash
    {
        byte[] ComputeHash(byte[] bytes);
    }

    public interface IExportResourceHandler
    {
        string CracksLayerName { get; }

        string LabelLayerName { get; }
    }
}
