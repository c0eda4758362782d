namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// implementors of this interface are responsible for either providing XML serialization directly
	/// or using the Brimeto.Core.Serialization.XMLSerialzation class but in the latter case, they
	/// will need to normally implement this class to encapsulate their connection with their
	/// own folder access, etc.
	/// </summary>
	public interface ISerializeObjects
	{
		/// <summary>
		/// Objects are stored by key; Load reads them back as T.
		/// </summary>
		void Save(string customLayoutKey, object serializeable);

		T Load<T>(string customLayoutKey);

		/// <summary>
		/// Writes saved objects out to storage.
		/// </summary>
		void Write();
	}
}
