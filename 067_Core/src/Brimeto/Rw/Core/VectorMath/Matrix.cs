namespace Brimeto.Rw.Core.VectorMath
{
    #region Imports

    using System;

    #endregion

    /// <summary>
    /// Matrix class 
    /// </summary>
    public sealed class Matrix : IEquatable<Matrix>
    {
        /// <summary>
        /// Array content
        /// </summary>
        private readonly double[][] arrayContent;

        /// <summary>
        /// Number of lines
        /// </summary>
        private int lines;

        /// <summary>
        /// Number of columns
        /// </summary>
        private int columns;

        /// <summary>
        /// Number of lines
        /// </summary>
        public int Lines
        {
            get { return this.lines; }
            private set { this.lines = value; }
        }

        /// <summary>
        /// Number of columns
        /// </summary>
        public int Columns
        {
            get { return this.columns; }
            private set { this.columns = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix"/> class.
        /// </summary>
        /// <param name="content">Content</param>
        public Matrix(double[,] content)
            {
                // The check throws ArgumentException rather than ArgumentNullException, so callers
                // catching by type must catch ArgumentException.
                if (content == null)
                {
                    throw new ArgumentException("Content is null!");
                }

                // Dimension 0 of the rectangular array becomes the line count and dimension 1 the
                // column count, so content[i, j] lands at line i, column j.
                this.Lines = content.GetLength(0);
                this.Columns = content.GetLength(1);

                // The values are copied into fresh jagged rows, so later writes to the source
                // array do not reach this matrix.
                this.arrayContent = new double[this.Lines][];
                for (int i = 0; i < this.Lines; i++)
                {
                    this.arrayContent[i] = new double[this.Columns];
                    for (int j = 0; j < this.Columns; j++)
                    {
                        this.arrayContent[i][j] = content[i, j];
                    }
                }
            }

        /// <summary>
        /// Initializes a new instance of the <see cref="Matrix"/> class.
        /// </summary>
        /// <param name="content">Content</param>
        public Matrix(double[][] content)
        {
            if (content == null)
            {
                throw new ArgumentException("Content is null!");
            }

            // The column count is read from the first row only; rows of other lengths are kept as
            // given, and an empty outer array throws here when the first row is read.
            this.Lines = content.Length;
            this.Columns = content[0].Length;
            // The caller's array is stored without a copy, so changes made through it afterwards
            // show up in this matrix and the other way round.
            this.arrayContent = content;
        }

        /// <summary>
        /// Gets or sets the element with the indexes (index1, index2).
        /// </summary>
        /// <param name="index1">Line index </param>
        /// <param name="index2">Column index </param>
        /// <returns>Element with the indexes (index1, index2) </returns>
        public double this[int index1, int index2]
        {
            get
            {
                // Indexes are zero-based and go straight to the jagged array, so an out-of-range
                // index throws IndexOutOfRangeException from the array itself.
                return this.arrayContent[index1][index2];
            }

            set
            {
                this.arrayContent[index1][index2] = value;
            }
        }

        #region operator overloading

        /// <summary>
        /// Computes the multiplication of a matrix by a scalar
        /// </summary>
        /// <param name="matrix">A reference to the matrix</param>
        /// <param name="scalar">The scalar </param>
        /// <returns>The multiplication of the matrix by the scalar </returns>
        public static Matrix operator *(Matrix matrix, double scalar)
        {
            if (matrix == null)
            {
                throw new ArgumentException("Parameter cannot be null.");
            }

            // The result is a new matrix of the same shape; the operand is left unchanged.
            double[,] content = new double[matrix.Lines, matrix.Columns];

            for (int i = 0; i < matrix.Lines; i++)
            {
                for (int j = 0; j < matrix.Columns; j++)
                {
                    content[i, j] = scalar * matrix[i, j];
                }
            }

            return new Matrix(content);
        }

        /// <summary>
        /// Computes the multiplication of a matrix by a scalar
        /// </summary>
        /// <param name="scalar">The scalar</param>
        /// <param name="matrix">A reference to the matrix</param>
        /// <returns>The multiplication of the matrix by the scalar</returns>
        public static Matrix operator *(double scalar, Matrix matrix)
        {
            // Defined through the matrix-first overload, so a null matrix throws the same
            // exception whichever side it is on.
            return matrix * scalar;
        }

        /// <summary>
        /// Computes the multiplication of two matrices
        /// </summary>
        /// <param name="matrix1">A reference to the first matrix</param>
        /// <param name="matrix2">A reference to the second matrix</param>
        /// <returns>The multiplication of the matrix1 by the matrix2</returns>
        public static Matrix operator *(Matrix matrix1, Matrix matrix2)
        {
            if (matrix1 == null || matrix2 == null)
            {
                throw new ArgumentException("Parameter cannot be null.");
            }

            // An m-by-n matrix times an n-by-p matrix gives m-by-p, e.g. 2x3 times 3x4 gives 2x4.
            if (matrix1.Columns != matrix2.Lines)
            {
                throw new ArgumentException("The number of columns of the first matrix must be equal to the number of rows of the second.");
            }

            Matrix matrixProduct = Zero(matrix1.Lines, matrix2.Columns);

            for (int i = 0; i < matrix1.Lines; i++)
            {
                for (int j = 0; j < matrix2.Columns; j++)
                {
                    double value = 0;

                    // Each element is the dot product of line i of the first matrix with column j
                    // of the second.
                    for (int k = 0; k < matrix1.Columns; k++)
                    {
                        value += matrix1[i, k] * matrix2[k, j];
                    }

                    matrixProduct[i, j] = value;
                }
            }

            return matrixProduct;
        }

        /// <summary>
        /// Adds two matrices
        /// </summary>
        /// <param name="matrix1">A reference to the first matrix </param>
        /// <param name="matrix2">A reference to the second matrix</param>
        /// <returns>The addition of the second matrix to the first matrix </returns>
        public static Matrix operator +(Matrix matrix1, Matrix matrix2)
        {
            if (matrix1 == null || matrix2 == null)
            {
                throw new ArgumentException("Parameter cannot be null.");
            }

            // A shape mismatch throws InvalidOperationException, unlike the null check, which
            // throws ArgumentException.
            if (matrix1.Lines != matrix2.Lines)
            {
                throw new InvalidOperationException("The number of lines must be equal for adding matrices.");
            }

            if (matrix1.Columns != matrix2.Columns)
            {
                throw new InvalidOperationException("The number of columns must be equal for adding matrices.");
            }

            // The column count comes from the second matrix, which equals the first after the
            // checks above.
            double[,] content = new double[matrix1.Lines, matrix2.Columns];
            for (int i = 0; i < matrix1.Lines; i++)
            {
                for (int j = 0; j < matrix1.Columns; j++)
                {
                    content[i, j] = matrix1[i, j] + matrix2[i, j];
                }
            }

            return new Matrix(content);
        }

        /// <summary>
        /// Subtract one matrix to another matrix
        /// </summary>
        /// <param name="matrix1">A reference to the first matrix</param>
        /// <param name="matrix2">A reference to the second matrix </param>
        /// <returns>The subtraction of the second matrix from the first</returns>
        public static Matrix operator -(Matrix matrix1, Matrix matrix2)
        {
            if (matrix1 == null || matrix2 == null)
            {
                throw new ArgumentException("Parameter cannot be null.");
            }

            if (matrix1.Lines != matrix2.Lines)
            {
                throw new InvalidOperationException("The number of lines must be equal for subtracting matrices.");
            }

            if (matrix1.Columns != matrix2.Columns)
            {
                throw new InvalidOperationException("The number of columns must be equal for subtracting matrices.");
            }

            double[,] content = new double[matrix1.Lines, matrix2.Columns];
            for (int i = 0; i < matrix1.Lines; i++)
            {
                for (int j = 0; j < matrix1.Columns; j++)
                {
                    content[i, j] = matrix1[i, j] - matrix2[i, j];
                }
            }

            return new Matrix(content);
        }

        /// <summary>
        /// Checks if one matrix is equal to another matrix
        /// </summary>
        /// <param name="matrix1">A reference to the first matrix</param>
        /// <param name="matrix2">A reference to the second matrix</param>
        /// <returns>True if both matrices are equal, false otherwise</returns>
        public static bool operator ==(Matrix matrix1, Matrix matrix2)
        {
            // The reference check comes first so that two null operands compare equal before
            // either is dereferenced.
            if (ReferenceEquals(matrix1, matrix2))
            {
                return true;
            }

            if (ReferenceEquals(matrix1, null))
            {
                return false;
            }

            if (ReferenceEquals(matrix2, null))
            {
                return false;
            }

            if (matrix1.Lines != matrix2.Lines || matrix1.Columns != matrix2.Columns)
            {
                return false;
            }

            for (int i = 0; i < matrix1.Lines; i++)
            {
                for (int j = 0; j < matrix1.Columns; j++)
                {
                    // Elements count as equal within an absolute tolerance of 1e-6, e.g. 1.0000005
                    // equals 1.0 but 1.00001 does not; this relation is not transitive.
                    if (Math.Abs(matrix1[i, j] - matrix2[i, j]) > 1e-6)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Checks if one matrix is different from another matrix.
        /// </summary>
        /// <param name="matrix1">A reference to the first matrix</param>
        /// <param name="matrix2">A reference to the second matrix</param>
        /// <returns>True if matrices are different, false otherwise</returns>
        public static bool operator !=(Matrix matrix1, Matrix matrix2)
        {
            // Defined as the negation of == so both operators share the same tolerance.
            return !(matrix1 == matrix2);
        }
        #endregion

        /// <summary>
        /// Returns a matrix of dimension lines * columns with all values calculated.
        /// </summary>
        /// <param name="lines">Number of lines</param>
        /// <param name="columns">Number of columns</param>
        /// <returns>Matrix with all of its elements computed </returns>
        public static Matrix Identity(int lines, int columns)
        {
            // Only square sizes are accepted, so both arguments must carry the same value.
            if (lines != columns)
            {
                throw new InvalidOperationException("Lines and columns arguments must be equal to compute an identity matrix.");
            }

            double[][] content = new double[lines][];
            for (var i = 0; i < lines; i++)
            {
                content[i] = new double[columns];

                for (int j = 0; j < columns; j++)
                {
                    if (i == j)
                    {
                        content[i][j] = 1.0;
                    }
                    else
                    {
                        content[i][j] = 0;
                    }
                }
            }
            return new Matrix(content);
        }

        /// <summary>
        /// Returns a Matrix with the specified diagonals and the remainder of the matrix filled with 0.
        /// </summary>
        /// <param name="values">Diagonal values</param>
        /// <returns>Matrix with diagonal elements as specified</returns>
        public static Matrix Diagonal(double[] values)
        {
            // Fewer than two diagonal values are refused, so a 1-by-1 diagonal matrix cannot be
            // built here.
            if (values == null || values.Length < 2)
            {
                throw new InvalidOperationException("Invalid vector as input");
            }

            var diagonalSize = values.Length;
            Matrix diagonalMatrix = Zero(diagonalSize, diagonalSize);

            for (int i = 0; i < diagonalSize; i++)
            {
                diagonalMatrix[i, i] = values[i];
            }

            return diagonalMatrix;
        }

        /// <summary>
        /// Returns a Matrix with all its elements initialized to zero.
        /// </summary>
        /// <param name="lines">number of lines</param>
        /// <param name="columns">number of columns</param>
        /// <returns>A Matrix with all its elements equal to zero</returns>
        public static Matrix Zero(int lines, int columns)
        {
            // A negative size throws OverflowException at this allocation; a size of zero gives an
            // empty matrix.
            double[][] content = new double[lines][];

            for (int line = 0; line < lines; line++)
            {
                content[line] = new double[columns];

                for (int column = 0; column < columns; column++)
                {
                    content[line][column] = 0;
                }
            }

            return new Matrix(content);
        }

        /// <summary>
        /// Calculates the transpose of the matrix (AT)
        /// </summary>
        /// <returns>Transpose of the matrix (AT)</returns>
        public Matrix Transpose()
        {
            double[][] content = new double[this.Columns][];

            for (int i = 0; i < this.Columns; i++)
            {
                content[i] = new double[this.Lines];

                for (int j = 0; j < this.Lines; j++)
                {
                    // Element (i, j) of the result is element (j, i) of this matrix, so an m-by-n
                    // matrix gives n-by-m.
                    content[i][j] = this.arrayContent[j][i];
                }
            }

            return new Matrix(content);
        }

        /// <summary>
        /// Calculates the trace of the matrix
        /// </summary>
        /// <returns>The trace of the matrix </returns>
        public double Trace()
        {
            // A non-square matrix throws instead of summing only part of its diagonal.
            if (this.Lines != this.Columns)
            {
                throw new InvalidOperationException("The matrix must be a square matrix.");
            }

            double tr = 0.0;

            for (int i = 0; i < this.Lines; i++)
            {
                tr = tr + this[i, i];
            }

            return tr;
        }

        /// <summary>
        /// Converts to 2D array.
        /// </summary>
        /// <returns>2D Array</returns>
        public double[][] ToArray()
        {
            // The internal array is returned without a copy, so writes to it change this matrix.
            return this.arrayContent;
        }

        /// <summary>
        /// Converts a 2-by-2 matrix into a matrix 2D.
        /// </summary>
        /// <returns>Returns this as a <see cref="Matrix2D"/> </returns>
        public Matrix2D ToMatrix2D()
        {
            if (this.Lines != 2 || this.Columns != 2)
            {
                throw new InvalidOperationException("Can only convert a 2-by-2 matrix into a matrix 2D.");
            }

            return new Matrix2D(this.arrayContent);
        }

        /// <summary>
        /// Converts a 3-by-3 matrix into a matrix 3D.
        /// </summary>
        /// <returns>Returns this as a <see cref="Matrix3D"/> </returns>
        public Matrix3D ToMatrix3D()
        {
            if (this.Lines != 3 || this.Columns != 3)
            {
                throw new InvalidOperationException("Can only convert a 3-by-3 matrix into a matrix 3D.");
            }

            return new Matrix3D(this.arrayContent);
        }

        /// <summary>
        /// Calculates the inverse of the matrix using SVD during the process.
        /// </summary>
        /// <returns>Inverse of the matrix.</returns>
        public Matrix Invert()
        {
            // A copy of the values is handed on so the decomposition cannot change this matrix's
            // storage.
            double[][] content = new double[this.Lines][];

            for (var i = 0; i < this.Lines; i++)
            {
                content[i] = new double[this.Columns];

                for (var j = 0; j < this.Columns; j++)
                {
                    content[i][j] = this.arrayContent[i][j];
                }
            }

            SVD svd = new SVD(content);

            // The result is the pseudo-inverse, so for a square invertible matrix it should agree
            // with the ordinary inverse, and a singular or non-square matrix still returns a
            // matrix instead of throwing.
            return new Matrix(svd.PseudoInverse());
        }

        /// <summary>
        /// Computes the multiplication of the Matrix to a vector 
        /// </summary>
        /// <param name="matrix">A reference to the matrix</param>
        /// <param name="vector">A reference to the vector</param>
        /// <returns>The product of the matrix by the vector </returns>
        public static Vector operator *(Matrix matrix, Vector vector)
        {
            if (matrix == null || vector == null)
            {
                throw new ArgumentException("Parameter cannot be null.");
            }

            // The vector needs as many components as the matrix has columns; the result has as
            // many components as the matrix has lines.
            if (matrix.Columns != vector.Dimension())
            {
                throw new ArgumentException("Vector dimension must be same as matrix columns.");
            }

            var content = new double[matrix.Lines];

            for (var i = 0; i < matrix.Lines; i++)
            {
                content[i] = 0.0;
                for (var j = 0; j < matrix.Columns; j++)
                {
                    content[i] = content[i] + (vector[j] * matrix[i, j]);
                }
            }

            return new Vector(content);
        }

        /// <summary>
        /// The equals override.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if is equals.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type check; this is enough because the class is sealed.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return Equals((Matrix)obj);
        }

        /// <summary>
        /// The <see cref="Matrix"/> equals.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>True if equals.</returns>
        public bool Equals(Matrix other)
        {
            // Equality is tolerance-based through ==, so two matrices can be Equals yet have
            // different hash codes.
            return this == other;
        }

        /// <summary>
        /// The hash code.
        /// </summary>
        /// <returns>The generated hash code.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // The hash uses the reference of the row array, not the values, so two separate
                // matrices with equal contents usually hash differently.
                var hashCode = this.arrayContent != null ? this.arrayContent.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ this.Lines;
                hashCode = (hashCode * 397) ^ this.Columns;
                return hashCode;
            }
        }

        /// <summary>
        /// To string.
        /// </summary>
        /// <returns>The string return.</returns>
        public override string ToString()
        {
            string tempString = string.Empty;

            for (int line = 0; line < this.Lines; line++)
            {
                tempString += "|";
                for (int column = 0; column < this.Columns; column++)
                {
                    // Values are formatted with the current culture, so the decimal separator
                    // depends on the thread settings.
                    tempString += this.arrayContent[line][column] + "\t";
                }

                tempString += "|\n";
            }

            return tempString;
        }
    }
}
