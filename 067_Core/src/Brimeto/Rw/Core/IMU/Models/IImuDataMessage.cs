namespace Brimeto.Rw.Core.IMU.Models
{
	/// <summary>
	/// A message the IMU sends.
	/// </summary>
	public interface IImuDataMessage
	{
	}
}
