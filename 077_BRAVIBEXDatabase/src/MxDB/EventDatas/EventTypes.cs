namespace BRAVIBEX.Database.MxDB.EventDatas
{
    /// <summary>
    /// Ids of the EventType table rows that the readers look for in the Event table.
    /// </summary>
    public enum EventTypes
    {
        FileAction = 320,
        SelectUserConfiguration = 520,
        SetDeviceConfiguration = 530,
        SensorInformation = 800
    }
}
