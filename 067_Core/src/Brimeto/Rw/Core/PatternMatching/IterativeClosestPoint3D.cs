using Brimeto.Rw.Core.Trees;
using Brimeto.Rw.Core.VectorMath;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

internal struct CorrespondencePair3D
{
	public readonly Point3D Source;
	public readonly Point3D Nearest;
	public readonly double Weight;

	/// <summary>
	/// Stores the source point after the current transform, its nearest reference point, and the
	/// pair's weight.
	/// </summary>
	public CorrespondencePair3D(Point3D source, Point3D nearest, double weight)
	{
		Source = source;
		Nearest = nearest;
		Weight = weight;
	}

	public override string ToString()
	{
		// Seven fields: the source X,Y,Z, the offset from source to nearest, and the weight to
		// four decimals. InvariantInfo keeps the decimal point a '.' so the commas stay field
		// separators.
		return String.Format(NumberFormatInfo.InvariantInfo, "{0},{1},{2},{3},{4},{5},{6:f4}",
			Source.X, Source.Y, Source.Z,
			Nearest.X - Source.X, Nearest.Y - Source.Y, Nearest.Z - Source.Z,
			Weight
		); // return string.Format()
	} // ToString()
} // struct CorrespondencePair3D

namespace Brimeto.Rw.Core.PatternMatching
{
	/// <summary>
	/// Finds the rigid body transform (translation and rotation) that best maps 
	/// one set of points onto another.
	/// </summary>
	public class IterativeClosestPoint3D
    {
        #region Constructors

        private readonly Point3D[] _sourcePoints;
        private readonly BalancedKdTree<Point3D> _referenceTree;
        private Func<Point3D, Point3D, double> _weightingFunc;
        private int _iterationCount;
        private double _correspondence;
        private Matrix3D _rotation;
        private bool _rotationIsFixed;
        private Vector3D _translation;
        /// <summary>
        /// Negates the third axis. When placed between V and Uᵀ, it turns a reflection result into
        /// a proper rotation.
        /// </summary>
        private static readonly Matrix3D _mirrorZMatrix = new Matrix3D(1, 0, 0,
                                                                       0, 1, 0,
                                                                       0, 0, -1);

        public IterativeClosestPoint3D(Point3D[] sourcePoints, IEnumerable<Point3D> referencePoints, Matrix3D rotationEstimate,
            Vector3D translationEstimate)
		{
			// Three points is the least count this class accepts for either set.
			if (sourcePoints == null || sourcePoints.Length < 3)
			{
				throw new ArgumentException("source pointset must have at least 3 points");
			} // if (source == null || source.Length < 3)
			_sourcePoints = sourcePoints;

			// The reference sequence is copied into the tree here, once, and is not read again.
			NodeData<Point3D>[] refData = referencePoints.Select(p => new NodeData<Point3D>(p.ToArray(), p)).ToArray();
			if (refData.Length < 3)
			{
				throw new ArgumentException("reference pointset must have at least 3 points");
			} // if (refData.Length < 3)

			// Undefined components would spread into every transformed point and weight, so they
			// are rejected before the tree is built.
			if (rotationEstimate.IsUndefined || translationEstimate.IsUndefined)
			{
				throw new ArgumentException(
					"rotationEstimate and translationEstimate cannot have undefined components.\n" +
					"rotationEstimate: " + rotationEstimate.ToString() + "\n" +
					"translationEstimate: " + translationEstimate.ToString());
			} // if (rotationEstimate.IsUndefined || translationEstimate.IsUndefined)

			_referenceTree = new BalancedKdTree<Point3D>(refData, numDimensions: 3);
			Rotation = rotationEstimate;
			Translation = translationEstimate;
			// With sigma 0.007, a pair 0.007 apart weighs e^-1, about 0.37, and a pair 0.021 apart
			// weighs e^-9, about 0.0001. Pairs far beyond a few sigma add almost nothing.
			WeightingFunction = GaussianWeightingFunc(sigma: 0.007);
		} // IterativeClosestPoint3D()

		#endregion

		#region Public Properties

		/// <summary>
		/// Weighting function applied to each <see cref="CorrespondencePair3D"/>.
		/// </summary>
		/// <remarks>
		/// The default value for this is <see cref="GaussianWeightingFunc(double)"/> 
		/// with a sigma value of 0.007.
		/// </remarks>
		public Func<Point3D, Point3D, double> WeightingFunction
		{
			get { return _weightingFunc; }
			set { _weightingFunc = value; }
		}

		/// <summary>
		/// The number of iterations performed.
		/// </summary>
		public int IterationCount
		{
			get { return _iterationCount; }
			private set { _iterationCount = value; }
		}

		/// <summary>
		/// The current mean weight of the point pairs between the 
		/// source and reference (goal) point sets.
		/// </summary>
		public double Correspondence
		{
			get { return _correspondence; }
			private set { _correspondence = value; }
		}

		/// <summary>
		/// The current value of the rotational matrix mapping the source set 
		/// into the reference (goal) point set.
		/// </summary>
		public Matrix3D Rotation
		{
			get { return _rotation; }
			private set { _rotation = value; }
		}

		/// <summary>
		/// True if the Rotation is fixed and should not be modified.
		/// </summary>
		public bool RotationIsFixed
		{
			get { return _rotationIsFixed; }
			set { _rotationIsFixed = value; }
		}

		/// <summary>
		/// The current value of the translation vector mapping the source set 
		/// into the reference (goal) point set.
		/// </summary>
		public Vector3D Translation
        {
            get { return _translation; }
            private set { _translation = value; }
        }

        #endregion

		#region Public Methods

		/// <summary>
		/// Run iterations until Correspondence change between iterations 
		/// is less than the specified value of correspondenceDelta.
		/// </summary>
		/// <param name="maxIterations">
		/// The maximum number of iterations to execute before returning.
		/// </param>
		/// <param name="correspondenceDelta">
		/// A positive value indicating the minimal amount by which 
		/// the correspondence must change between iterations for this stage 
		/// of iteration to continue.
		/// </param>
		/// <returns>
		/// False if an iteration step failed.
		/// True if the correspondence converged or maxIterations was exceeded.
		/// </returns>
		public bool IterateUntilConverged(int maxIterations, double correspondenceDelta)
		{
			// Requiring a positive delta means that a step with no change in Correspondence ends
			// the loop.
			if (correspondenceDelta <= 0.0)
			{
				throw new ArgumentException();
			} // if (correspondenceDelta <= 0.0)

			if (maxIterations <= 1)
			{
				throw new ArgumentException();
			} // if (maxIterations <= 1)

			// The baseline is reset to zero, so the first step's gain equals its whole
			// Correspondence.
			Correspondence = 0.0;
			while (true)
			{
				double oldCorrespondence = Correspondence;

				if (!SingleStep())
				{
					return false;
				} // if (!SingleStep())

				// A gain at or below the delta ends the loop. A drop in Correspondence ends it
				// too.
				if ((Correspondence - oldCorrespondence) <= correspondenceDelta)
				{
					break;
				} // if ((Correspondence - oldCorrespondence) <= correspondenceDelta)

				// IterationCount accumulates across calls and is never reset here, so this limit
				// is on the total number of steps taken.
				if (IterationCount > maxIterations)
				{
					break;
				} // if (IterationCount > maxIterations)
			} // while (true)

			return true;
		} // bool IterateUntilConverged(maxIterations, correspondenceDelta)

		/// <summary>
		/// Perform a fixed number of iterations or until an iteration step fails.
		/// </summary>
		/// <param name="iterations">
		/// The exact number of iterations to execute before returning.
		/// </param>
		/// <returns>
		/// False if an iteration step failed before completing all of the allotted iterations.
		/// </returns>
		public bool IterateFixed(int iterations)
		{
			// At least two steps are required. A value of 1 or less throws.
			if (iterations <= 1)
			{
				throw new ArgumentException();
			} // if (iterations <= 1)

			for (int iteration = 0; iteration < iterations; iteration++)
			{
				if (!SingleStep())
				{
					// iteration failed.
					return false;
				} // if (!SingleStep())
			} // for (int iteration = 0; iteration < iterations; iteration++)

			return true;
		} // bool IterateFixed(iterations)

		/// <summary>
		/// Finds the rigid body transform (rotation and translation) that minimizes the mapping error 
		/// between two sets of points. 
        /// </summary>
        /// <returns>
        /// True indicates convergence to a new solution.
		/// Return value of false indicates that the convergence fails.
		/// </returns>
		public bool SingleStep()
		{
			//Step1: Find exact pointpairs
			CorrespondencePair3D[] pointPairs;
			double baseCorrespondence;
			// The sum of the weights. The update methods divide by it, and they set Correspondence
			// to this sum over the point count.
			pointPairs = ComputeCorrespondences(out baseCorrespondence);

			// If the total weight is negligible, return false
			if (baseCorrespondence < 1e-10)
			{
                // When the total weight is below 1e-10, the step leaves all state untouched. This
                // avoids normalizing by a sum near zero.
                return false;
			} // if (baseCorrespondence < 1e-10)

			if (RotationIsFixed)
			{
				UpdateTranslationOnly(pointPairs, baseCorrespondence);
			} // if (RotationIsFixed)
			else
			{
				//Step3: Calculate alignment parameters from correspondence.
				UpdateRotationAndTranslation(pointPairs, baseCorrespondence);
			} // if (!RotationIsFixed)
            return true;
		} // bool SingleStep()

		#endregion

		#region Internal Methods

		/// <summary>
		/// Pairs each transformed source point with its nearest reference point and sums the weights.
		/// </summary>
		internal CorrespondencePair3D[] ComputeCorrespondences(out double baseCorrespondence)
        {
			CorrespondencePair3D[] retVal = new CorrespondencePair3D[_sourcePoints.Length];
			baseCorrespondence = 0.0;

			for (int i = 0; i < _sourcePoints.Length; i++)
            {
				// The original source points go through the full accumulated Rotation and
				// Translation on every step.
				Point3D transformedSrcPt = Rotation * _sourcePoints[i] + Translation;

				// Use the K-d tree to find the nearest neighbor on the reference surface 
				// to the translated source Point.
				Point3D nearestPoint = _referenceTree.NearestNeighbor(transformedSrcPt.ToArray());

                //Store point pair.
				double weight = WeightingFunction(transformedSrcPt, nearestPoint);
				// A weighting function that returns negative or NaN values would distort this sum
				// and the centers built from it.
				baseCorrespondence += weight;
				retVal[i] = new CorrespondencePair3D(transformedSrcPt, nearestPoint, weight);
			} // for (int i = 0; i < _sourcePoints.Length; i++)
            return retVal;
        } // CorrespondencePair3D[] ComputeCorrespondences()

        /// <summary>
        /// Increments the rotation matrix and the translation vector to match the source and 
        /// reference points.
        /// </summary>
        /// <param name="pointPairs">
        /// Array of one-to-one sample point pairs that will be iterated over to iterate the matrix.
        /// </param>
        internal void UpdateRotationAndTranslation(CorrespondencePair3D[] pointPairs, double sumWeight)
        {
            int numPoints = pointPairs.Length;
            Point3D centerOfMassSource = new Point3D();
            Point3D centerOfMassReference = new Point3D();

            // Calculate the centers of mass
			for (int i = 0; i < numPoints; i++)
			{
				CorrespondencePair3D pp = pointPairs[i];
				// The weights are normalized so they sum to 1, which makes each center a weighted
				// mean. For example, weights 1, 1 and 2 give the third pair half of the pull.
				double normalizedWeight = pp.Weight / sumWeight;
				centerOfMassSource += pp.Source * normalizedWeight;
				centerOfMassReference += pp.Nearest * normalizedWeight; 
			} // for (int i = 0; i < numPoints; i++)

			// Calculate cross correlation elements.
			double s11 = 0.0;
			double s12 = 0.0;
			double s13 = 0.0;
			double s21 = 0.0;
			double s22 = 0.0;
			double s23 = 0.0;
			double s31 = 0.0;
			double s32 = 0.0;
			double s33 = 0.0;

			for (int pointNum = 0; pointNum < numPoints; pointNum++)
			{
				CorrespondencePair3D pp = pointPairs[pointNum];
				Point3D pTerm = pp.Source - centerOfMassSource;
				Point3D qTerm = pp.Nearest - centerOfMassReference;

				// The 3x3 weighted cross-covariance of the centered pairs. Rows follow the source
				// axes and columns follow the reference axes.
				s11 += pTerm.X * pp.Weight * qTerm.X;
				s12 += pTerm.X * pp.Weight * qTerm.Y;
				s13 += pTerm.X * pp.Weight * qTerm.Z;
				s21 += pTerm.Y * pp.Weight * qTerm.X;
				s22 += pTerm.Y * pp.Weight * qTerm.Y;
				s23 += pTerm.Y * pp.Weight * qTerm.Z;
				s31 += pTerm.Z * pp.Weight * qTerm.X;
				s32 += pTerm.Z * pp.Weight * qTerm.Y;
				s33 += pTerm.Z * pp.Weight * qTerm.Z;
			} // for (int pointNum = 0; pointNum < numPoints; pointNum++)

			SVD svd = new SVD(new double[][] {new double[]{s11, s12, s13},
											 new double[]{s21, s22, s23 },
											 new double[]{s31, s32, s33 }});
			Matrix3D v = new Matrix3D(svd.V);
			Matrix3D transu = new Matrix3D(svd.U).Transpose();

			Matrix3D deltaRotation = v * transu;

			// A negative determinant marks a reflection. Negating the third singular direction
			// gives determinant +1.
			if (deltaRotation.Determinant() < 0.0)
			{
                deltaRotation = v * _mirrorZMatrix * transu;
			} // if (det < 0.0)

            // compute translation delta
            Vector3D deltaTranslation = (Vector3D)(centerOfMassReference - deltaRotation * centerOfMassSource);

            // Alter the current rotation and translation (R and T)
            Rotation = deltaRotation * Rotation;
            Translation = (Vector3D)(deltaRotation * (new Point3D() + Translation)) + deltaTranslation;
			IterationCount++;

			// The mean weight per pair, counting zero-weight pairs. For example, a sum of 1.5 over
			// 3 pairs gives 0.5.
			Correspondence = sumWeight / numPoints;
		} // void UpdateRotationAndTranslation(<see cref="CorrespondencePair3D[] "/> pointPairs)

		/// <summary>
		/// Increments the Translation Vector to best match the source and reference 
		/// point sets.
		/// </summary>
		/// <param name="pointPairs">
		/// Array of one-to-one sample point pairs that will be iterated over to iterate the transVect.
		/// </param>
		internal void UpdateTranslationOnly(CorrespondencePair3D[] pointPairs, double sumWeight)
		{
			int numPoints = pointPairs.Length;
			Point3D centerOfMassSource = new Point3D();
			Point3D centerOfMassReference = new Point3D();

			// Calculate the centers of mass
			for (int i = 0; i < numPoints; i++)
			{
				CorrespondencePair3D pp = pointPairs[i];
				double normalizedWeight = pp.Weight / sumWeight;
				centerOfMassSource += pp.Source * normalizedWeight;
				centerOfMassReference += pp.Nearest * normalizedWeight;
			} // for (int i = 0; i < numPoints; i++)

			// Apply the computed deltaTranslation 
			Vector3D deltaTranslation = (Vector3D)(centerOfMassReference - centerOfMassSource);
            Translation += deltaTranslation;
			IterationCount++;

			// The correspondence is the mean weight of the point pairs.
			Correspondence = sumWeight / numPoints;

		} // void UpdateTranslationOnly(<see cref="CorrespondencePair3D[]"/> pointPairs)

		#endregion

		#region Static Methods

		/// <summary>
		/// Weighting function applied to each <see cref="CorrespondencePair3D"/> so that closer 
		/// points are weighted significantly higher than more distant points.
		/// </summary>
		/// <param name="maxDistance">The distance between two points where <see cref="LinearDistanceWeightingFunc"/> goes to zero.</param>
		public static Func<Point3D, Point3D, double> LinearDistanceWeightingFunc(double maxDistance)
		{
			if (maxDistance <= 0.0)
			{
				throw new ArgumentOutOfRangeException();
			} // if (maxDistance <= 0.0)

			// Linear falloff, clamped at 0. With maxDistance 4, a distance of 1 gives 0.75, and
			// any distance of 4 or more gives 0.
			return (a, b) => Math.Max(0, 1.0 - (Point3D.Distance(a, b) / maxDistance));
		} // LinearDistanceWeightingFunc(maxDistance)

		/// <summary>
		/// Returns a function with the form e^-(d^2)/(sigma^2), where d is the distance 
		/// between two points.
		/// </summary>
		public static Func<Point3D, Point3D, double> GaussianWeightingFunc(double sigma)
		{
			if (sigma <= 0.0)
			{
				throw new ArgumentOutOfRangeException();
			} // if (sigma <= 0.0)

			// The weight is 1 for coincident points and decays as e^-(d²/σ²). It never goes
			// negative, though it may underflow to 0.
			return (a, b) => Math.Exp(-Point3D.SquaredDistance(a, b) / (sigma * sigma));
		} // GaussianWeightingFunc(sigma)

		#endregion
    } // class IterativeClosestPoint3D
}
