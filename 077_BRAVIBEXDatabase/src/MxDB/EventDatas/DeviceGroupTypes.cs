namespace BRAVIBEX.Database.MxDB.EventDatas
{
    /// <summary>
    /// Ids of the DeviceGroup table rows.
    /// </summary>
    public enum DeviceGroupTypes
    {
        Laser = 1
    }
}
