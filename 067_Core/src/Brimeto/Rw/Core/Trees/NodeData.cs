namespace Brimeto.Rw.Core.Trees
{
  /// <summary>
  /// An item stored in a k-d tree together with its coordinates.
  /// </summary>
  public sealed class NodeData<T>
  {
    public NodeData(double[] coordinates, T data)
    {
      this.Coordinates = coordinates;
      this.Data = data;
    }

    public double[] Coordinates { get; }

    public T Data { get; }
  }
}
