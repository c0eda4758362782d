using System;

namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    /// <summary>
    /// The steps of IMU processing, each flag true once its step is done (or is to be skipped),
    /// and the progress of the run. Setting Progress reports it through CancelationCallback; a
    /// false answer marks the run as cancelled.
    /// </summary>
    public sealed class ProcessingTaskList
    {
        private int progress;

        public bool RotateTrajectory { get; set; }

        public bool ScaleOdometer { get; set; }

        public bool TransformOdometer { get; set; }

        public bool CallibrateRollPitch { get; set; }

        public bool CallibrateYaw { get; set; }

        public bool AccelerometerPreprocessing { get; set; }

        public bool RemoveReverseDirveRegions { get; set; }

        public Func<int, bool> CancelationCallback { get; set; }

        public bool WasCanceled { get; private set; }

        public int Progress
        {
            get { return this.progress; }
            set
            {
                this.progress = value;
                if (this.CancelationCallback != null && !this.CancelationCallback(value))
                {
                    this.WasCanceled = true;
                }
            }
        }

        /// <summary>
        /// Rotating the trajectory and scaling the odometer both fit it to reference points, so
        /// they are needed while either step is still to do.
        /// </summary>
        public bool FixpointsNeeded() => !this.RotateTrajectory || !this.ScaleOdometer;
    }
}
