/*
 * Builds an IMission from an MxDB database. The mission information is read first, then its runs,
 * then capture data from each sensor source gathered into one list, and finally device
 * configuration data is loaded into the mission. LoadMXDBMission opens a context for a file path
 * and disposes it once GetMission returns.
 */
using MXDBInterface;
using BRAVIBEX.Database.MxDB.EventDatas;
using BRAVIBEX.Database.MxDBModelImplementation;

namespace BRAVIBEX.Database.MxDB
{
    public static class MxDBReader
    {
        public static IMission LoadMXDBMission(string mxdbPath)
        {
            using (var context = new MxDBContext(mxdbPath))
            {
                return GetMission(context);
            }
        }

        public static IMission GetMission(MxDBContext dbContext)
        {
            // A null context gives a null mission rather than an exception.
            if (dbContext == null)
                return null;
            var mission = Mission.GetMissionInformation(dbContext);
            mission.Runs = Run.GetRuns(dbContext);

            var posData = new MxDBModelImplementation.POS.POSData(dbContext);
            var ladybugDatas = MxDBModelImplementation.Ladybug.LadybugData.GetLadybugData(dbContext);
            var laserDatas = MxDBModelImplementation.Laser.LaserData.GetLaserDatas(dbContext);
            var obliqueCameraDatas = MxDBModelImplementation.ObliqueCamera.ObliqueCameraData.GetObliqueCameraData(dbContext);

            // CaptureDatas is replaced by a new list, and entries are appended in this order:
            // Ladybug data, the single POS entry, laser data, then oblique camera data.
            mission.CaptureDatas = new System.Collections.Generic.List<ICaptureData>();
            ((System.Collections.Generic.List<ICaptureData>)mission.CaptureDatas).AddRange(ladybugDatas);
            ((System.Collections.Generic.List<ICaptureData>)mission.CaptureDatas).Add(posData);
            ((System.Collections.Generic.List<ICaptureData>)mission.CaptureDatas).AddRange(laserDatas);
            ((System.Collections.Generic.List<ICaptureData>)mission.CaptureDatas).AddRange(obliqueCameraDatas);

            SetDeviceConfigurationData.LoadDeviceConfigurationData(dbContext, mission);

            return mission;
        }
    }
}
