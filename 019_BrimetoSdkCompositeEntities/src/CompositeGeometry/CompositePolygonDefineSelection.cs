using Brimeto.Vce.Core.Query;
using Brimeto.Vce.SnapIn;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Properties;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
    /// <summary>
    /// This class is the Define Selectable for the composite polygon object
    /// </summary>
    public class CompositePolygonDefineSelection : IDefineSelectableType
    {
        /// <summary>
        /// Gets the fields.
        /// </summary>
        /// <value>
        /// The fields.
        /// </value>
        public virtual FieldDefinitionCollection Fields => new CompositePolygonQueryFieldCollection();

        /// <summary>
        /// Gets the implementer.
        /// </summary>
        /// <value>
        /// The implementer.
        /// </value>
        public virtual System.Type Implementer => typeof(CompositePolygon);

        /// <summary>
        /// Gets the name of the type.
        /// </summary>
        /// <value>
        /// The name of the type.
        /// </value>
        public virtual string TypeName => StringTable.CompositePolygon_Description;
    }

    /// <summary>
    /// Composite polygon Query field collection
    /// </summary>
    internal class CompositePolygonQueryFieldCollection : CompositeGeometryFieldCollection
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CompositePolygonQueryFieldCollection()
        {
            AddField(StringTable.CompositePolygon_FillColor, InvariantFieldIds.FillColor,
                ColorTypeDescriptor.Instance,
                CPolygonAccessorHelper.GetFillColor,
                CPolygonAccessorHelper.SetFillColor,
                typeof(ICompositePolygon),
                FieldVisibility.Visible);

            AddField(StringTable.CompositePolygon_Transperency,
                InvariantFieldIds.FillTransparency,
                ColorTypeDescriptor.Instance,
                CPolygonAccessorHelper.GetFillTransparency,
                CPolygonAccessorHelper.SetFillTransparency,
                typeof(ICompositePolygon),
                FieldVisibility.Visible);
        }

        /// <summary>
        /// Helper class with access to the composite polygon properties by the Field Definition
        /// </summary>
        protected class CPolygonAccessorHelper
        {
            /// <summary>
            /// Helper to get the Fill Color.
            /// </summary>
            /// <param name="instance">composite polygon instance</param>
            /// <returns>Fill Color</returns>
            public static object GetFillColor(object instance)
            {
                return GetCompositePolygonInstance(instance).FillColor;
            }

            /// <summary>
            /// Helper to get the fill Transparency.
            /// </summary>
            /// <param name="instance">composite polygon instance</param>
            /// <returns>Fill Transparency</returns>
            public static object GetFillTransparency(object instance)
            {
                return GetCompositePolygonInstance(instance).FillTransparency;
            }
            
            /// <summary>
            /// Helper to set the Fill Color.
            /// </summary>
            /// <param name="instance">composite Polygon instance</param>
            /// <param name="value">value of new Fill Color Property</param>
            public static void SetFillColor(object instance, object value)
            {
                GetCompositePolygonInstance(instance).FillColor = (System.Drawing.Color) value;
            }
            
            /// <summary>
            /// Helper to set the fill transparency .
            /// </summary>
            /// <param name="instance">composite Polygon instance</param>
            /// <param name="value">value of new Fill Transparency Property</param>
            public static void SetFillTransparency(object instance, object value)
            {
                GetCompositePolygonInstance(instance).FillTransparency = (byte) value; 
            }
            
            /// <summary>
            /// Gets the composite polygon instance.
            /// </summary>
            /// <param name="instance">composite polygon instance</param>
            /// <returns>ICompositePolygon</returns>
            private static ICompositePolygon GetCompositePolygonInstance(object instance)
            {
                if (instance == null)
                {
                    throw new System.ArgumentNullException(StringTable.CompositeGeometry_FieldDefinition_InstanceNull);
                }

                var iFace = instance as ICompositePolygon;

                if (iFace == null)
                {
                    var errorMessage = StringTable.CompositeGeometry_FieldDefinition_InstanceIsNotImplementer +
                                       nameof(ICompositePolygon)
                                       + StringTable.CompositeGeometry_FieldDefinition_ActualIs + instance.GetType().Name
                                       + StringTable.DottedTermination;

                    throw new System.ArgumentException(errorMessage);
                }

                return iFace;
            }
        }
    }
}
