/*
 * Registers the fields that a composite geometry exposes for querying and editing. Each field
 * pairs a display string, an invariant field id, a type descriptor, a getter and an optional
 * setter, and all of them are bound to ICompositeGeometry. Colour, layer and name go through
 * CGAccessorHelper, which checks the object before casting it. The lock flag and attributes use
 * FeatureHelper. Name and feature codes get no setter.
 */
using System;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Query;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Vce.Interfaces.FeatureDefinitions;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
    internal class CompositeGeometryFieldCollection : FieldDefinitionCollection
    {
        public CompositeGeometryFieldCollection()
        {
            AddField(StringTable.CompositeGeometry_Color,
                        InvariantFieldIds.Color,
                        ColorTypeDescriptor.Instance,
                        new QueryPropertyGetter(CGAccessorHelper.GetColor),
                        new UpdatePropertySetter(CGAccessorHelper.SetColor),
                        typeof(ICompositeGeometry));

            // The lock flag is stored under the FeatureStatus id rather than an id of its own, and
            // it uses a nullable boolean descriptor.
            AddField(StringTable.CompositeGeometry_Locked,
                        InvariantFieldIds.FeatureStatus,
                        NullableBooleanTypeDescriptor.Instance,
                        new QueryPropertyGetter(FeatureHelper.GetLockFlag),
                        new UpdatePropertySetter(FeatureHelper.SetLockFlag),
                        typeof(ICompositeGeometry));

            AddField(StringTable.CompositeGeometry_Attribute,
                        InvariantFieldIds.FeatureAttribute,
                        AttributeTypeDescriptor.Instance,
                        new QueryPropertyGetter(FeatureHelper.GetAttributes),
                        new UpdatePropertySetter(FeatureHelper.SetAttributes),
                        typeof(ICompositeGeometry));

            // No setter is passed, so the name can be read through this field but not written.
            AddField(StringTable.CompositeGeometry_Name,
                        InvariantFieldIds.Name,
                        StringTypeDescriptor.Instance,
                        new QueryPropertyGetter(CGAccessorHelper.GetName),
                        typeof(ICompositeGeometry));

            AddField(StringTable.CompositeGeometry_Layer,
                        InvariantFieldIds.Layer,
                        LayerTypeDescriptor.Instance,
                        new QueryPropertyGetter(CGAccessorHelper.GetLayer),
                        new UpdatePropertySetter(CGAccessorHelper.SetLayer),
                        typeof(ICompositeGeometry));

            // Feature codes are read-only here and are the only field given an explicit visibility
            // argument.
            AddField(StringTable.CompositeGeometry_FeatureCodes,
                        InvariantFieldIds.FeatureCodes,
                        StringTypeDescriptor.Instance,
                        new QueryPropertyGetter(CGAccessorHelper.GetFeatureCodes),
                        typeof(ICompositeGeometry),
                        FieldVisibility.PropertyGridBrowsable);


        }
        /// <summary>
        /// These accessors are the delegates behind the fields, so they take and return object and
        /// do their own type checks.
        /// </summary>
        protected class CGAccessorHelper
        {
            public static object GetColor(object o)
            {
                // The explicit cast throws InvalidCastException if the checked composite geometry
                // does not also implement IViewMember.
                return ((IViewMember)CheckAndReturn(o)).Color;
            }

            public static object GetLayer(object o)
            {
                return ((IViewMember)CheckAndReturn(o)).Layer;
            }
            public static object GetName(object o)
            {
                return ((IName)CheckAndReturn(o)).Name;
            }
            /// <summary>
            /// Unboxing val requires a boxed System.Drawing.Color: a null val throws
            /// NullReferenceException, and any other type throws InvalidCastException.
            /// </summary>
            public static void SetColor(object o, object val)
            {
                ((IViewMember)CheckAndReturn(o)).Color = ((System.Drawing.Color)val);
            }

            /// <summary>
            /// The unbox needs exactly a boxed uint. A boxed int such as 3 throws
            /// InvalidCastException even though the value would fit.
            /// </summary>
            public static void SetLayer(object o, object val)
            {
                ((IViewMember)CheckAndReturn(o)).Layer = ((uint)val);
            }

            /// <summary>
            /// Unlike the other getters, this one skips CheckAndReturn and never throws for its
            /// input. It returns null when the object is not a feature host, provides no feature,
            /// or the feature has no definition.
            /// </summary>
            public static object GetFeatureCodes(object o)
            {
                IFeatureHost featureHost = o as IFeatureHost;
                IFeature feature = featureHost == null ? null : featureHost.Provide();
                if (feature == null || feature.Definition == null) { return null; }

                return feature.Definition.Code;
            }

            /// <summary>
            /// This is the shared guard. Null gives ArgumentNullException, and a wrong type gives
            /// an ArgumentException naming the actual type, for example "...is actually a String.".
            /// </summary>
            private static ICompositeGeometry CheckAndReturn(object o)
            {
                if (o == null)
                    throw new ArgumentNullException("o");
                ICompositeGeometry item = o as ICompositeGeometry;
                if (item == null)
                    throw new ArgumentException("Object which must supply " + typeof(ICompositeGeometry).Name +
                        " properties is actually a " + o.GetType().Name + ".");
                return item;
            }
        }
    }
}
