namespace Brimeto.Sdk.UI
{
	// The rest of UnitsEditController that its interfaces ask for: whether the user may type in it.
	public partial class UnitsEditController<TUnitType>
	{
		public bool ReadOnly
		{
			get { return m_textBox.ReadOnly; }
			set { m_textBox.ReadOnly = value; }
		}
	}
}
