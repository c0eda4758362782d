using System;

namespace GARTEBEX.Imaging
{
    public partial class CDMCalibrationWrapper
    {
        /// <summary>
        /// A calibration read from its file.
        /// </summary>
        public unsafe CDMCalibrationWrapper(string fileName) : this()
        {
            var error = (CDMErr)Module1.CalibrationLoad(m_pImpl, fileName);
            GC.KeepAlive(this);
            // Any status other than OK throws from the constructor, so a caller never holds a
            // calibration whose load failed.
            if (error != CDMErr.CDMErr_OK)
            {
                throw new InvalidOperationException("Cannot load the calibration " + fileName + ": " + error);
            }
        }
    }
}
