namespace BRAVIBEX.Database.MxDB.EventDatas
{
    /// <summary>
    /// Component kinds as stored in a sensor information event (CompType), and the event type ids
    /// that the device readers compare with an event's type.
    /// </summary>
    public enum ComponentType
    {
        PointGreyLadybug5 = 1,
        MatrixVisionBlueCOUGAR = 2,
        File = EventTypes.FileAction,
        SensorInformation = EventTypes.SensorInformation
    }
}
