using System.Linq;
using GARTEBEX.Imaging.Model.Geometry;
using System;
using System.Collections.Generic;
namespace GARTEBEX.Imaging.Model
{
	/// <summary>
	/// Simple class to support orthographic calibration models
	/// </summary>
	public class OrthographicImage : ImageBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the OrthographicImage class.
		/// </summary>
		public OrthographicImage()
		{
		}

		/// <summary>
		/// Initializes a new instance of the OrthographicImage class.
		/// </summary>
		public OrthographicImage(OrthographicImage other)
		{
			// Copies scalar fields only; measured cracks are not copied here, so callers that want
			// them call CopyCracks afterwards.
			DeepCloneMembers(other);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the upper left grid position.
		/// </summary>
		public Point3D UpperLeftGrid { get; set; }

		/// <summary>
		/// Gets or sets the upper right grid position.
		/// </summary>
		public Point3D UpperRightGrid { get; set; }

		/// <summary>
		/// Gets or sets the lower left grid position.
		/// </summary>
		public Point3D LowerLeftGrid { get; set; }

		/// <summary>
		/// Gets or sets the lower right grid position.
		/// </summary>
		public Point3D LowerRightGrid { get; set; }

		/// <summary>
		/// Gets or sets the index of the image, based on the survey points.
		/// </summary>
		public uint Id { get; set; }

		/// <summary>
		/// Gets or sets the calibration folder for this image.
		/// </summary>
		public string CalibrationFolder { get; set; }
		/// <summary>
		/// Gets or sets the row index that this image goes into
		/// </summary>
		public int Row { get; set; }
		/// <summary>
		///  Gets or sets the column index that this image goes into
		/// </summary>
		public int Column { get; set; }
		/// <summary>
		/// Gets or sets the mask for this image. Set to null if you don't know it's size
		///  at runtime
		/// </summary>
		public virtual bool[][] Mask { get; set; }

		/// <summary>
		/// Gets or sets whether this image should use its mask during measurement
		/// </summary>
		public bool UseMaskToMeasure { get; set; }

		/// <summary>
		/// Gets or sets the mask file name
		/// </summary>
		public string CrackMaskFileName { get; set; }
		#endregion

		protected override void DeepCloneMembers(ImageBase otherBase)
		{
			if (otherBase == null)
			{
				return;
			}

			// Base members are copied first so the fields set below take precedence over anything
			// the base copies.
			base.DeepCloneMembers(otherBase);

			// The argument may be a different ImageBase subtype; in that case only the base
			// members are copied.
			var other = otherBase as OrthographicImage;

			if (other != null)
			{
				Column = other.Column;
				Row = other.Row;
				CalibrationFolder = other.CalibrationFolder;
				Id = other.Id;
				// Point3D is a struct, so these corner assignments copy the values rather than
				// sharing them.
				LowerRightGrid = other.LowerRightGrid;
				LowerLeftGrid = other.LowerLeftGrid;
				UpperRightGrid = other.UpperRightGrid;
				UpperLeftGrid = other.UpperLeftGrid;
				UseMaskToMeasure = other.UseMaskToMeasure;
				Mask = other.Mask == null ? null : other.Mask.Select(r => r == null ? null : (bool[])r.Clone()).ToArray();
				CrackMaskFileName = other.CrackMaskFileName;
			}
		}

		/// <summary>
		/// Replaces this image's crack list with new Crack2D copies. When other or its list is
		/// null, the current list is left untouched.
		/// </summary>
		public void CopyCracks(OrthographicImage other, bool onlyUserDefinedCracks)
		{
			if (other == null)
				return;

			if (other.MeasuredCracks == null)
				return;

			// Capacity is sized to the full source count even when the filter keeps fewer cracks.
			MeasuredCracks = new List<Crack2D>(other.MeasuredCracks.Count);
			var cracks = onlyUserDefinedCracks ? other.MeasuredCracks.Where(c => c.IsUserDefined) : other.MeasuredCracks;

			foreach (var crack in cracks)
			{
				MeasuredCracks.Add(new Crack2D(crack));
			}
		}
	}
}
