/*
 * Reinforcing-mesh wrapper over NativeReinforcingMeshBase: it sets the predefined type and four
 * bar parameters in native code and reads two bar diameters back. With no native record the
 * setters do nothing and the getters return NaN.
 */
using System;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Structural
{
    public class IfcReinforcingMesh : NativeReinforcingMeshBase
    {
        public unsafe void SetPredefinedType(IfcReinforcingMeshTypeEnum type)
        {
            LongBlock64* instance = m_Instance;
            if (instance != null)
            {
                Module1.SetReinforcingMeshType(*(long*)instance, (IfcExportSDK.Structural.IfcReinforcingMeshTypeEnum) type);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Arguments are forwarded in this order: both nominal diameters, then longitudinal and
        /// transverse spacing; no values are checked here.
        /// </summary>
        public unsafe void Set(double longitudinalBarNominalDiameter, double transverseBarNominalDiameter, double longitudinalBarSpacing, double transverseBarSpacing)
        {
            LongBlock64* instance = m_Instance;
            if (instance != null)
            {
                Module1.SetReinforcingMeshParameters(*(long*)instance, longitudinalBarNominalDiameter, transverseBarNominalDiameter, longitudinalBarSpacing, transverseBarSpacing);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The spacings have no getter here; only the two diameters are read back.
        /// </summary>
        public unsafe double GetLongitudinalBarNominalDiameter()
        {
            double est;
            LongBlock64* instance = m_Instance;
            if (instance != null)
            {
                est = Module1.GetMeshLongitudinalBarDiameter(*(long*)instance);
            }
            else
            {
                // NaN marks the missing record; test with double.IsNaN, since NaN never compares
                // equal to itself.
                est = double.NaN;
            }
            GC.KeepAlive(this);
            return est;
        }
        public unsafe double GetTransverseBarNominalDiameter()
        {
            double est;
            LongBlock64* instance = m_Instance;
            if (instance != null)
            {
                est = Module1.GetMeshTransverseBarDiameter(*(long*)instance);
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
