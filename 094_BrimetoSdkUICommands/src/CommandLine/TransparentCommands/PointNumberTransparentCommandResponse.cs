/*
 * Carries the platform response for a point picked by serial number, with status, value, keyword
 * and control all settable after construction. A null serial number passed to the nullable
 * constructor is stored as 0.
 */
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
  public class PointNumberTransparentCommandResponse : IPlatformResponse<Point3D, ICoordinateEditControl>
  {
    private readonly uint pointSerialNumber;
    public PointNumberTransparentCommandResponse(uint pointSerialNumber)
    {
      this.pointSerialNumber = pointSerialNumber;
    }
    public PointNumberTransparentCommandResponse(uint? pointSerialNumber) : this(pointSerialNumber ?? 0)
    {
    }
    public ResponseStatus Status { get; set; }

    public Point3D Value { get; set; }

    public IKeyword Keyword { get; set; }

    public ICoordinateEditControl Control { get; set; }

    public uint PointSerialNumber => this.pointSerialNumber;
  }
}
