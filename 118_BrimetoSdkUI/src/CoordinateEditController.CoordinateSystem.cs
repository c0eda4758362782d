namespace Brimeto.Sdk.UI
{
  using System.Globalization;
  using System.Linq;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.SnapIn;
  using Brimeto.Vce.Interfaces.Units;

  // The rest of CoordinateEditController that its other files use: the coordinate system of the edit and the
  // plain formatting of its values.
  public partial class CoordinateEditController
  {
    /// <summary>
    /// The coordinate system the values were last given in, else one of the edit's own coordinate types.
    /// </summary>
    ICoordinateSystemDefinition ICoordinateEditControlInternal.GetCoordinateSystemDefinition(IProject project)
    {
      return m_CoordinateEditData.ResultCoordinateSystem ?? new CoordinateDefinition(project, m_CoordinateEditData.CoordinateType);
    }

    public abstract partial class CoordinateController
    {
      /// <summary>
      /// The alternative text when it is shown, else the value of each coordinate type, separated by commas.
      /// </summary>
      public virtual string Format(
        IProject prj,
        Brimeto.Vce.Units.CoordinateFormatProperties property,
        CoordinateType[] CoordinateType,
        ICoordinateSystemDefinition csd)
      {
        if (this.m_CoordinateData.ShowAlternativeText)
        {
          return this.m_CoordinateData.AlternativeText;
        }

        return string.Join(", ", CoordinateType.Select(type => this.m_CoordinateData.GetCoordinateValue(type).ToString("F3", CultureInfo.CurrentCulture)));
      }
    }
  }
}
