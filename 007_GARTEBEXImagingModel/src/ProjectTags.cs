using System.Collections.Generic;

namespace GARTEBEX.Imaging.Model
{
	/// <summary>
	/// Additional data that can be maintained for a project
	/// </summary>
	public class ProjectTags
	{
		/// <summary>
		/// Index of the original project. Used in cases where there is more than one orthographic model produced from a single project
		/// </summary>
		public int? Index { get; set; }
		/// <summary>
		/// Sub-index of the orthographic model. Used in cases where there is more than one orthographic model produced from a single project.
		/// </summary>
		public int? SubIndex { get; set; }

		/// <summary>
		/// The base name of the oritinal project, useful for cases where projects are split up between multiple orthographic models
		/// </summary>
		public string ProjectBaseName { get; set; }

		/// <summary>
		/// The direction the bridge is viewed from in this project
		/// </summary>
		public string BridgeViewDirection { get; set; } = "None";

		/// <summary>
		/// The type of the project
		/// </summary>
		public string BridgeType { get; set; } = "BeamBridge";

		/// <summary>
		/// A user-defined series of tags that can be added for logical groupings just in the UI. For example, put all projects for the year 2018.
		/// </summary>
		public HashSet<string> Tags { get; set; } = new HashSet<string>();

		/// <summary>
		/// A list of user defined tags for something outside of remit such as a location id or some other indexing
		/// </summary>
		public Dictionary<string, string> AdditionalParameters { get; set; }
	}
}
