/*
 * Holds one total station capture: station position, indices, horizontal and vertical angles,
 * tilts, distance, two survey corner points, and the ortho image name and id. Copying goes through
 * DeepCloneMembers, which first copies the ImageBase members and then the station fields.
 */
using System;
using GARTEBEX.Imaging.Model.Geometry;

namespace GARTEBEX.Imaging.Model
{
	public class TotalStationImage: ImageBase
	{
		public bool CreateOrthoImage { get; set; } = true;

		#region Constructors

		public TotalStationImage()
		{
		}
		/// <summary>
		/// Accepts any ImageBase; when it is not a TotalStationImage only the base members are
		/// copied, and the station fields keep their defaults, with CreateOrthoImage still true.
		/// </summary>
		public TotalStationImage(ImageBase other)
		{
			DeepCloneMembers(other);
		}
		#endregion

		#region Properties

 		public Point3D StationPosition { get; set; }

		public int ImageIndex { get; set; }

		public int StationID { get; set; }

		public double HorizontalAngle { get; set; }

		public double VerticalAngle { get; set; }

		public double XTiltDegrees { get; set; }

		public double YTiltDegrees { get; set; }

		public double Distance { get; set; }

		public Point3D UpperLeftSurvey
		{
			get;  set;
		}
		public Point3D LowerLeftSurvey
		{
			get;  set;
		}
		/// <summary>
		/// Gets or sets the file name of the orthographic image.
		/// </summary>
		public string OrthoImageName { get; set; }
		/// <summary>
		/// Gets or sets the index of the image, based on the survey points.
		/// </summary>
		public Guid ID { get; set; }

		#endregion

		protected override void DeepCloneMembers(ImageBase otherBase)
		{
			if (otherBase == null)
			{
				return;
			}

			base.DeepCloneMembers(otherBase);

			var other = otherBase as TotalStationImage;

			if (other != null)
			{
				ID = other.ID;
				OrthoImageName = other.OrthoImageName;
				CreateOrthoImage = other.CreateOrthoImage;
 				// Point3D is a struct, so these assignments copy the coordinates rather than
 				// sharing them.
 				LowerLeftSurvey = other.LowerLeftSurvey;
				UpperLeftSurvey = other.UpperLeftSurvey;
				StationPosition = other.StationPosition;
				ImageIndex = other.ImageIndex;
				StationID = other.StationID;
				HorizontalAngle = other.HorizontalAngle;
				VerticalAngle = other.VerticalAngle;
				XTiltDegrees = other.XTiltDegrees;
				YTiltDegrees = other.YTiltDegrees;
				Distance = other.Distance;
			}
		}
	}
}
