/*
 * Defines the point and layer data that the point-cloud commands work with. ExtractedPoint copies
 * the index and coordinates of an IndexedPoint and keeps the coordinates in meters. Its X, Y and Z
 * properties convert to and from the project's display unit each time they are read or written.
 * IndexedPoint pairs a source index with a raw point and an optional transformed point.
 * CrossSectionFeature pairs an index with a cross-section point array. GroupedLayer limits
 * snapping to layers whose group serial matches its own.
 */
using System;
using System.ComponentModel;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;

namespace GARTEBEX.UI.Commands
{
    class ExtractedPoint : INotifyPropertyChanged
    {
        private Project Project;

        /// <summary>
        /// Index of the source point this was copied from. It is -1 only until the constructor sets
        /// it.
        /// </summary>
        private int mSourcedPointIndex = -1;

        /// <summary>
        /// NaN marks a missing coordinate, and IsValid checks for it.
        /// </summary>
        private double mX = double.NaN;
        private double mY = double.NaN;
        private double mZ = double.NaN;

        public ExtractedPoint(Project temp, IndexedPoint aSelectedPoint)
        {
            Project = temp;
            mSourcedPointIndex = aSelectedPoint.Index;
            mX = aSelectedPoint.Point.X;
            mY = aSelectedPoint.Point.Y;
            mZ = aSelectedPoint.Point.Z;
        }

        /// <summary>
        /// The getter converts the stored meter value to the project's current display unit. The
        /// setter treats the incoming value as display units and stores it in meters, so changing
        /// the display unit changes what is read, not what is stored.
        /// </summary>
        public double X
        {
            get 
            {
                Brimeto.Vce.Units.Linear cvt = (Brimeto.Vce.Units.Linear)Project.Units.Linear;
                return ((Brimeto.Vce.Units.Linear)Project.Units.Linear).Convert(mX, cvt.DisplayType);
            }
            set
            {
                Brimeto.Vce.Units.Linear cvt = (Brimeto.Vce.Units.Linear)Project.Units.Linear;
                mX = cvt.Convert(cvt.DisplayType, value, LinearType.Meter);
            }
        }
        public double Y
        {
            get 
            {
                Brimeto.Vce.Units.Linear cvt = (Brimeto.Vce.Units.Linear)Project.Units.Linear;
                return ((Brimeto.Vce.Units.Linear)Project.Units.Linear).Convert(mY, cvt.DisplayType);
            }
            set
            {
                Brimeto.Vce.Units.Linear cvt = (Brimeto.Vce.Units.Linear)Project.Units.Linear;
                mY = cvt.Convert(cvt.DisplayType, value, LinearType.Meter);
            }
        }
        public double Z
        {
            get
            {
                Brimeto.Vce.Units.Linear cvt = (Brimeto.Vce.Units.Linear)Project.Units.Linear;
                return ((Brimeto.Vce.Units.Linear)Project.Units.Linear).Convert(mZ, cvt.DisplayType);
            }
            set
            {
                Brimeto.Vce.Units.Linear cvt = (Brimeto.Vce.Units.Linear)Project.Units.Linear;
                mZ = cvt.Convert(cvt.DisplayType, value, LinearType.Meter);
            }
        }

        internal int GetIndex()
        {
            return mSourcedPointIndex;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string strPropertyName = "")
        {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(strPropertyName));
            }
        }

        /// <summary>
        /// Returns false if any copied coordinate is NaN, for example when the source point had a
        /// NaN Y.
        /// </summary>
        internal bool IsValid()
        {
            return !double.IsNaN(mX) &&
                !double.IsNaN(mY) &&
                !double.IsNaN(mZ);
        }

        /// <summary>
        /// Builds the point from the stored meter values without any display-unit conversion.
        /// </summary>
        internal Point3D ToPoint3D()
        {
            return new Point3D(mX, mY, mZ);
        }
    }

    /// <summary>
    /// Adds no members; only its type tells it apart from an ExtractedPoint.
    /// </summary>
    class EditedPoint : ExtractedPoint
    {
        public EditedPoint(Project project, IndexedPoint aSelectedPoint)
            : base(project, aSelectedPoint)
        {
        }
    }

    class IndexedPoint
    {
        private int mIndex;
        private Point3D mPoint;
        private Point3D mTransformedPoint;
        public int Index
        {
            get { return mIndex; }
            private set { mIndex = value; }
        }
        public Point3D Point
        {
            get { return mPoint; }
            private set { mPoint = value; }
        }
        public Point3D TransformedPoint
        {
            get { return mTransformedPoint; }
            private set { mTransformedPoint = value; }
        }

        /// <summary>
        /// A point built from raw coordinates alone has no transformed form, so TransformedPoint is
        /// set to Point3D.Undefined.
        /// </summary>
        public IndexedPoint(int aIndex, Point3D aPoint)
        {
            Index = aIndex;
            Point = aPoint;
            TransformedPoint = Point3D.Undefined;
        }
        /// <summary>
        /// Keeps both forms of an extracted point: RPoint becomes Point and TPoint becomes
        /// TransformedPoint.
        /// </summary>
        public IndexedPoint(int aIndex, FeaturePointExtraction.TransformPoint aPoint)
        {
            Index = aIndex;
            Point = aPoint.RPoint;
            TransformedPoint = aPoint.TPoint;
        }
    }

    class CrossSectionFeature
    {
        private int mIndex;
        private Point3D[] mCrossSectionPoints;
        public int Index
        {
            get { return mIndex; }
            private set { mIndex = value; }
        }
        public Point3D[] CrossSectionPoints
        {
            get { return mCrossSectionPoints; }
            private set { mCrossSectionPoints = value; }
        }
        /// <summary>
        /// Stores the caller's array reference, so later changes to that array show through
        /// CrossSectionPoints.
        /// </summary>
        public CrossSectionFeature(int aIndex, Point3D[] aCrossSectionPoints)
        {
            Index = aIndex;
            CrossSectionPoints = aCrossSectionPoints;
        }
    }

    class GroupedLayer : Brimeto.Vce.UI.Controls.Layer
    {
        private uint mLayerGroupSerial;
        private bool isSnappable;

        /// <summary>
        /// mLayerGroupSerial already starts at 0, so assigning 0 here does not change it and adds
        /// no validator.
        /// </summary>
        public GroupedLayer() : base()
        {
            LayerGroupSerial = 0;
            isSnappable = false;
        }

        /// <summary>
        /// Keeps at most one subscription of SnapInValidator. For example, 0→5 subscribes, 5→7
        /// removes the validator and adds it again, 7→0 only removes it, and assigning the same
        /// value does nothing.
        /// </summary>
        internal uint LayerGroupSerial
        {
            get { return mLayerGroupSerial; }
            set
            {
                if (mLayerGroupSerial != value)
                {
                    if (isSnappable)
                    {
                        ValidateSnapInCallback -= SnapInValidator;
                    }

                    mLayerGroupSerial = value;
                    if (mLayerGroupSerial == 0)
                    {
                        isSnappable = false;
                        return;
                    }

                    isSnappable = true;
                    ValidateSnapInCallback += SnapInValidator;
                }
            }
        }

        /// <summary>
        /// A serial of 0 accepts every snap-in. Otherwise only a Core Layer with the same
        /// LayerGroupSerial passes, and any snap-in that is not such a layer is rejected.
        /// </summary>
        private bool SnapInValidator(Brimeto.Vce.Interfaces.SnapIn.ISnapIn aSnapIn)
        {
            if (mLayerGroupSerial == 0)
            {
                return true;
            }

            Brimeto.Vce.Core.Components.Layer aLayer = aSnapIn as Brimeto.Vce.Core.Components.Layer;
            if (aLayer == null)
            {
                return false;
            }

            return aLayer.LayerGroupSerial == mLayerGroupSerial;
        }
    }
}
