using Borland.Delphi;

namespace TriStore.Units
{
	/// <summary>
	/// The TriStore unit: an in-memory triangle store (vertices, triangles and their links). The
	/// unit's source is not in this part; its classes hold what the part's units use.
	/// </summary>
	public sealed class TriStore
	{
		static TriStore()
		{
		}
	}
}
