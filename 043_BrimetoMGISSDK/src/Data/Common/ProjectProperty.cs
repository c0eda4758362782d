namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>
    /// Values from 1000 upward are left for application-specific properties, so new shared
    /// properties must stay below 1000.
    /// </summary>
    public enum ProjectProperty
    {
        Unknown = 0,

        ConfidenceLevel = 1,

        DataCollectionWorkflow = 2,

        PostProcessingBaseDistance = 3,

        PostProcessingBaseCapabilities = 4,

        LocalReferenceFrame = 10, // Local reference frame

        FirstAppSpecific = 1000 // first value allowed for app specific project property 
    }
}
