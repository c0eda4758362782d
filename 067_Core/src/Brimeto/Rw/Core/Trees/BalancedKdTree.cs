using System;
using System.Collections.Generic;

namespace Brimeto.Rw.Core.Trees
{
  /// <summary>
  /// A k-d tree built once by splitting at the median of each axis in turn, so its depth is about
  /// log2 of the item count. Answers nearest-neighbour queries by Euclidean distance.
  /// </summary>
  public sealed class BalancedKdTree<T>
  {
    private readonly int numDimensions;
    private readonly NodeData<T>[] nodes;

    public BalancedKdTree(IEnumerable<NodeData<T>> data, int numDimensions)
    {
      if (numDimensions < 1)
        throw new ArgumentOutOfRangeException(nameof(numDimensions));
      this.numDimensions = numDimensions;
      this.nodes = new List<NodeData<T>>(data).ToArray();
      this.Build(0, this.nodes.Length, 0);
    }

    public int Count => this.nodes.Length;

    /// <summary>
    /// The item nearest to the query coordinates.
    /// </summary>
    public T NearestNeighbor(double[] query)
    {
      if (this.nodes.Length == 0)
        throw new InvalidOperationException("The tree is empty.");
      int best = -1;
      double bestDistance = double.PositiveInfinity;
      this.Search(0, this.nodes.Length, 0, query, ref best, ref bestDistance);
      return this.nodes[best].Data;
    }

    /// <summary>
    /// Orders nodes[from..to) so that the median of the axis sits in the middle, with smaller
    /// values before and larger after, then does the same for both halves on the next axis.
    /// </summary>
    private void Build(int from, int to, int depth)
    {
      if (to - from <= 1)
        return;
      int axis = depth % this.numDimensions;
      int mid = (from + to) / 2;
      Array.Sort(this.nodes, from, to - from, new AxisComparer(axis));
      this.Build(from, mid, depth + 1);
      this.Build(mid + 1, to, depth + 1);
    }

    private void Search(int from, int to, int depth, double[] query, ref int best, ref double bestDistance)
    {
      if (to <= from)
        return;
      int axis = depth % this.numDimensions;
      int mid = (from + to) / 2;
      double distance = this.SquaredDistance(this.nodes[mid].Coordinates, query);
      if (distance < bestDistance)
      {
        bestDistance = distance;
        best = mid;
      }
      double delta = query[axis] - this.nodes[mid].Coordinates[axis];
      if (delta < 0)
      {
        this.Search(from, mid, depth + 1, query, ref best, ref bestDistance);
        if (delta * delta < bestDistance)
          this.Search(mid + 1, to, depth + 1, query, ref best, ref bestDistance);
      }
      else
      {
        this.Search(mid + 1, to, depth + 1, query, ref best, ref bestDistance);
        if (delta * delta < bestDistance)
          this.Search(from, mid, depth + 1, query, ref best, ref bestDistance);
      }
    }

    private double SquaredDistance(double[] a, double[] b)
    {
      double sum = 0;
      for (int i = 0; i < this.numDimensions; i++)
      {
        double d = a[i] - b[i];
        sum += d * d;
      }
      return sum;
    }

    private sealed class AxisComparer : IComparer<NodeData<T>>
    {
      private readonly int axis;

      public AxisComparer(int axis)
      {
        this.axis = axis;
      }

      public int Compare(NodeData<T> x, NodeData<T> y) => x.Coordinates[this.axis].CompareTo(y.Coordinates[this.axis]);
    }
  }
}
