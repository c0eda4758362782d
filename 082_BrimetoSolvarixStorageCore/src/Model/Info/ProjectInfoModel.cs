/*
 * Project-level metadata: creation and modification times, description, tags, location, view
 * coordinates in local and WGS form, last modifier, a CRS id and an external project id.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Info
{
    public class ProjectInfoModel
    {
        public DateTimeOffset CreationDate { get; set; }
        public DateTimeOffset LastModified { get; set; }
        /// <summary>
        /// Strings start empty and the location and lists start as new objects, so none of them is
        /// null by default.
        /// </summary>
        public string Description { get; set; } = string.Empty;
        public string Tags { get; set; } = string.Empty;
        public EarthCoordinateModel Location { get; set; } = new EarthCoordinateModel();
        public List<CoordinateModel> View { get; set; } = new List<CoordinateModel>();
        public List<EarthCoordinateModel> ViewWgs { get; set; } = new List<EarthCoordinateModel>();
        public string LastModifiedBy { get; set; } = string.Empty;
        public string GlobalCrsId { get; set; } = string.Empty;
        public string SymphonyProjectId { get; set; } = string.Empty;
    }
}
