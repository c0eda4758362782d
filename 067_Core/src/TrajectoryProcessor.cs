/*
 * Runs one processing pass over a list of trolley IMU data points. Process builds a processor,
 * calls Run and returns the alignment offset together with any line statistics. Run prepares the
 * trajectory and then, if fixpoints are needed, aligns it to the reference points and integrates
 * it again from the resulting offset. The task list is shared state: its flags are read and set
 * here, and Progress rises by 20 or 30 per run.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.VectorMath;

internal class TrajectoryProcessor
{
    private readonly List<TrolleyIMUDataPoint> trajectory;
    private readonly ProcessingInput input;
    private readonly ProcessingTaskList tasks;
    private readonly List<IMULineStatistics> lineStatistics;

    private Vector3D offset;

    internal static ProcessingResult Process(List<TrolleyIMUDataPoint> trajectory, ProcessingInput input, ProcessingTaskList tasks)
    {
        var processor = new TrajectoryProcessor(trajectory, input, tasks);

        processor.Run();

        return new ProcessingResult(processor.offset, processor.lineStatistics);
    }

    private TrajectoryProcessor(List<TrolleyIMUDataPoint> trajectory, ProcessingInput input, ProcessingTaskList tasks)
    {
        this.trajectory = trajectory;
        this.input = input;
        this.tasks = tasks;
        lineStatistics = new List<IMULineStatistics>();
    }

    private void Run()
    {
        PrepareTrajectory();

        if (tasks.FixpointsNeeded())
        {
            var context = new RailAlignment(input.referencePoints);
            context.Align(tasks.ScaleOdometer, tasks.RotateTrajectory);
            tasks.Progress += 10;
            RailAlignment.ApplyCorrections(trajectory, context);
            // Integrates the corrected trajectory again, this time starting from the alignment
            // offset.
            IMUTrajectory.LinearForwardTrajectory(trajectory, context.Offset);
            offset = context.Offset;
            var stats = context.BuildLineStatistics();
            if (stats != null)
                lineStatistics.AddRange(stats);
        }
        // These flags are set whether or not alignment ran. Align above therefore sees the
        // caller's values, but afterwards the task list reports both steps as done.
        tasks.RotateTrajectory = true;
        tasks.ScaleOdometer = true;

        tasks.Progress += 10;
    }

    private void PrepareTrajectory()
    {
        if (!tasks.TransformOdometer)
        {
            // Gauges are read before TransformOdometerToFixedSide runs, so each offset applied
            // below uses the value from before the transform.
            var gauges = input.referencePoints.Select(p => p.IMUData.Gauge).ToArray();
            IMUTrajectory.TransformOdometerToFixedSide(trajectory, 0.036);
            // Index i pairs each reference point with its own gauge; both sequences come from the
            // same list, so their counts match.
            for (var i = 0; i < input.referencePoints.Count; i++)
            {
                input.referencePoints[i].IncludeGaugeOffset(gauges[i]);
            }
            // Marking the transform as done makes later runs that use the same task list skip this
            // block.
            tasks.TransformOdometer = true;
        }
        IMUTrajectory.LinearForwardTrajectory(trajectory);
        tasks.Progress += 10;
    }
}
