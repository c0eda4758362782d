/*
 * Describes CompositePolyLine as a selectable type by giving its field set, implementing class and
 * the same translated name its Description returns.
 */
using System;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.SnapIn;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
  internal class CompositePolyLineDefineSelection : IDefineSelectableType
  {
    public virtual FieldDefinitionCollection Fields
    {
      get
      {
        // Each read builds a new collection, so callers never share one instance.
        return new CompositeGeometryFieldCollection();
      }
    }

    public virtual Type Implementer
    {
      get
      {
        return typeof(CompositePolyLine);
      }
    }

    public virtual string TypeName
    {
      get
      {
        return StringTable.CompositePolyLine_Description;
      }
    }
  }
}
