using Brimeto.Rw.Core.Trees;
using Brimeto.Rw.Core.VectorMath;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>
/// Immutable record of one match: the source point already moved by the current transform, its
/// nearest reference point, and the weight the weighting function gave the pair.
/// </summary>
internal struct CorrespondencePair2D
{
	public readonly Point2D Source;
	public readonly Point2D Nearest;
	public readonly double Weight;

	public CorrespondencePair2D(Point2D source, Point2D nearest, double weight)
	{
		Source = source;
		Nearest = nearest;
		Weight = weight;
	}

	/// <summary>
	/// Emits source X,Y, then the offset from source to nearest, then the weight to four decimals.
	/// InvariantInfo keeps the decimal point a '.' under any culture, so the commas separate fields
	/// only.
	/// </summary>
	public override string ToString()
	{
		Vector2D vectPQ = new Vector2D(Source, Nearest);
		return String.Format(NumberFormatInfo.InvariantInfo, "{0},{1},{2},{3},{4:f4}",
			Source.X, Source.Y, vectPQ.X, vectPQ.Y, Weight);
	}
}

namespace Brimeto.Rw.Core.PatternMatching
{
	/// <summary>
	/// Finds the rigid body transform (translation and rotation) that minimizes the mapping error 
	/// between two sets of points.
	/// </summary>
	public class IterativeClosestPoint2D
	{
		private readonly Point2D[] _sourcePoints;
		private readonly BalancedKdTree<Point2D> _referenceTree;
		private Func<Point2D, Point2D, double> _weightingFunc;
		private int _iterationCount;
		private double _correspondence;
		private Matrix2D _rotation;
		private bool _rotationIsFixed;
		private Vector2D _translation;
		private static readonly Matrix2D _mirrorXMatrix = new Matrix2D(1, 0, 0, -1);

		#region Constructors

		/// <summary>
		/// Both sets need at least 3 points. The estimates seed Rotation and Translation, so every
		/// step starts from them.
		/// </summary>
		public IterativeClosestPoint2D(
            Point2D[] sourcePoints,
			IEnumerable<Point2D> referencePoints,
			Matrix2D rotationEstimate,
			Vector2D translationEstimate)
		{
			if (sourcePoints == null || sourcePoints.Length < 3)
			{
				throw new ArgumentException("source pointset must have at least 3 points");
			} // if (source == null || source.Length < 3)
			_sourcePoints = sourcePoints;

			// The reference set is enumerated once here and copied into the tree. Later changes to
			// the caller's sequence do not affect matching.
			NodeData<Point2D>[] refData = referencePoints.Select(p => new NodeData<Point2D>(p.ToArray(), p)).ToArray();
			if (refData.Length < 3)
			{
				throw new ArgumentException("reference pointset must have at least 3 points");
			} // if (refData.Length < 3)

			// An undefined component would carry through every transformed point and every weight,
			// so it is rejected before any state is set.
			if (rotationEstimate.IsUndefined || translationEstimate.IsUndefined)
			{
				throw new ArgumentException(
					"rotationEstimate and translationEstimate cannot have undefined components.\n" +
					"rotationEstimate: " + rotationEstimate.ToString() + "\n" +
					"translationEstimate: " + translationEstimate.ToString());
			} // if (rotationEstimate.IsUndefined || translationEstimate.IsUndefined)

			_referenceTree = new BalancedKdTree<Point2D>(refData, 2);
			Rotation = rotationEstimate;
			Translation = translationEstimate;
			// Sigma 0.007 weights a pair at distance 0.007 by e^-1, about 0.37, and a pair at
			// 0.014 by e^-4, about 0.018. This default therefore suits data whose true matches lie
			// within a few hundredths of a unit.
			WeightingFunction = GaussianWeightingFunc(0.007);
		} // IterativeClosestPoint2D()

		#endregion

		#region Public Properties

		/// <summary>
		/// Weighting function applied to each <see cref="CorrespondencePair2D"/>.
		/// </summary>
		/// <remarks>
		/// The default value for this is <see cref="GaussianWeightingFunc(double)"/> 
		/// with a sigma value of 0.007.
		/// </remarks>
		public Func<Point2D, Point2D, double> WeightingFunction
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
		public Matrix2D Rotation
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
		public Vector2D Translation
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
			// The delta must be positive. With zero, any step that left Correspondence unchanged
			// would still count as progress.
			if (correspondenceDelta <= 0.0)
			{
				throw new ArgumentException();
			} // if (correspondenceDelta <= 0.0)

			if (maxIterations <= 1)
			{
				throw new ArgumentException();
			} // if (maxIterations <= 1)

			// Starting from zero means the first step's gain is its whole Correspondence. For
			// example, a first step with a mean weight of 0.6 and a delta of 0.001 always
			// continues.
			Correspondence = 0.0;
			while (true)
			{
				double oldCorrespondence = Correspondence;

				if (!SingleStep())
				{
					return false;
				} // if (!SingleStep())

				// The loop stops as soon as the gain is at or below the delta. A step that lowers
				// Correspondence also stops it.
				if ((Correspondence - oldCorrespondence) <= correspondenceDelta)
				{
					break;
				} // if ((Correspondence - oldCorrespondence) <= correspondenceDelta)

				// IterationCount is never reset, so it includes steps from earlier calls. The
				// limit applies to the running total, not to this call alone.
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
			// Values of 1 or less are rejected, so this method always runs at least two steps.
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
			CorrespondencePair2D[] pointPairs;
			// The sum of all weights, not the mean. Both update methods divide by it to normalize
			// the weights.
			double baseCorrespondence;
			pointPairs = ComputeCorrespondences(out baseCorrespondence);

			// If the total weight is negligible, return false
			if (baseCorrespondence < 1e-10)
			{
				// This guard keeps the weight normalization in the update methods from dividing by
				// a sum near zero. When it trips, Rotation, Translation, Correspondence and
				// IterationCount are all left unchanged.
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
		internal CorrespondencePair2D[] ComputeCorrespondences(out double baseCorrespondence)
		{
			CorrespondencePair2D[] retVal = new CorrespondencePair2D[_sourcePoints.Length];
			baseCorrespondence = 0.0;

			for (int i = 0; i < _sourcePoints.Length; i++)
			{
				// Each step maps the original source points through the accumulated transform.
				// Only the pairs, not the stored points, reflect the latest update.
				Point2D transformedSrcPt = Rotation * _sourcePoints[i] + Translation;

				// Use the K-d tree to find the nearest neighbor on the reference surface 
				// to the translated source Point.
				Point2D nearestPoint = _referenceTree.NearestNeighbor(transformedSrcPt.ToArray());

				//Store point pair.
				double weight = WeightingFunction(transformedSrcPt, nearestPoint);
				// The weighting function must be set. It should return non-negative values so the
				// sum behaves as a total weight.
				baseCorrespondence += weight;
				retVal[i] = new CorrespondencePair2D(transformedSrcPt, nearestPoint, weight);
			} // for (int i = 0; i < _sourcePoints.Length; i++)
			return retVal;
		} // CorrespondencePair2D[] ComputeCorrespondences()

		/// <summary>
		/// Increments the rotation matrix and the translation vector to match the source and 
		/// reference points.
		/// </summary>
		/// <param name="pointPairs">
		/// Array of one-to-one sample point pairs that will be iterated over to iterate the matrix.
		/// </param>
		/// <param name="sumWeight">
		///  Weights sum total providing <see cref="Correspondence"/>.  
		/// </param>
		internal void UpdateRotationAndTranslation(CorrespondencePair2D[] pointPairs, double sumWeight)
		{
			int numPoints = pointPairs.Length;
			Point2D centerOfMassSource = new Point2D();
			Point2D centerOfMassReference = new Point2D();

			// Calculate the centers of mass
			for (int i = 0; i < numPoints; i++)
			{
				CorrespondencePair2D pp = pointPairs[i];
				// The normalized weights sum to 1, so each center is a weighted mean. For example,
				// weights 3 and 1 pull the center three quarters of the way toward the first
				// point.
				double normalizedWeight = pp.Weight / sumWeight;
				centerOfMassSource += pp.Source * normalizedWeight;
				centerOfMassReference += pp.Nearest * normalizedWeight;
			} // for (int i = 0; i < numPoints; i++)

			// Calculate cross correlation elements.
			double s11 = 0.0;
			double s12 = 0.0;
			double s21 = 0.0;
			double s22 = 0.0;

			for (int pointNum = 0; pointNum < numPoints; pointNum++)
			{
				CorrespondencePair2D pp = pointPairs[pointNum];
				Point2D pTerm = pp.Source - centerOfMassSource;
				Point2D qTerm = pp.Nearest - centerOfMassReference;

				// Weighted cross-covariance of the centered pairs. Source components index the
				// rows, and reference components index the columns.
				s11 += pTerm.X * pp.Weight * qTerm.X;
				s12 += pTerm.X * pp.Weight * qTerm.Y;
				s21 += pTerm.Y * pp.Weight * qTerm.X;
				s22 += pTerm.Y * pp.Weight * qTerm.Y;
			} // for (int pointNum = 0; pointNum < numPoints; pointNum++)

			SVD svd = new SVD(new double[][] { new double[] { s11, s12 }, new double[] { s21, s22 } });
			Matrix2D v = new Matrix2D(svd.V);
			Matrix2D transU = new Matrix2D(svd.U).Transpose();

			Matrix2D deltaRotation = v * transU;

			// A negative determinant means V·Uᵀ is a reflection. Flipping the sign of the second
			// singular direction restores a proper rotation with determinant +1.
			if (deltaRotation.Determinant() < 0.0)
			{
				// Det should be -1, so we must multiply row 2 by -1
				deltaRotation = v * _mirrorXMatrix * transU;
			} // if (det < 0.0)

			// compute translation delta
			Vector2D deltaTranslation = (Vector2D)(centerOfMassReference - deltaRotation * centerOfMassSource);

			// Alter the current rotation and translation (R and T)
			Rotation *= deltaRotation;
			Translation = (Vector2D)(deltaRotation * (new Point2D() + Translation)) + deltaTranslation;
			IterationCount++;

			// Mean weight over all pairs, including pairs whose weight is zero. For example,
			// weights summing to 2 over 4 pairs give 0.5.
			Correspondence = sumWeight / numPoints;
		} // void UpdateRotationAndTranslation(<see cref="CorrespondencePair2D[]"/> pointPairs, double sumWeight)

		/// <summary>
		/// Increments the Translation Vector to best match the source and reference 
		/// point sets.
		/// </summary>
		/// <param name="pointPairs">
		/// Array of one-to-one sample point pairs that will be iterated over to iterate the transVect.
		/// </param>
		internal void UpdateTranslationOnly(CorrespondencePair2D[] pointPairs, double sumWeight)
		{
			int numPoints = pointPairs.Length;
			Point2D centerOfMassSource = new Point2D();
			Point2D centerOfMassReference = new Point2D();

			// Calculate the centers of mass
			for (int i = 0; i < numPoints; i++)
			{
				CorrespondencePair2D pp = pointPairs[i];
				double normalizedWeight = pp.Weight / sumWeight;
				centerOfMassSource += pp.Source * normalizedWeight;
				centerOfMassReference += pp.Nearest * normalizedWeight;
			} // for (int i = 0; i < numPoints; i++)

			// Apply the computed deltaTranslation and increment iteration counter.
			Vector2D deltaTranslation = (Vector2D)(centerOfMassReference - centerOfMassSource);
			Translation += deltaTranslation;
			IterationCount++;

			// The correspondence is the mean weight of the point pairs.
			Correspondence = sumWeight / numPoints;
		} // void UpdateTranslationOnly(<see cref="CorrespondencePair2D[]"/> pointPairs, double sumWeight)

		#endregion

		#region Static Methods

		/// <summary>
		/// Weighting function applied to each <see cref="CorrespondencePair2D"/> so that closer 
		/// points are weighted significantly higher than more distant points.
		/// </summary>
		/// <param name="maxDistance">The distance between two points where <see cref="LinearDistanceWeightingFunc"/> goes to zero.</param>
		public static Func<Point2D, Point2D, double> LinearDistanceWeightingFunc(double maxDistance)
		{
			if (maxDistance <= 0.0)
			{
				throw new ArgumentOutOfRangeException();
			} // if (maxDistance <= 0.0)

			// The weight falls linearly and is clamped at 0. For example, with maxDistance 2, a
			// distance of 0.5 gives 0.75 and a distance of 3 gives 0.
			return (a, b) => Math.Max(0, 1.0 - (Point2D.Distance(a, b) / maxDistance));
		} // LinearDistanceWeightingFunc(maxDistance)

		/// <summary>
		/// Returns a function with the form e^-(d^2)/(sigma^2), where d is the distance 
		/// between two points.
		/// </summary>
		public static Func<Point2D, Point2D, double> GaussianWeightingFunc(double sigma)
		{
			if (sigma <= 0.0)
			{
				throw new ArgumentOutOfRangeException();
			} // if (sigma <= 0.0)

			// Distance is squared, so no square root is taken. The weight is 1 at zero distance
			// and always positive, though it can underflow to 0 for far pairs.
			return (a, b) => Math.Exp(-Point2D.SquaredDistance(a, b) / (sigma * sigma));
		} // GaussianWeightingFunc(sigma)

		#endregion
	}
}
