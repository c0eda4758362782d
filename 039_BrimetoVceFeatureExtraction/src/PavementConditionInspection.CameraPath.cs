/*
 * Builds the camera input for eCognition from a mobile mapping run. It picks the run's backward
 * camera and keeps only the sync timestamps inside the time range covered by the given road lanes.
 * It then exports one image per timestamp through an exporter resolved from the project's lifetime
 * scope. Each image buffer is paired with that frame's camera position and its heading, pitch and
 * roll. Frames are exported one after another, and cancellation is checked before each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.eCog.API;
using Brimeto.Sdk.Scanning;
using Brimeto.Vce.Constants;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.FeatureExtraction.PCI;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Utilities;
using static Brimeto.eCog.API.ECognitionApi;
using Color = System.Drawing.Color;

namespace Brimeto.Vce.FeatureExtraction;

public partial class PavementConditionInspection : IDisposable
{
    private async Task<ECognitionCameraInfo> ConvertCameraPathAsync(
            MobileMappingRun2 run
          , List<PolySeg> roadLanes
          , CancellationToken ct)
    {
        var exporterProvider =
            ((IManageLifetimeScope)project).ResolveService<IMobileMappingCameraImageExporterProvider>();

        var backwardCamera = GetBackwardCamera(project, run);

        // Without a backward camera there are no sync timestamps or capture device to export from,
        // so the method stops here.
        if (backwardCamera is null)
        {
            throw new InvalidOperationException(StringTable.Error_ForwardCameraRequired);
        }

        var cameraData = backwardCamera;

        var images = new List<MemoryCameraImage>();
        var limits = ComputeRoadLanesRange(run, roadLanes);

        // Both range ends are inclusive, so a timestamp exactly at the start or end time of the
        // lanes is exported.
        var timeStamps = backwardCamera.SyncData.Values
            .Where(data => data.Time >= limits.StartTime && data.Time <= limits.EndTime)
            .ToList();

        // Camera handling to obtain images and frame information
        var captureDevice =
            (MobileMappingCaptureDevice)((IProjectInternals)project)
            .Concordance[cameraData.CaptureDeviceSerialNumber];

        var cameraImageExporter =
            exporterProvider.Provide(project, run, captureDevice);

        for (int i = 0; i < timeStamps.Count; i++)
        {
            // Checked before each export, so cancelling stops between frames and the frames
            // already collected are not returned.
            ct.ThrowIfCancellationRequested();

            var ts = timeStamps[i];
            var exportTask = cameraImageExporter.Export(ts, run);

            // Awaiting inside the loop keeps the images in the same order as the filtered
            // timestamps.
            var results = await exportTask;
            MemoryImage    memoryImage = default;
            memoryImage.imgData  = results.ImageBuffer;
            memoryImage.type     = ImageDataType.UnsignedByteRaw;
            // Marked as raw unsigned bytes with three channels per pixel, and the width and height
            // come from the same export result.
            memoryImage.channels = 3;
            memoryImage.width    = results.ImageWidth;
            memoryImage.height   = results.ImageHeight;

            images.Add(new MemoryCameraImage()
            {
                  image = memoryImage
                , info = new CameraFrameInformation
                {
                      x       = results.CameraPos.X
                    , y       = results.CameraPos.Y
                    , z       = results.CameraPos.Z
                    , heading = results.HeadingDeg
                    , pitch   = results.PitchDeg
                    , roll    = results.RollDeg
                }
            });
        }

        return new ECognitionCameraInfo()
        {
              CameraInformation = GetCameraInformation(captureDevice)
            , Images = images
        };
    }
}
