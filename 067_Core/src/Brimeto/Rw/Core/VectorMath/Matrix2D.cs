namespace Brimeto.Rw.Core.VectorMath
{
    #region Imports

    using System;
    using System.Globalization;

    #endregion

    /// <summary>
    /// A Two dimension matrix implementation.
    /// </summary>
    public struct Matrix2D : IEquatable<Matrix2D>
    {
        /// <summary>
        /// Gets the identity.
        /// </summary>
        public static readonly Matrix2D Identity = new Matrix2D(1.0);

        /// <summary>
        /// Undefined value.
        /// </summary>
        public static readonly Matrix2D Undefined = new Matrix2D(double.NaN, double.NaN, double.NaN, double.NaN);

        /// <summary>
        /// Value at row 1, column 1 of the matrix.
        /// </summary>
        public readonly double M11;

        /// <summary>
        /// Value at row 1, column 2 of the matrix.
        /// </summary>
        public readonly double M12;

        /// <summary>
        /// Value at row 2, column 1 of the matrix.
        /// </summary>
        public readonly double M21;

        /// <summary>
        /// Value at row 2, column 2 of the matrix.
        /// </summary>
        public readonly double M22;

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix2D" /> struct.
        /// </summary>
        /// <param name="diagonalValue">The value used to fill the diagonal.</param>
        public Matrix2D(double diagonalValue)
        {
            // Filling the diagonal with 1.0 gives the identity and with k gives a uniform scale by
            // k.
            this.M11 = this.M22 = diagonalValue;
            this.M12 = this.M21 = 0.0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix2D" /> struct.
        /// </summary>
        /// <param name="m11">The value at row 1, column 1 of the matrix.</param>
        /// <param name="m12">The value at row 1, column 2 of the matrix.</param>
        /// <param name="m21">The value at row 2, column 1 of the matrix.</param>
        /// <param name="m22">The value at row 2, column 2 of the matrix.</param>
        public Matrix2D(double m11, double m12, double m21, double m22)
        {
            this.M11 = m11;
            this.M12 = m12;
            this.M21 = m21;
            this.M22 = m22;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix2D" /> struct.
        /// </summary>
        /// <param name="array">A 2-by-2, two-dimension array, containing the values of the matrix as { {m11, m12}, {m21, m22} }.</param>
        /// <exception cref="ArgumentException">If the array is not 2-by-2.</exception>
        public Matrix2D(double[][] array)
        {
            // Each row is checked for length 2; a null array or a null row throws
            // NullReferenceException before this check can report it.
            if (array.Length != 2 || array[0].Length != 2 || array[1].Length != 2)
            {
                throw new ArgumentException(
                    "Matrix2D can only receive a 2-by-2, two-dimension array at its constructor.");
            }

            this.M11 = array[0][0];
            this.M12 = array[0][1];
            this.M21 = array[1][0];
            this.M22 = array[1][1];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix2D" /> struct.
        /// </summary>
        /// <param name="array">A 2-by-2 array, containing the values of the matrix as { {m11, m12}, {m21, m22} }.</param>
        /// <exception cref="ArgumentException">If the array is not 2-by-2.</exception>
        public Matrix2D(double[,] array)
        {
            // The message speaks of a 4-element array, but the check is for a 2-by-2 shape.
            if (array.GetLength(0) != 2 || array.GetLength(1) != 2)
            {
                throw new ArgumentException(
                    $"Matrix2D can only receive a 4-element array at its constructor. It received a {array.GetLength(0)} by {array.GetLength(1)}");
            }

            this.M11 = array[0, 0];
            this.M12 = array[0, 1];
            this.M21 = array[1, 0];
            this.M22 = array[1, 1];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix2D" /> struct.
        /// </summary>
        /// <param name="rowMajor">A 4-element row-major array that contains the values of the matrix as { m11, m12, m21, m22 }.</param>
        /// <exception cref="ArgumentException">If the array don't contain exactly 4 items</exception>
        public Matrix2D(double[] rowMajor)
        {
            // The values are read row by row: m11, m12, then m21, m22.
            if (rowMajor.Length != 4)
            {
                throw new ArgumentException(
                    "Matrix2D can only receive a 4-element array at its constructor. It received a " +
                    rowMajor.Length);
            }

            this.M11 = rowMajor[0];
            this.M12 = rowMajor[1];
            this.M21 = rowMajor[2];
            this.M22 = rowMajor[3];
        }

        /// <summary>
        /// Gets a value indicating whether this matrix is undefined.
        /// </summary>
        public bool IsUndefined
        {
            // A single NaN element is enough to mark the matrix undefined, which is the value
            // Invert returns for singular matrices.
            get { return double.IsNaN(this.M11) || double.IsNaN(this.M12) || double.IsNaN(this.M21) || double.IsNaN(this.M22); }
        }

        /// <summary>
        /// Computes the scale transformation Matrix.
        /// </summary>
        /// <param name="scaleX">The amount of scale on the X axis.</param>
        /// <param name="scaleY">The amount of scale on the Y axis.</param>
        /// <returns>A scale transformation matrix.</returns>
        public static Matrix2D Scale(double scaleX, double scaleY)
        {
            // Gives a non-uniform scale, e.g. Scale(2, 3) maps the point (1, 1) to (2, 3).
            return new Matrix2D(scaleX, 0, 0, scaleY);
        }

        /// <summary>
        /// Computes the rotation transformation Matrix.
        /// </summary>
        /// <param name="theta">Angle used on the computation.</param>
        /// <returns>A rotation transformation matrix.</returns>
        public static Matrix2D Rotate(double theta)
        {
            // The angle is in radians and a positive value turns anticlockwise, e.g. Rotate(π/2)
            // maps (1, 0) to (0, 1).
            var cosseno = Math.Cos(theta);
            var senoNoSentidoOposto = -Math.Sin(theta);
            var seno = Math.Sin(theta);

            // The layout [cos, -sin; sin, cos] acts on column vectors, matching the products with
            // Vector2D and Point2D below.
            return new Matrix2D(cosseno, senoNoSentidoOposto, seno, cosseno);
        }

        #region operators overloading

        /// <summary>
        /// Negates the value of the Matrix.
        /// </summary>
        /// <param name="matrix">A Matrix2D object.</param>
        /// <returns>A negated Matrix.</returns>
        public static Matrix2D operator -(Matrix2D matrix)
        {
            return new Matrix2D(-matrix.M11, -matrix.M12, -matrix.M21, -matrix.M22);
        }

        /// <summary>
        /// Returns the same Matrix.
        /// </summary>
        /// <param name="matrix">A Matrix2D object.</param>
        /// <returns>A copy of the parameter.</returns>
        public static Matrix2D operator +(Matrix2D matrix)
        {
            return matrix;
        }

        /// <summary>
        /// Compares two Matrix objects. The result specifies whether the values of the M11, M12, M21 and M22 properties of the two Matrix objects are equal.
        /// </summary>
        /// <param name="a">A Matrix to compare.</param>
        /// <param name="b">A Matrix to compare.</param>
        /// <returns><c>true</c> if the M11, M12, M21 and M22 properties of the two Matrix objects are equal; otherwise, <c>false</c>.</returns>
        public static bool operator ==(Matrix2D a, Matrix2D b)
        {
            // Equality is exact per element with no tolerance, unlike Matrix; because
            // double.Equals treats NaN as equal to NaN, Undefined == Undefined is true.
            return a.M11.Equals(b.M11) && a.M12.Equals(b.M12) && a.M21.Equals(b.M21) && a.M22.Equals(b.M22);
        }

        /// <summary>
        /// Compares two Matrix objects. The result specifies whether the values of the M11, M12, M21 and M22 properties of the two Matrix objects are different.
        /// </summary>
        /// <param name="a">A Matrix to compare.</param>
        /// <param name="b">A Matrix to compare.</param>
        /// <returns><c>true</c> if the M11, M12, M21 and M22 properties of the two Matrix objects are different; otherwise, <c>false</c>.</returns>
        public static bool operator !=(Matrix2D a, Matrix2D b)
        {
            // Written as the exact negation of == so that NaN handling matches, giving != as false
            // for two Undefined matrices.
            return !a.M11.Equals(b.M11) || !a.M12.Equals(b.M12) || !a.M21.Equals(b.M21) || !a.M22.Equals(b.M22);
        }

        /// <summary>
        /// Multiplies a matrix by a scalar.
        /// </summary>
        /// <param name="matrix">A Matrix to be multiplied.</param>
        /// <param name="scalar">A scalar value to be used.</param>
        /// <returns>A new matrix, resulting from the multiplication by the scalar.</returns>
        public static Matrix2D operator *(Matrix2D matrix, double scalar)
        {
            return new Matrix2D(
                matrix.M11 * scalar,
                matrix.M12 * scalar,
                matrix.M21 * scalar,
                matrix.M22 * scalar);
        }

        /// <summary>
        /// Multiplies a matrix by a scalar.
        /// </summary>
        /// <param name="scalar">A scalar value to be used.</param>
        /// <param name="matrix">A Matrix to be multiplied.</param>
        /// <returns>A new matrix, resulting from the multiplication by the scalar.</returns>
        public static Matrix2D operator *(double scalar, Matrix2D matrix)
        {
            return new Matrix2D(
                scalar * matrix.M11,
                scalar * matrix.M12,
                scalar * matrix.M21,
                scalar * matrix.M22);
        }

        /// <summary>
        /// Multiplies a matrix by a vector.
        /// </summary>
        /// <param name="matrix">A Matrix.</param>
        /// <param name="vector">A Vector</param>
        /// <returns>A new vector, resulting from the multiplication of the matrix by the vector.</returns>
        public static Vector2D operator *(Matrix2D matrix, Vector2D vector)
        {
            var x = vector.X;
            var y = vector.Y;

            // The vector is treated as a column on the right: result = M·[x; y].
            return new Vector2D(
                (x * matrix.M11) + (y * matrix.M12),
                (x * matrix.M21) + (y * matrix.M22));
        }

        /// <summary>
        /// Multiplies a matrix by a point.
        /// </summary>
        /// <param name="matrix">A Matrix.</param>
        /// <param name="point">A Point</param>
        /// <returns>A new point, resulting from the multiplication of the matrix by the point.</returns>
        public static Point2D operator *(Matrix2D matrix, Point2D point)
        {
            var x = point.X;
            var y = point.Y;

            // A point is transformed with the same 2-by-2 product as a vector, so there is no
            // translation.
            return new Point2D(
                (x * matrix.M11) + (y * matrix.M12),
                (x * matrix.M21) + (y * matrix.M22));
        }

        /// <summary>
        /// Sums two matrices.
        /// </summary>
        /// <param name="a">A Matrix to be added.</param>
        /// <param name="b">A Matrix to be added.</param>
        /// <returns>A new matrix, resulting from the Matrix addition.</returns>
        public static Matrix2D operator +(Matrix2D a, Matrix2D b)
        {
            return new Matrix2D(
                a.M11 + b.M11,
                a.M12 + b.M12,
                a.M21 + b.M21,
                a.M22 + b.M22);
        }

        /// <summary>
        /// Subtracts two matrices.
        /// </summary>
        /// <param name="a">A Matrix to be subtracted.</param>
        /// <param name="b">A Matrix to be subtracted.</param>
        /// <returns>A new matrix, resulting from the Matrix subtraction.</returns>
        public static Matrix2D operator -(Matrix2D a, Matrix2D b)
        {
            return new Matrix2D(
                a.M11 - b.M11,
                a.M12 - b.M12,
                a.M21 - b.M21,
                a.M22 - b.M22);
        }

        /// <summary>
        /// Multiplies two matrices.
        /// </summary>
        /// <param name="a">A Matrix to be multiplied.</param>
        /// <param name="b">A Matrix to be multiplied.</param>
        /// <returns>A new matrix, resulting from the Matrix multiplication.</returns>
        public static Matrix2D operator *(Matrix2D a, Matrix2D b)
        {
            var x11 = a.M11;
            var x12 = a.M12;
            var x21 = a.M21;
            var x22 = a.M22;

            var y11 = b.M11;
            var y12 = b.M12;
            var y21 = b.M21;
            var y22 = b.M22;

            // A standard row-by-column product; order matters, so a*b applies b first and then a
            // when used on a vector.
            return new Matrix2D(
                (x11 * y11) + (x12 * y21),
                (x11 * y12) + (x12 * y22),
                (x21 * y11) + (x22 * y21),
                (x21 * y12) + (x22 * y22));
        }

        #endregion

        #region methods

        /// <summary>
        /// Computes the determinant of this matrix.
        /// </summary>
        /// <returns>The determinant of this matrix.</returns>
        public double Determinant()
        {
            // Worked example: [[1, 2], [3, 4]] has a determinant of 1·4 − 2·3 = −2.
            return (this.M11 * this.M22) - (this.M12 * this.M21);
        }

        /// <summary>
        /// Computes the transpose of this matrix.
        /// </summary>
        /// <returns>A transposed Matrix2D </returns>
        public Matrix2D Transpose()
        {
            // The off-diagonal elements swap places; the diagonal stays where it is.
            return new Matrix2D(this.M11, this.M21, this.M12, this.M22);
        }

        /// <summary>
        /// Calculates the inverse of the matrix.
        /// </summary>
        /// <returns>Inverted matrix may be undefined</returns>
        public Matrix2D Invert()
        {
            var determinant = this.Determinant();
            // A determinant with a magnitude below 1e-10 is treated as singular, and Undefined is
            // returned instead of throwing; callers should check IsUndefined.
            if (Math.Abs(determinant) < 1e-10)
            {
                return Undefined;
            }

            // For a 2-by-2 matrix the inverse is the adjugate [d, -b; -c, a] divided by the
            // determinant; e.g. [[1, 2], [3, 4]] gives [[-2, 1], [1.5, -0.5]].
            return (1 / determinant) *
                   new Matrix2D(this.M22, -this.M12, -this.M21, this.M11);
        }

        /// <summary>
        /// Calculates the angle that the matrix represents in radians. The matrix must be orthogonal.
        /// </summary>
        /// <returns>Angle in radians</returns>
        public double RotationAngle()
        {
            // Only the determinant is checked, so any matrix with determinant 1, including shears,
            // gets past this check; reflections with determinant −1 throw.
            if (Math.Abs(this.Determinant() - 1.0) > 1e-10)
            {
                throw new InvalidOperationException(
                    "The matrix is not ortogonal: Determinant should be 1, but instead it is: " +
                    this.Determinant() + ".");
            }

            // Atan2(sin, cos) gives a result in (−π, π], taken from the first column; it undoes
            // Rotate for angles in that range.
            return Math.Atan2(this.M21, this.M11);
        }

        /// <summary>
        /// Returns a 4 elements representation of this matrix in rows.
        /// Ex: { m11, m12, m21, m22 }.
        /// </summary>
        /// <returns>An array representing this matrix.</returns>
        public double[] ToRowMajorArray()
        {
            return new[] { this.M11, this.M12, this.M21, this.M22 };
        }

        /// <summary>
        /// Returns a 4 elements representation of this matrix in columns.
        /// Ex: { m11, m21, m12, m22 }.
        /// </summary>
        /// <returns>An array representing this matrix.</returns>
        public double[] ToColumnMajorArray()
        {
            return new[] { this.M11, this.M21, this.M12, this.M22 };
        }

        /// <summary>
        /// Returns the Matrix as an array.
        /// </summary>
        /// <returns>A 2-dimension array that represents this matrix.</returns>
        public double[][] ToArray()
        {
            return new[]
            {
                new[] { this.M11, this.M12 },
                new[] { this.M21, this.M22 }
            };
        }

        /// <summary>
        /// Returns the Matrix as an array.
        /// </summary>
        /// <returns>A 2-dimension array that represents this matrix.</returns>
        public double[,] ToArray2D()
        {
            return new[,]
            {
                { this.M11, this.M12 },
                { this.M21, this.M22 }
            };
        }

        /// <summary>
        /// Returns a row matrix. 1: [M11; M12]. 2: [M21; M22].
        /// </summary>
        /// <param name="index">Index of the desired row.</param>
        /// <returns>A 2-element vector containing the row.</returns>
        /// <exception cref="IndexOutOfRangeException">If the index is not equal 1 or 2.</exception>
        public Vector2D Row(int index)
        {
            // The indexes start at 1 here, unlike the zero-based Matrix indexer.
            switch (index)
            {
                case 1:
                    return new Vector2D(this.M11, this.M12);

                case 2:
                    return new Vector2D(this.M21, this.M22);

                default:
                    // Any index other than 1 or 2, including 0, throws.
                    throw new IndexOutOfRangeException("Index should be 1 or 2, but is: " + index);
            }
        }

        /// <summary>
        /// Returns a column matrix. 1: [M11; M21]. 2: [M12; M22].
        /// </summary>
        /// <param name="index">Index of the desired column.</param>
        /// <returns>A 2-element vector containing the column.</returns>
        /// <exception cref="IndexOutOfRangeException">If the index is not equal 1 or 2.</exception>
        public Vector2D Column(int index)
        {
            switch (index)
            {
                case 1:
                    return new Vector2D(this.M11, this.M21);

                case 2:
                    return new Vector2D(this.M12, this.M22);

                default:
                    throw new IndexOutOfRangeException("Index should be 1 or 2, but is: " + index);
            }
        }

        /// <summary>
        /// Compares a Matrix2D with this matrix.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if are equals. False otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Boxed Matrix2D values are compared with the same exact ==, so nothing outside the
            // struct type is ever equal.
            return obj is Matrix2D && this.Equals((Matrix2D)obj);
        }

        /// <summary>
        /// Compares a Matrix2D with this matrix.
        /// </summary>
        /// <param name="other">A Matrix2D that will be compared.</param>
        /// <returns>True if are equals. False otherwise.</returns>
        public bool Equals(Matrix2D other)
        {
            return this == other;
        }

        /// <summary>
        /// Hashing function for matrix.
        /// </summary>
        /// <returns>A Hash value.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // The hash combines all four elements, so it stays consistent with the exact
                // equality above.
                var hashCode = 391;

                hashCode = hashCode + this.M11.GetHashCode();
                hashCode = (hashCode * 23) + this.M12.GetHashCode();
                hashCode = (hashCode * 23) + this.M21.GetHashCode();
                hashCode = (hashCode * 23) + this.M22.GetHashCode();

                return hashCode;
            }
        }

        /// <summary>
        /// Returns a string that represents a formatted matrix.
        /// </summary>
        /// <returns>A String representing the Matrix.</returns>
        public override string ToString()
        {
            // Uses the invariant culture so the output is the same whatever the thread's culture,
            // unlike Matrix.ToString.
            return string.Format(CultureInfo.InvariantCulture, "| {0} {1} |\n| {2} {3} |", this.M11, this.M12, this.M21, this.M22);
        }

        #endregion
    }
}
