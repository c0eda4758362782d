namespace Brimeto.Vce.Data.Skp
{
	internal partial class StringTable
	{
		/// <summary>The serial number of the project's default layer, which the model's own layer ("Layer0") goes to.</summary>
		internal static int DefaultLayerIndex => (int)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer;

		/// <summary>The name of the layer that unnamed entities (guide points) go to.</summary>
		internal static string DefaultUnnamed
		{
			get
			{
				return StringTable.ResourceManager.GetString("DefaultUnnamed", StringTable.resourceCulture);
			}
		}
	}
}
