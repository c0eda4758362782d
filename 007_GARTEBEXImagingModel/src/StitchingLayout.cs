using System;

namespace GARTEBEX.Imaging.Model
{
	/// <summary>
	/// Describes the output of a stitching operation
	/// </summary>
	public class StitchingLayout
	{
		/// <summary>
		/// Creates a new instance of this class
		/// </summary>
		public StitchingLayout()
		{
		}

		/// <summary>
		/// Creates a new instance of this class
		/// </summary>
		/// <param name="other"></param>
		public StitchingLayout(StitchingLayout other)
		{
			// Null input leaves every field at its default.
			DeepCloneMembers(other);
		}
		/// <summary>
		/// The best candidate of a majority of planes (ie, all same origin)
		/// </summary>
		public int PlaneIndex { get; set; }

		/// <summary>
		/// The number of block rows in chunky pixel space
		/// </summary>
		public int BlockRows { get; set; }
		/// <summary>
		/// The number of block columns in chunky pixel space
		/// </summary>
		public int BlockColumns { get; set; }
		/// <summary>
		/// The total stitched area width in pixel space
		/// </summary>   
		public int TotalPixelWidth { get; set; }

		/// <summary>
		/// The total stitched area height in pixel space
		/// </summary>  
		public int TotalPixelHeight { get; set; }

		/// <summary>
		/// The width of a block in pixel space
		/// </summary>
		public int BlockWidth { get; set; }
		/// <summary>
		/// The height of a block in pixel space
		/// </summary>
		public int BlockHeight { get; set; }
		/// <summary>
		/// The index of the images that weren't able to be stitched together into at least one compositie
		/// </summary>
		public int[] InactiveBlocks { get; set; }

		/// <summary>
		/// Copies every scalar and clones InactiveBlocks; a null InactiveBlocks in the source stays
		/// null here.
		/// </summary>
		private void DeepCloneMembers(StitchingLayout other)
		{
			if (other == null)
			{
				return;
			}

			PlaneIndex = other.PlaneIndex;			
			BlockRows = other.BlockRows;
			BlockColumns = other.BlockColumns;
			TotalPixelWidth = other.TotalPixelWidth;
			TotalPixelHeight = other.TotalPixelHeight;
			BlockWidth = other.BlockWidth;
			BlockHeight = other.BlockHeight;

			if (other.InactiveBlocks != null)
			{
				InactiveBlocks = new int[other.InactiveBlocks.Length];
				Array.Copy(other.InactiveBlocks, InactiveBlocks, InactiveBlocks.Length);
			}
		}
	}
}
