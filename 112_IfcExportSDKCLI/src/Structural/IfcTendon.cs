/*
 * Tendon wrapper that sets the predefined type and nominal diameter in native code and reads the
 * diameter back. The setters do nothing and the getter returns NaN when no native record is
 * attached.
 */
using System;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Structural
{
    public class IfcTendon : NativeTendonBase
    {
        public unsafe void SetPredefinedType(IfcTendonTypeEnum type)
        {
            LongBlock66* instance = m_Instance;
            if (instance != null)
            {
                Module1.SetTendonType(*(long*)instance, (IfcExportSDK.Structural.IfcTendonTypeEnum) type);
            }
            GC.KeepAlive(this);
        }

        public unsafe void SetNominalDiameter(double diameter)
        {
            LongBlock66* instance = m_Instance;
            if (instance != null)
            {
                // Passed through as given; no range is checked here.
                Module1.SetTendonNominalDiameter(*(long*)instance, diameter);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// A NaN result means there is no record, not a zero diameter; double.IsNaN is the only
        /// reliable test.
        /// </summary>
        public unsafe double GetNominalDiameter()
        {
            double est;
            LongBlock66* instance = m_Instance;
            if (instance != null)
            {
                est = Module1.GetTendonNominalDiameter(*(long*)instance);
            }
            else
            {
                est = double.NaN;
            }
            GC.KeepAlive(this);
            return est;
        }
    }

}
