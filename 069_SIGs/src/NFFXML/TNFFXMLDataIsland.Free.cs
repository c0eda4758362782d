namespace NFFXML
{
	public abstract partial class TNFFXMLDataIsland
	{
		/// <summary>
		/// The Pascal Free: disposes the data island.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}
}
