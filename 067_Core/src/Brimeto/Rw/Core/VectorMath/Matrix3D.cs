using System;
using System.Linq;

namespace Brimeto.Rw.Core.VectorMath
{
    public struct Matrix3D: IEquatable<Matrix3D>
    {
        public static readonly Matrix3D Identity = new Matrix3D(1.0d);
        public static readonly Matrix3D Undefined = new Matrix3D(Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN);

        public readonly double M11, M12, M13, M21, M22, M23, M31, M32, M33;

        /// <summary>
        /// Diagonal matrix with same values in each element.
        /// </summary>
        /// <param name="diagonalValue"></param>
        public Matrix3D(double diagonalValue)
        {
            M11 = M22 = M33 = diagonalValue;
            M12 = M13 = M21 = M23 = M31 = M32 = 0d;
        }

        public Matrix3D(double m11, double m12, double m13, double m21, double m22, double m23, double m31, double m32, double m33)
        {
            M11 = m11; M12 = m12; M13 = m13; M21 = m21; M22 = m22; M23 = m23; M31 = m31; M32 = m32; M33 = m33;
        }

        /// <summary>
        /// The three vectors become columns, so a matrix built from basis axes maps the unit X, Y
        /// and Z to axis1, axis2 and axis3.
        /// </summary>
        public Matrix3D(Vector3D axis1, Vector3D axis2, Vector3D axis3)
            : this(axis1.X, axis2.X, axis3.X, axis1.Y, axis2.Y, axis3.Y, axis1.Z, axis2.Z, axis3.Z) { }

        public Matrix3D(double[][] array)
        {
            if (array == null)
                throw new ArgumentNullException();

            // A jagged array is checked row by row, because each inner array may have its own
            // length; a null inner row fails here with a NullReferenceException rather than an
            // ArgumentException.
            if (array.Length != 3 || array[0].Length != 3 || array[1].Length != 3 || array[2].Length != 3)
            {
                throw new ArgumentException("A 3-dimensional array is required for Matrix3D.");
            }

            M11 = array[0][0]; M12 = array[0][1]; M13 = array[0][2];
            M21 = array[1][0]; M22 = array[1][1]; M23 = array[1][2];
            M31 = array[2][0]; M32 = array[2][1]; M33 = array[2][2];
        }

        public Matrix3D(double[,] array)
        {
            if (array == null)
                throw new ArgumentNullException();

            if (array.GetLength(0) != 3 || array.GetLength(1) != 3)
            {
                throw new ArgumentException("3-dimensional array required for Matrix3D." +
                    "An array of {" + array.GetLength(0) + "} dimensions by {" + array.GetLength(1));
            }

            M11 = array[0, 0]; M12 = array[0, 1]; M13 = array[0, 2];
            M21 = array[1, 0]; M22 = array[1, 1]; M23 = array[1, 2];
            M31 = array[2, 0]; M32 = array[2, 1]; M33 = array[2, 2];
        }

        /// <summary>
        /// Elements are read in row-major order, matching ToRowMajorArray, so the two round-trip.
        /// </summary>
        public Matrix3D(double[] rowMajor)
        {
            if (rowMajor == null)
                throw new ArgumentNullException();

            if (rowMajor.Length != 9)
                throw new ArgumentException("A 9-element array is required, the length of given array is " + rowMajor.Length);

            M11 = rowMajor[0]; M12 = rowMajor[1]; M13 = rowMajor[2];
            M21 = rowMajor[3]; M22 = rowMajor[4]; M23 = rowMajor[5];
            M31 = rowMajor[6]; M32 = rowMajor[7]; M33 = rowMajor[8];
        }

        #region Methods and Properties
        /// <summary>
        /// Scaling transform along arbitrary vectors.
        /// </summary>
        /// <param name="scaleX">Scaling vector x component.</param>
        /// <param name="scaleY">Scaling vector y component.</param>
        /// <param name="scaleZ">Scaling vector z component.</param>
        /// <returns>3d matrix representing scaling transform.</returns>
        public static Matrix3D Scale(double scaleX, double scaleY, double scaleZ)
        {
            return new Matrix3D(scaleX, 0.0, 0.0, 0.0, scaleY, 0.0, 0.0, 0.0, scaleZ);
        }

        /// <summary>
        /// Scaling transform along a direction.
        /// </summary>
        /// <param name="direction">Vector that represents the direction of the transform</param>
        /// <param name="scale">Scaling value</param>
        /// <returns>3d matrix representing scaling transform.</returns>
        public static Matrix3D Scale(Vector3D direction, double scale)
        {
            var T = Matrix3D.Rotate(direction, Vector3D.XAxis);
            var scaleX = Matrix3D.Scale(scale, 1.0, 1.0);
            // The sandwich turns direction onto the X axis, scales X only, then turns back; the
            // transpose serves as the inverse because T is a pure rotation. Directions
            // perpendicular to the given one keep unit scale, e.g. direction (1,0,0) with scale 2
            // gives Scale(2,1,1).
            return T.Transpose() * scaleX * T;
        }

        /// <summary>
        /// Counter-clockwise rotation about an axis.
        /// </summary>
        /// <param name="axis">3d vector representing axis of rotation.</param>
        /// <param name="theta">Rotation in radians.</param>
        /// <returns>3d matrix rotation transform.</returns>
        public static Matrix3D Rotate(Vector3D axis, double theta)
        {
            // The axis is normalized first because the Rodrigues terms below assume x*x + y*y +
            // z*z = 1; a zero axis cannot be normalized into a valid direction.
            axis = axis.Normalize();
            double x = axis.X, y = axis.Y, z = axis.Z;
            double s = System.Math.Sin(theta), c = System.Math.Cos(theta);
            // Rodrigues rotation formula: R = cI + (1-c)aa^T + s[a]x. Example: axis Z, theta =
            // pi/2 gives m12 = -1 and m21 = 1, mapping (1,0,0) to (0,1,0).
            double m11 = c + x * x * (1 - c);
            double m12 = x * y * (1 - c) - z * s;
            double m13 = x * z * (1 - c) + y * s;
            double m21 = y * x * (1 - c) + z * s;
            double m22 = c + y * y * (1 - c);
            double m23 = y * z * (1 - c) - x * s;
            double m31 = z * x * (1 - c) - y * s;
            double m32 = z * y * (1 - c) + x * s;
            double m33 = c + z * z * (1 - c);
            return new Matrix3D(m11, m12, m13, m21, m22, m23, m31, m32, m33);
        }

        /// <summary>
        /// Transform performing alignment of the source vector to the target vector.
        /// </summary>
        /// <param name="source">Source vector of the alignment.</param>
        /// <param name="target">Target vector of the alignment.</param>
        /// <returns>3d matrix of the transform.</returns>
        public static Matrix3D Rotate(Vector3D source, Vector3D target)
        {
            source = source.Normalize();
            target = target.Normalize();
            Vector3D axis = Vector3D.CrossProduct(source, target);
            // Squared length is compared against 1e-20, which is about a 1e-10 length of the sine
            // of the angle between the two unit vectors.
            var len = axis.SquaredLength();
            // The angle from Vector3D.Angle is used with the cross product axis, so the rotation
            // turns source toward target in the counter-clockwise sense about that axis.
            double theta = Vector3D.Angle(source, target);

            // When source and target are parallel or anti-parallel the cross product is near zero
            // and gives no usable axis, so identity is returned; for opposite vectors this means
            // no 180 degree turn is made.
            return (len < 0.00000000000000000001) ? Matrix3D.Identity : Matrix3D.Rotate(axis, theta);
        }

        /// <summary>
        /// Rotations about the fixed world axes, applied in the order the convention names them.
        /// Because vectors are multiplied on the right (matrix * vector), the first rotation is the
        /// rightmost factor.
        /// </summary>
        public static Matrix3D RotateExtrinsic3D(RotationConvention c, double angle1, double angle2, double angle3)
        {
            var axisx = Vector3D.XAxis;
            var axisy = Vector3D.YAxis;
            var axisz = Vector3D.ZAxis;

            switch (c)
            {
                case RotationConvention.XYZ:
                    // The product reads right to left: angle1 about the first named axis is
                    // applied first, angle3 about the last axis is applied last.
                    return Rotate(axisz, angle3) * Rotate(axisy, angle2) * Rotate(axisx, angle1);
                case RotationConvention.XZY:
                    return Rotate(axisy, angle3) * Rotate(axisz, angle2) * Rotate(axisx, angle1);
                case RotationConvention.YXZ:
                    return Rotate(axisz, angle3) * Rotate(axisx, angle2) * Rotate(axisy, angle1);
                case RotationConvention.YZX:
                    return Rotate(axisx, angle3) * Rotate(axisz, angle2) * Rotate(axisy, angle1);
                case RotationConvention.ZXY:
                    return Rotate(axisy, angle3) * Rotate(axisx, angle2) * Rotate(axisz, angle1);
                case RotationConvention.ZYX:
                    return Rotate(axisx, angle3) * Rotate(axisy, angle2) * Rotate(axisz, angle1);
                // The proper Euler conventions repeat the first axis for the third rotation.
                case RotationConvention.XYX:
                    return Rotate(axisx, angle3) * Rotate(axisy, angle2) * Rotate(axisx, angle1);
                case RotationConvention.XZX:
                    return Rotate(axisx, angle3) * Rotate(axisz, angle2) * Rotate(axisx, angle1);
                case RotationConvention.YXY:
                    return Rotate(axisy, angle3) * Rotate(axisx, angle2) * Rotate(axisy, angle1);
                case RotationConvention.YZY:
                    return Rotate(axisy, angle3) * Rotate(axisz, angle2) * Rotate(axisy, angle1);
                case RotationConvention.ZXZ:
                    return Rotate(axisz, angle3) * Rotate(axisx, angle2) * Rotate(axisz, angle1);
                case RotationConvention.ZYZ:
                    return Rotate(axisz, angle3) * Rotate(axisy, angle2) * Rotate(axisz, angle1);

                default:
                    throw new NotSupportedException(c.ToString());

            }        
        }

        /// <summary>
        /// Rotations about axes that move with the body. Each later axis is carried along by the
        /// rotations already applied, then the rotations are composed with the newest on the left.
        /// </summary>
        public static Matrix3D RotateIntrinsic3D(RotationConvention c, double angle1, double angle2, double angle3)
        {
            //extrinsic rotation is implemented in the transformation terms of base system reference.
            //this function, however, outputs a solution of the same rotation matrix modified from the extrinsic cases
            //to work in the coordinate terms of moving frame, i.e. this rotation is an intrinsic rotation. For what
            //intrinsic rotations means, find the definitions of extrinsic versus intrinsic.

            Vector3D a11;  // axis for 1st rotation
            Vector3D a12;  // axis for 2nd rotation
            Vector3D a3;   // axis for 3rd rotation

            switch (c)
            {
                case RotationConvention.XYZ:
                    a11 = Vector3D.XAxis; a12 = Vector3D.YAxis; a3 = Vector3D.ZAxis;
                    break;
                case RotationConvention.XZY:
                    a11 = Vector3D.XAxis; a12 = Vector3D.ZAxis; a3 = Vector3D.YAxis;
                    break;
                case RotationConvention.YXZ:
                    a11 = Vector3D.YAxis; a12 = Vector3D.XAxis; a3 = Vector3D.ZAxis;
                    break;
                case RotationConvention.YZX:
                    a11 = Vector3D.YAxis; a12 = Vector3D.ZAxis; a3 = Vector3D.XAxis;
                    break;
                case RotationConvention.ZXY:
                    a11 = Vector3D.ZAxis; a12 = Vector3D.XAxis; a3 = Vector3D.YAxis;
                    break;
                case RotationConvention.ZYX:
                    a11 = Vector3D.ZAxis; a12 = Vector3D.YAxis; a3 = Vector3D.XAxis;
                    break;
                case RotationConvention.XYX:
                    a11 = Vector3D.XAxis; a12 = Vector3D.YAxis; a3 = Vector3D.XAxis;
                    break;
                case RotationConvention.XZX:
                    a11 = Vector3D.XAxis; a12 = Vector3D.ZAxis; a3 = Vector3D.XAxis;
                    break;
                case RotationConvention.YXY:
                    a11 = Vector3D.YAxis; a12 = Vector3D.XAxis; a3 = Vector3D.YAxis;
                    break;
                case RotationConvention.YZY:
                    a11 = Vector3D.YAxis; a12 = Vector3D.ZAxis; a3 = Vector3D.YAxis;
                    break;
                case RotationConvention.ZXZ:
                    a11 = Vector3D.ZAxis; a12 = Vector3D.XAxis; a3 = Vector3D.ZAxis;
                    break;
                case RotationConvention.ZYZ:
                    a11 = Vector3D.ZAxis; a12 = Vector3D.YAxis; a3 = Vector3D.ZAxis;
                    break;
                default:
                    throw new NotSupportedException(c.ToString());
            }

            // angle1 always turns about a fixed world axis, because the frame has not moved yet.
            var R11 = Matrix3D.Rotate(a11, angle1);
            //the axes of the following rotations move with the frame after each rotation
            a12 = R11 * a12;
            // a3 must be carried by R11 here and by R12 below, so that it follows both earlier
            // rotations before it is used.
            a3 = R11 * a3;

            var R12 = Matrix3D.Rotate(a12, angle2);

            a3 = R12 * a3;

            // The composed result equals the extrinsic rotation with the axis order reversed,
            // since rotating about moved axes is the same as rotating about fixed axes in reverse
            // order.
            return Matrix3D.Rotate(a3, angle3) * R12 * R11;

        }

        /// <summary>
        /// Tests whether this Matrix3D is undefined. (ie. any value equal to "NaN")
        /// </summary>
        public bool IsUndefined
        {
            get
            {
                return double.IsNaN(M11) || double.IsNaN(M12) || double.IsNaN(M13)
                    || double.IsNaN(M21) || double.IsNaN(M22) || double.IsNaN(M23)
                    || double.IsNaN(M31) || double.IsNaN(M32) || double.IsNaN(M33);
            }
        }

        /// <summary>
        /// Calculates the determinant of this matrix.
        /// </summary>
        /// <returns>result of calculation.</returns>
        public double Determinant()
        {
            // Expanded cofactor form of the 3x3 determinant; the terms are grouped by M11, M21 and
            // M31 down the first column.
            return M11 * M22 * M33 - M11 * M23 * M32 + M21 * M32 * M13 - M21 * M12 * M33 + M31 * M12 * M23 - M31 * M22 * M13;
        }

        /// <summary>
        /// Creates a transposed matrix.
        /// </summary>
        /// <returns>this matrix transposed.</returns>
        public Matrix3D Transpose()
        {
            return new Matrix3D(M11, M21, M31, M12, M22, M32, M13, M23, M33);
        }

        /// <summary>
        /// Create an inverse matrix.
        /// </summary>
        /// <returns>this matrix inverted.</returns>
        public Matrix3D Invert()
        {
            // A near-singular matrix is not inverted; Undefined, which is all NaN, is returned so
            // callers can test it with IsUndefined.
            var dtr = Determinant();

            // The tolerance is absolute, so a well-conditioned matrix with small entries, e.g.
            // 0.01 times identity (determinant 1e-6), also counts as singular.
            const double tol = 1e-6;
            if (System.Math.Abs(dtr) < tol)
                return Matrix3D.Undefined;

            var overDet = 1.0 / Determinant();

            // Entries are the adjugate, the transposed cofactor matrix, scaled by 1 over the
            // determinant.
            return new Matrix3D((M22 * M33 - M32 * M23) * overDet, (M13 * M32 - M12 * M33) * overDet, (M12 * M23 - M13 * M22) * overDet,
                (M23 * M31 - M21 * M33) * overDet, (M11 * M33 - M13 * M31) * overDet, (M21 * M13 - M11 * M23) * overDet,
                (M21 * M32 - M31 * M22) * overDet, (M31 * M12 - M11 * M32) * overDet, (M11 * M22 - M21 * M12) * overDet);
        }

        /// <summary>
        /// Copy the elements of this matrix to the given array in row-major order.ie.{m11,m12,m13,m21,m22,m23,m31,m32,m33}.
        /// </summary>
        /// <returns>Matrix3D represented in array of doubles.</returns>
        public double[] ToRowMajorArray()
        {
            return new double[] { M11, M12, M13, M21, M22, M23, M31, M32, M33 };
        }

        /// <summary>
        /// Copy the elements of this matrix to the given array in column-major order.ie.{m11,m21,m31,m12,m22,m32,m13,m23,m33}.
        /// </summary>
        /// <returns>Matrix3D represented in array of doubles.</returns>
        public double[] ToColumnMajorArray()
        {
            return new double[] { M11, M21, M31, M12, M22, M32, M13, M23, M33 };
        }

        /// <summary>
        /// Copy the elements of this Matrix3D to the given array (in row-major order).ie.double[3][3]{{m11,m12,m13},{m21,m22,m23},{m31,m32,m33}}
        /// </summary>
        /// <returns>Matrix3D represented in array of doubles.</returns>
        public double[][] ToArray()
        {
            return new double[][] { new double[3] { M11, M12, M13 }, new double[3] { M21, M22, M23 }, new double[3] { M31, M32, M33 } };
        }

        /// <summary>
        /// Copy the elements of this Matrix3D to the given array (in row-major order).ie.double[3,3]{{m11,m12,m13},{m21,m22,m23},{m31,m32,m33}}
        /// </summary>
		/// <returns>Matrix3D represented in array of doubles.</returns>
        public double[,] ToArray2D()
        {
            return new double[,] { { M11, M12, M13 }, { M21, M22, M23 }, { M31, M32, M33 } };
        }

        /// <summary>
        /// Return a specified row as a 3d vector of this matrix.
        /// </summary>
        /// <param name="index">Row index.</param>
        /// <returns>Vector of selected row elements.</returns>
        public Vector3D Row(int index)
        {
            // Indices are one-based: 1, 2 and 3 select rows; 0 throws, even though the exception
            // text says 0 to 2.
            switch (index)
            {
                case 1:
                    return new Vector3D(M11, M12, M13);
                case 2:
                    return new Vector3D(M21, M22, M23);
                case 3:
                    return new Vector3D(M31, M32, M33);
                default:
                    throw new IndexOutOfRangeException("indexer ($index) was out of range. Must be from 0 to 2." + index);
            }
        }

        /// <summary>
        /// Return a specified column as a 3d vector of this matrix.
        /// </summary>
        /// <param name="index">Column index.</param>
        /// <returns>Vector of selected column elements.</returns>
        public Vector3D Column(int index)
        {
            // Indices are one-based, as in Row.
            switch (index)
            {
                case 1:
                    return new Vector3D(M11, M21, M31);
                case 2:
                    return new Vector3D(M12, M22, M32);
                case 3:
                    return new Vector3D(M13, M23, M33);
                default:
                    throw new IndexOutOfRangeException("indexer ($index) was out of range. Must be from 0 to 2." + index);
            }
        }
        ///<summary>Calculate the Euler Angles, roll, pitch, heading using sequence zyx</summary>
        public double[] EulerAnglesFromRotationMatrix()
        {
            // For R = Rz(heading) * Ry(pitch) * Rx(roll): M31 = -sin(pitch), and M32, M33 carry
            // roll scaled by cos(pitch). Using Atan2 with the square root keeps pitch within -pi/2
            // to pi/2 without Asin domain errors from rounding.
            double roll = System.Math.Atan2(M32, M33);
            double pitch = System.Math.Atan2(-M31, System.Math.Sqrt(M32 * M32 + M33 * M33));
            // When cos(pitch) is zero (gimbal lock) M21 and M11 are both zero and Atan2 returns 0,
            // so heading and roll cannot be separated.
            double heading = System.Math.Atan2(M21, M11);
            return new double[] { roll, pitch, heading };
        }

        ///<summary>Calculate the Euler Angles, roll, pitch, heading using sequence xzy</summary>
        public double[] EulerAnglesFromRotationMatrixXzy()
        {
            double heading = System.Math.Atan2(M13, M11);
            double pitch = System.Math.Atan2(-M12, System.Math.Sqrt(M11 * M11 + M13 * M13));
            double roll = System.Math.Atan2(M32, M22);
            // The returned order differs from the names in the summary: roll, then heading, then
            // pitch.
            return new double[] { roll, heading, pitch };
        }

        ///<summary>Calculate the Euler Angles, roll, pitch, heading using sequence zxy</summary>
        public double[] EulerAnglesFromRotationMatrixZxy()
        {
            double heading = System.Math.Atan2(-M31, M33);
            // Asin returns NaN if rounding pushes M32 slightly outside -1 to 1.
            double pitch = System.Math.Asin(M32);
            double roll = System.Math.Atan2(-M12, M22);
            // The returned order is pitch, heading, roll.
            return new double[] { pitch, heading, roll };
        }

        ///<summary>Calculate the Euler Angles, roll, pitch, heading using sequence Z-Y-X</summary>
        public double[] EulerAnglesFromRotationZyx()
        {
            // Asin returns NaN if M23 drifts outside -1 to 1 through rounding.
            double roll = System.Math.Asin(M23);
            double heading = System.Math.Atan2(M13, M33);
            double pitch = System.Math.Atan2(M21, M22);
            return new double[] { roll, heading, pitch };
        }

        #endregion

        #region Equatable

        public override bool Equals(Object obj)
        {
            // A boxed Matrix3D is compared element by element; any other type, or null, gives
            // false.
            return (obj is Matrix3D) && Equals((Matrix3D)obj);
        }

        public bool Equals(Matrix3D other)
        {
            return this == other;
        }

        /// <returns>hash code for this object.</returns>
        public override int GetHashCode()
        {
            // Hash codes combine in an unchecked context by default, so overflow wraps instead of
            // throwing.
            var hash = 391;
            hash = hash + this.M11.GetHashCode();
            hash = (hash * 23) + this.M12.GetHashCode();
            hash = (hash * 23) + this.M13.GetHashCode();
            hash = (hash * 23) + this.M21.GetHashCode();
            hash = (hash * 23) + this.M22.GetHashCode();
            hash = (hash * 23) + this.M23.GetHashCode();
            hash = (hash * 23) + this.M31.GetHashCode();
            hash = (hash * 23) + this.M32.GetHashCode();
            hash = (hash * 23) + this.M33.GetHashCode();
            return hash;
        }

        /// <returns>represents this instance.</returns>
        public override string ToString()
        {
            // The invariant culture keeps the decimal separator the same on every machine.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Matrix3D: {0} {1} {2} {3} {4} {5} {6} {7} {8}", this.M11, this.M12, this.M13, this.M21, this.M22, this.M23, this.M31, this.M32, this.M33);
        }
        #endregion

        #region Operators

        /// <summary>
        /// Liner operation: negation of a 3d matrix.
        /// </summary>
        /// <param name="matrix">Matrix to be negated.</param>
        /// <returns>Negated 3d matrix</returns>
        public static Matrix3D operator -(Matrix3D matrix)
        {
            return new Matrix3D(-matrix.M11, -matrix.M12, -matrix.M13, -matrix.M21, -matrix.M22, -matrix.M23, -matrix.M31, -matrix.M32, -matrix.M33);
        }

        /// <summary>
        /// Liner operation: unary plus of a 3d matrix.
        /// </summary>
        /// <param name="matrix">3d matrix.</param>
        /// <returns>The same 3d matrix</returns>
        public static Matrix3D operator +(Matrix3D matrix)
        {
            return matrix;
        }

        /// <returns>true if all elements are equal otherwise false.</returns>
        public static bool operator ==(Matrix3D a, Matrix3D b)
        {
            // double.Equals is used rather than the == operator, so NaN equals NaN here and
            // Undefined equals itself, which keeps Equals consistent with GetHashCode; 0.0 and
            // -0.0 also compare equal.
            return (a.M11.Equals(b.M11) &&
                a.M12.Equals(b.M12) &&
                a.M13.Equals(b.M13) &&
                a.M21.Equals(b.M21) &&
                a.M22.Equals(b.M22) &&
                a.M23.Equals(b.M23) &&
                a.M31.Equals(b.M31) &&
                a.M32.Equals(b.M32) &&
                a.M33.Equals(b.M33));
        }

        /// <returns> true if any elements are different otherwise false.</returns>
        public static bool operator !=(Matrix3D a, Matrix3D b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Liner operation: Matrix scalar multiplication.
        /// </summary>
        /// <param name="matrix">3d matrix.</param>
        /// <param name="scalar">scalar.</param>
        /// <returns>Result of multiplication.</returns>
        public static Matrix3D operator *(Matrix3D matrix, double scalar)
        {
            return new Matrix3D(matrix.M11 * scalar, matrix.M12 * scalar, matrix.M13 * scalar,
            matrix.M21 * scalar, matrix.M22 * scalar, matrix.M23 * scalar, matrix.M31 * scalar, matrix.M32 * scalar, matrix.M33 * scalar);
        }

        public static Matrix3D operator *(double scalar, Matrix3D matrix)
        {
            return new Matrix3D(scalar * matrix.M11, scalar * matrix.M12, scalar * matrix.M13,
            scalar * matrix.M21, scalar * matrix.M22, scalar * matrix.M23, scalar * matrix.M31, scalar * matrix.M32, scalar * matrix.M33);
        }

        /// <summary>
        /// Multiplies a matrix with a vector.
        /// </summary>
        /// <param name="matrix">3d matrix to transform <paramref name="vector"/>.</param>
        /// <param name="vector">Vector to be transformed.</param>
        /// <returns>transformed <paramref name="vector"/>.</returns>
        public static Vector3D operator *(Matrix3D matrix, Vector3D vector)
        {
            var x = vector.X;
            var y = vector.Y;
            var z = vector.Z;
            // Each output component is the dot product of a row with the vector, so the vector is
            // treated as a column on the right.
            return new Vector3D((x * matrix.M11) + (y * matrix.M12) + (z * matrix.M13),
                (x * matrix.M21) + (y * matrix.M22) + (z * matrix.M23), (x * matrix.M31) + (y * matrix.M32) + (z * matrix.M33));
        }

        /// <summary>
        /// Multiplies a matrix with a point.
        /// </summary>
        /// <param name="matrix">3d matrix to transform <paramref name="point"/>.</param>
        /// <param name="point">Point to be transformed.</param>
        /// <returns>transformed <paramref name="point"/>.</returns>
        public static Point3D operator *(Matrix3D matrix, Point3D point)
        {
            var x = point.X;
            var y = point.Y;
            var z = point.Z;
            // Points are transformed exactly like vectors; this 3x3 matrix carries no translation.
            return new Point3D((x * matrix.M11) + (y * matrix.M12) + (z * matrix.M13),
                (x * matrix.M21) + (y * matrix.M22) + (z * matrix.M23), (x * matrix.M31) + (y * matrix.M32) + (z * matrix.M33));
        }

        /// <summary>
        /// Addition of matrices.
        /// </summary>
        /// <param name="a">First matrix.</param>
        /// <param name="b">Second matrix.</param>
        /// <returns><paramref name="a"/> + <paramref name="b"/>.</returns>
        public static Matrix3D operator +(Matrix3D a, Matrix3D b)
        {
            return new Matrix3D(a.M11 + b.M11, a.M12 + b.M12, a.M13 + b.M13, a.M21 + b.M21, a.M22 + b.M22, a.M23 + b.M23, a.M31 + b.M31, a.M32 + b.M32, a.M33 + b.M33);
        }

        /// <summary>
        /// Subtraction of matrices.
        /// </summary>
        /// <param name="a">Matrix to subtract from.</param>
        /// <param name="b">Matrix to be subtracted.</param>
        /// <returns><paramref name="a"/> - <paramref name="b"/>.</returns>
        public static Matrix3D operator -(Matrix3D a, Matrix3D b)
        {
            return new Matrix3D(a.M11 - b.M11, a.M12 - b.M12, a.M13 - b.M13, a.M21 - b.M21, a.M22 - b.M22, a.M23 - b.M23, a.M31 - b.M31, a.M32 - b.M32, a.M33 - b.M33);
        }

        /// <returns>multiplication of matrices.</returns>
        public static Matrix3D operator *(Matrix3D a, Matrix3D b)
        {
            // The locals are named by column then row, so a10 is row 1, column 2 (M12); each
            // result entry is a row of a dotted with a column of b.
            double a00 = a.M11, a10 = a.M12, a20 = a.M13;
            double a01 = a.M21, a11 = a.M22, a21 = a.M23;
            double a02 = a.M31, a12 = a.M32, a22 = a.M33;

            double b00 = b.M11, b10 = b.M12, b20 = b.M13;
            double b01 = b.M21, b11 = b.M22, b21 = b.M23;
            double b02 = b.M31, b12 = b.M32, b22 = b.M33;

            // The product is the standard one, so a * b applies b first when the result multiplies
            // a vector.
            double m11 = (a00 * b00) + (a10 * b01) + (a20 * b02);
            double m12 = (a00 * b10) + (a10 * b11) + (a20 * b12);
            double m13 = (a00 * b20) + (a10 * b21) + (a20 * b22);
            double m21 = (a01 * b00) + (a11 * b01) + (a21 * b02);
            double m22 = (a01 * b10) + (a11 * b11) + (a21 * b12);
            double m23 = (a01 * b20) + (a11 * b21) + (a21 * b22);
            double m31 = (a02 * b00) + (a12 * b01) + (a22 * b02);
            double m32 = (a02 * b10) + (a12 * b11) + (a22 * b12);
            double m33 = (a02 * b20) + (a12 * b21) + (a22 * b22);

            return new Matrix3D(m11, m12, m13, m21, m22, m23, m31, m32, m33);
        }
        #endregion
    }
}
