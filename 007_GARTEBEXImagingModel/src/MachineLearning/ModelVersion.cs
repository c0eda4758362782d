using System;
namespace GARTEBEX.Imaging.Model.MachineLearning
{
	/// <summary>
	/// used to define the inputs and outputs for the model to run.
	/// </summary>
	public class ModelVersion
	{
		public Version Version { get; set; } = new Version(1, 0);

		public string Path { get; set; }

		public string ModelInputName { get; set; } = "x";

		public string ModelOutputName { get; set; } = "Identity";

		/// <summary>
		/// Default block edge of 256 pixels.
		/// </summary>
		public int BlockSize { get; set; } = 256;

		public bool PathIsLocal { get; set; }
	}
}
