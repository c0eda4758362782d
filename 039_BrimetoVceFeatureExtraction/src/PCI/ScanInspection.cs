using System;
using System.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
    /// <summary>
    /// This class is used to create per point inspection results.
    /// The created Inspections are also mathematically correct.
    /// </summary>
    public class ScanInspection
    {
        private readonly IClientSupport clientSupport;

        /// <summary>
        /// The client support of the actual ongoing session, is used to get active project and accessing the geometrical data.
        /// </summary>
        /// <param name="clientSupport"></param>
        public ScanInspection(IClientSupport clientSupport)
        {
            this.clientSupport = clientSupport;
        }

        /// <summary>
        /// This method calculates a point cloud inspection by requesting the calculation to the integration setup.
        /// </summary>
        /// <param name="inspectionData"></param>
        /// <param name="inspectionType"></param>
        /// <param name="inspectionName"></param>
        /// <param name="disableRecalculation"></param>
        /// <returns></returns>
        public uint SaveInspection(IInspectionData inspectionData, (bool, bool) inspectionType, string inspectionName, bool disableRecalculation = false)
        {
            
            IPointCloudInspectionContainer pointCloudCont = null;
            WorldView tWorldView = null;
            IProject project = clientSupport.InputSettings.AssumedProject;
            tWorldView = ((IProjectInternals)project).Concordance.Lookup(2) as WorldView;
            PointCloudInspectionContainer.TryGetInstance(project, ref pointCloudCont);
            if (tWorldView != null)
            {
                tWorldView.PauseGraphicsCache(true);
            }
            IPointCloudInspection inspection = null;
            try
            {
                var scanRegion = ((IProjectInternals)project).Concordance.Lookup(inspectionData.ScanRegionSerial) as IPointCloudRegion;
                if (inspectionType.Item1)
                {
                    var refList = inspectionData.ReferenceObject
                        .Select(x => ((IProjectInternals)project).Concordance.Lookup(x) as ITriangleListForInspection)
                        .ToArray();
                    var subObjRefList = inspectionData.ReferenceSubObject;
                    inspection = pointCloudCont.Integration.TryCreateInspection(refList, subObjRefList, scanRegion, inspectionName,
                        inspectionData.ColorMap, inspectionData.MaxDistance, inspectionData.AbsoluteDistance, null, disableRecalculation);
                }
                else if (inspectionType.Item2)
                {
                    var meshRef = ((IProjectInternals)project).Concordance.Lookup(inspectionData.ReferenceObject[0]) as IExposedPointCloudRegion;
                    inspection = pointCloudCont.Integration.TryCreateInspection(meshRef, scanRegion, inspectionName,
                        inspectionData.ColorMap, inspectionData.MaxDistance, inspectionData.AbsoluteDistance);
                }
            }
            catch (Exception)
            {
                //creation transaction throws exception if the user rejects an overwrite, we must handle this in the application and therefore create an uint that is never used as serialnumber
                return 0;
            }
            finally
            {
                if (tWorldView != null)
                {
                    tWorldView.PauseGraphicsCache(false);
                }
            }
            return inspection.SerialNumber;
        }
    }
}
