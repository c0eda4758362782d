using System.Collections.Generic;
using BRAVIBEX.Database.MxDB;
using MXDBInterface;
using BRAVIBEX.Database.MxDB.Tables;
using BRAVIBEX.Database.MxDB.EventDatas;

using MXDBInterfaces.Interfaces;
using Newtonsoft.Json;
using BRAVIBEX.Database.Helpers;
using System.Windows.Media.Media3D;
using BRAVIBEX.Database.MxDB.POSPac;

namespace BRAVIBEX.Database.MxDBModelImplementation.AidingSensors
{
    /// <summary>
    /// Aiding Sensor collection (<see cref="DmiDevice"/> and <see cref="GamsDevice"/>)
    /// </summary>
    public class AidingSensorData
    {
        /// <summary>
        /// Get both <see cref="DmiDevice"/> and <see cref="GamsDevice"/> (from POSPacParameter)
        /// </summary>
        /// <param name="dbContext">Database context</param>
        /// <returns>an aid sensor collections. first one is <see cref="DmiDevice"/> and second one is <see cref="GamsDevice"/></returns>
        public static IEnumerable<IAidingSensor> GetAidingSensorDatas(MxDBContext dbContext)
        {
            // Both sensors are built from the same POSPac parameter set, so their settings come
            // from one source.
            var param = PosPacParameter.GetPosPacParameter(dbContext);
            // Order is fixed: DMI first, then GAMS, as callers index by position.
            return new List<IAidingSensor>() { new DmiDevice(param), new GamsDevice(param) };
        }
    }
}
