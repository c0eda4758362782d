/*
 * Exposes drawableType through an overridable virtual method that returns its result unchanged.
 */
using Teigha;
using Teigha.Core;
using Teigha.TD;

using Teigha.FacetModeler;
namespace Teigha.Arc
{
  public partial class AECDbProfileDef : AECDbDictRecord
  {
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
    {
      return drawableType();
    }
  }
}
