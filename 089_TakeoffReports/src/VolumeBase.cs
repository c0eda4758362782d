namespace Takeoff.Reports
{
    // Base class used for similar implementations of some reports. each of the values are common across many reports
    // and will be mostly the same for all.
    public class VolumeBase
    {
        private string _m_strName = string.Empty;
        private double _m_cutVolume = double.NaN;
        private double _m_fillVolume = double.NaN;
        private double _m_cutArea = double.NaN;
        private double _m_fillArea = double.NaN;
        private double _m_onGradeArea = double.NaN;

        // empty constructor
        public VolumeBase()
        {
        }

        #region Properties
        // property getter setters

        public string Name
        {
            get { return this._m_strName; }
            set { this._m_strName = value; }
        }

        public double CutVolume
        {
            get { return this._m_cutVolume; }
            set { this._m_cutVolume = value; }
        }

        public double FillVolume
        {
            get { return this._m_fillVolume; }
            set { this._m_fillVolume = value; }
        }

        public double CutArea
        {
            get { return this._m_cutArea; }
            set { this._m_cutArea = value; }
        }

        public double FillArea
        {
            get { return this._m_fillArea; }
            set { this._m_fillArea = value; }
        }

        public double OnGradeArea
        {
            get { return this._m_onGradeArea; }
            set { this._m_onGradeArea = value; }
        }

        #endregion
    }
}
