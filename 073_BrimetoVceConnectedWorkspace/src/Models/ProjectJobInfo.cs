/*
 * Holds a job's root file name, projection, datum and geoid strings, scan and image file lists,
 * and a point count. All are fixed at construction, and each property only returns its field.
 */
using System.Collections.Generic;

namespace Brimeto.Vce.ConnectedWorkspace.Models
{
    public class ProjectJobInfo
    {
        private readonly string _rootFileName;
        private readonly string _projection;
        private readonly string _datum;
        private readonly string _geoid;
        private readonly IEnumerable<string> _scanFiles;
        private readonly IEnumerable<string> _imageFiles;
        /// <summary>
        /// No range check is made, so a negative or zero count is stored as given.
        /// </summary>
        private readonly int _pointCount;
        public ProjectJobInfo(string rootFileName, string projection, string datum, string geoid, 
            IEnumerable<string> scanFiles, IEnumerable<string> imageFiles, int pointCount)
        {
            _rootFileName = rootFileName;
            _projection = projection;
            _datum = datum;
            _geoid = geoid;
            // Both file lists keep the caller's references, so later changes to those collections
            // show through ScanFiles and ImageFiles.
            _scanFiles = scanFiles;
            _imageFiles = imageFiles;
            _pointCount = pointCount;
        }

        public string RootFileName => _rootFileName;

        public string Projection => _projection;

        public string Datum => _datum;

        public string Geoid => _geoid;

        public IEnumerable<string> ScanFiles => _scanFiles;

        public IEnumerable<string> ImageFiles => _imageFiles;

        public int PointCount => _pointCount;
    }
}
