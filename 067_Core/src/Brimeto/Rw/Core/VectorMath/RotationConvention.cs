namespace Brimeto.Rw.Core.VectorMath
{
  /// <summary>
  /// This enumeration provides the abilities for conventions used for the
  /// euler angle matrix multiplication. Note that the mathematical explanation behind
  /// the differences in the convention / multiplication values are not included in this comment.
  /// A detailed version of this particular order can be found in
  /// following article: https://de.wikipedia.org/wiki/Eulersche_Winkel
  /// </summary>
  public enum RotationConvention
  {
    /// <summary>
    /// X (first) - Y (second) - Z (last), the well known convention often in use 
    /// in line with the other conventions of this enumeration. Provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. Generates the following output
    /// matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y)*cos(z),+-cos(y)*sin(z),+sin(y)%7D,+%7Bsin(x)*sin(y)*cos(z)+%2B+cos(x)*sin(z),+-sin(x)*sin(y)*sin(z)+%2B+cos(x)*cos(z),+-sin(x)*cos(y)%7D,+%7B-cos(x)*sin(y)*cos(z)+%2B+sin(x)*sin(z),+cos(x)*sin(y)*sin(z)+%2B+sin(x)*cos(z),+cos(x)*cos(y)%7D%7D
    /// </summary>
    XYZ,
    /// <summary>
    /// X (first) - Z (second) - Y (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y)*cos(z),+-sin(z),+sin(y)*cos(z)%7D,+%7Bsin(x)*sin(y)%2Bcos(x)*cos(y)*sin(z),+cos(x)*cos(z),+-sin(x)*cos(y)%2Bcos(x)*sin(y)*sin(z)%7D,+%7B-cos(x)*sin(y)%2Bsin(x)*cos(y)*sin(z),+sin(x)*cos(z),+cos(x)*cos(y)%2Bsin(x)*sin(y)*sin(z)%7D%7D
    /// </summary>
    XZY,
    /// <summary>
    /// Y (first) - X (second) - Z (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y)*cos(z)+%2B+sin(x)*sin(y)*sin(z),+-cos(y)*sin(z)+%2B+sin(x)*sin(y)*cos(z),+cos(x)*sin(y)%7D,+%7Bcos(x)*sin(z),+cos(x)*cos(z),+-sin(x)%7D,+%7B-sin(y)*cos(z)+%2B+sin(x)*cos(y)*sin(z),+sin(y)*sin(z)+%2B+sin(x)*cos(y)*cos(z),+cos(x)*cos(y)%7D%7D
    /// </summary>
    YXZ,
    /// <summary>
    /// Y (first) - Z (second) - X (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y)*cos(z),+sin(x)*sin(y)-cos(x)*cos(y)*sin(z),+cos(x)*sin(y)%2Bsin(x)*cos(y)*sin(z)%7D,+%7Bsin(z),+cos(x)*cos(z),+-sin(x)*cos(z)%7D,+%7B-sin(y)*cos(z),+sin(x)*cos(y)%2Bcos(x)*sin(y)*sin(z),+cos(x)*cos(y)-sin(x)*sin(y)*sin(z)%7D%7D
    /// </summary>
    YZX,
    /// <summary>
    /// Z (first) - X (second) - Y (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y)*cos(z)-sin(x)*sin(y)*sin(z),+-cos(x)*sin(z),+sin(y)*cos(z)%2Bsin(x)*cos(y)*sin(z)%7D,+%7Bcos(y)*sin(z)%2Bsin(x)*sin(y)*cos(z),+cos(x)*cos(z),+sin(y)*sin(z)-sin(x)*cos(y)*cos(z)%7D,+%7B-cos(x)*sin(y),+sin(x),+cos(x)*cos(y)%7D%7D
    /// </summary>
    ZXY,
    /// <summary>
    /// Z (first) - Y (second) - X (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y)*cos(z),+-cos(x)*sin(z)%2Bsin(x)*sin(y)*cos(z),+sin(x)*sin(z)%2Bcos(x)*sin(y)*cos(z)%7D,+%7Bcos(y)*sin(z),+cos(x)*cos(z)%2Bsin(x)*sin(y)*sin(z),+-sin(x)*cos(z)%2Bcos(x)*sin(y)*sin(z)%7D,+%7B-sin(y),+sin(x)*cos(y),+cos(x)*cos(y)%7D%7D
    /// </summary>
    ZYX,
    /// <summary>
    /// X (first) - Y (second) - X (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y),+sin(x)*sin(y),+cos(x)*cos(z)%7D,+%7B0,+cos(x),+-sin(x)%7D,+%7B-sin(y),+sin(x)*cos(y),+cos(x)*cos(y)%7D%7D
    /// </summary>
    XYX,
    /// <summary>
    /// X (first) - Z (second) - X (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y),+-sin(y)*cos(z),+sin(y)*sin(z)%7D,+%7Bsin(x)*sin(y),+cos(x)*cos(z)+%2B+sin(x)*sin(y)sin(z),-cos(x)*sin(z)%2Bsin(x)*sin(y)*cos(z)%7D,+%7B-cos(x)*sin(y),+sin(x)*cos(z)-+cos(x)*sin(y)*sin(z),+sin(x)*sin(z)-+cos(x)*sin(y)*cos(z)%7D%7D
    /// </summary>
    XZX,
    /// <summary>
    /// Y (first) - X (second) - Y (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y)*cos(z)-sin(x)*sin(y)*sin(z),+-cos(x)*sin(z),+sin(x)*cos(y)%2Bcos(x)*sin(y)*cos(z)%7D,+%7Bsin(x)*cos(y),+cos(x)*cos(z),+sin(x)*sin(y)-cos(x)*cos(y)*sin(z)%7D,+%7B-cos(x)*sin(y),+sin(x),+cos(x)*cos(y)%7D%7D
    /// </summary>
    YXY,
    /// <summary>
    /// Y (first) - Z (second) - Y (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y)*cos(z)-sin(x)*sin(y)*sin(z),+-sin(z)*cos(x),+sin(y)*cos(z)%2Bsin(x)*cos(y)*sin(z)%7D,+%7Bsin(z),+cos(x)*cos(z),+-sin(x)*cos(z)%7D,+%7B-sin(y)*cos(x)+-cos(y)*sin(x)*sin(z),+sin(x)*cos*y+-sin(y)*sin(x)*sin(z),+cos(x)*cos(y)-sin(x)*sin(y)*sin(z)%7D%7D
    /// </summary>
    YZY,
    /// <summary>
    /// Z (first) - X (second) - Z (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y)*cos(z)-sin(x)*sin(y)*sin(z),+-cos(x)*sin(z),+sin(y)*cos(z)%2Bsin(x)*cos(y)*sin(z)%7D,+%7Bcos(y)*sin(z)%2Bsin(x)*sin(y)*cos(z),+cos(x)*cos(z),+sin(y)*sin(z)-sin(x)*cos(y)*cos(z)%7D,+%7B-cos(x)*sin(y),+sin(x),+cos(x)*cos(y)%7D%7D
    /// </summary>
    ZXZ,
    /// <summary>
    /// Z (first) - Y (second) - Z (last), provided by 
    /// the method <see cref="Matrix3D.GetSortedRotationMatrix(double, double, double, RotationConvention)"/>. 
    /// Generates the following output matrix: http://www.wolframalpha.com/input/?i=%7B%7Bcos(y)*cos(z),+-cos(x)*sin(z)-sin(x)*cos(z),+sin(y)*cos(z)-cos(x)*sin(z)%2Bsin(x)*cos(z)%7D,+%7Bsin(z)*cos(y),+cos(x)*cos(z)%2Bsin(x)*sin(y)*cos(z),+sin(y)*sin(z)-sin(x)*cos(y)*cos(z)%7D,+%7B-sin(y),+sin(x)*cos(y),+cos(x)*cos(y)%7D%7D
    /// </summary>
    ZYZ,
  }

}
