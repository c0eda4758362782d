/*
 * Holds an angle, a distance and two lock flags as change-notifying properties. It turns the angle
 * and distance into a coordinate on a coordinate edit control. Populate offsets the control's
 * anchor point by Angle and Distance through Go. It writes the result back using the control's
 * input project. The class also exposes a string stream that hands subscribers to a private
 * subject.
 */
using ReactiveUI;
using System;
using System.Reactive.Subjects;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public class DistanceAngleViewModel : ReactiveObject, IObservable<string>
    {
        private double _angle;

        private double _distance;

        /// <summary>
        /// The lock flags are only stored and raised as property changes; Populate does not read
        /// them.
        /// </summary>
        private bool _lockAngle;

        private bool _lockDistance;

        public DistanceAngleViewModel(ICommandLine commandLine)
        {
            _updateCoordinate = new Subject<string>();
        }

        public double Angle
        {
            get
            {
                return _angle;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref _angle, value);
            }
        }

        public double Distance
        {
            get
            {
                return _distance;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref _distance, value);
            }
        }

        public bool LockAngle
        {
            get
            {
                return _lockAngle;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref _lockAngle, value);
            }
        }

        public bool LockDistance
        {
            get
            {
                return _lockDistance;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref _lockDistance, value);
            }
        }

        private Subject<string> _updateCoordinate;

        public void Populate(ICoordinateEditControl control, ICoordinateSystemDefinition coordinateSystemDefinition)
        {
            // An undefined anchor falls back to the origin, so the offset is then measured from
            // (0, 0) instead of from an undefined position.
            var anchorPoint = control.AnchorPoint.Position.IsUndefined ? new Point3D(0.0, 0.0) : control.AnchorPoint.Position;
            control.SetCoordinate(anchorPoint.Go(Angle, Distance), control.InputProject, coordinateSystemDefinition);
        }

        /// <inheritdoc />
        public IDisposable Subscribe(IObserver<string> observer)
        {
            return _updateCoordinate.Subscribe(observer);
        }
    }
}
