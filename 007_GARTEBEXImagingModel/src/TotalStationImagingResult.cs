using System.Collections.Generic;
using System.Linq;

namespace GARTEBEX.Imaging.Model
{
	public class TotalStationImageResult
	{
		public List<Crack3D> Cracks { get; set; } = new List<Crack3D>();

		public TotalStationImage StationImage { get; set; }

		public ErrorCodes ErrorCode { get; set; }
	}

	public class TotalStationImagingResult
	{
		public List<TotalStationImageResult> TotalStationImageResults { get; set; }= new List<TotalStationImageResult>();

		public ErrorCodes ErrorCode { get; set; }

		/// <summary>
		/// True if the overall code or any per-image code differs from None; the list must not
		/// be null.
		/// </summary>
		public bool ResultedInError
		{
			get
			{
				if (ErrorCode != ErrorCodes.None)
				{
					return true;
				}
				return TotalStationImageResults.Any(t => t.ErrorCode != ErrorCodes.None);
			}
		}
	}
}
