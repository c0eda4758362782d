/*
 * Builds hover tooltip content for a view. It first picks entities inside a square aperture around
 * a client point. Each picked key is resolved to a snap-in through the assumed project's
 * concordance and wrapped by the entity wrapper factory. The wrappers become a list of element
 * factories: preview-capable wrappers come first, and the rest become no-wrap text lines. A single
 * hit can short-circuit to its own tooltip. The list is capped at ten entries plus a "more" line
 * and returned as one stack layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    public static class IViewBaseExtensions
    {
        /// <summary>
        /// Returns an empty dictionary, never null, when the view is null, is not a rendered model,
        /// has no query cache, or its container lacks spacial member management. Keys are later
        /// resolved through the concordance, and values are component names.
        /// </summary>
        public static IDictionary<uint, IEnumerable<string>> GetEntitiesWithinPickAperture(this IViewBase viewBase, Point clientPosition, int pickAperture)
        {
            var result = new Dictionary<uint, IEnumerable<string>>();

            if (viewBase == null)
                return result;

            var renderedModel = viewBase as IRenderedModel;
            if (renderedModel == null)
                return result;

            var queryCache = renderedModel.QueryCache;
            if (queryCache == null)
                return result;

            var spacialMemberManagement = renderedModel.ViewContainer as ISpacialMemberManagement;

            if (spacialMemberManagement == null)
                return result;

            Point pickApertureMin, pickApertureMax;
            PickAperature pickAperature;

            // The aperture is a square of side 2*pickAperture-1 centred on the point. For example,
            // point (100,50) with aperture 3 gives min (98,48) and max (102,52), a 5x5 box. An
            // aperture of 1 gives the single pixel.
            pickApertureMin = new Point(clientPosition.X - (pickAperture - 1), clientPosition.Y - (pickAperture - 1));
            pickApertureMax = new Point(clientPosition.X + pickAperture - 1, clientPosition.Y + pickAperture - 1);
            pickAperature = new PickAperature(viewBase, pickApertureMin, pickApertureMax);
            pickAperature.IsDataTipPick = true;

            // External graphics picking is switched off only for this pick and switched back on
            // right after, so these three calls must stay in this order.
            queryCache.PickExternalGraphics(false);
            result = spacialMemberManagement.PickComponents(queryCache, pickAperature);
            queryCache.PickExternalGraphics(true);

            return result;
        }

        public static Func<ICommandControlsService, IUIElementAdapter> GetTooltipContentFunc(this IViewBase viewBase, IClientSupport clientSupport, System.Drawing.Point clientPosition, bool showSerialNumbers = false)
        {
            clientSupport.GlobalSelection.GetSelectedMembers(clientSupport.InputSettings.AssumedProject);
            // Keys that do not resolve to a snap-in are dropped. The assumed project must
            // implement IProjectInternals for the cast to succeed.
            var allEntities = GetEntitiesWithinPickAperture(viewBase, clientPosition, clientSupport.InputSettings.PickAperture)
                .Select(i => new Tuple<ISnapIn, IEnumerable<string>>(((IProjectInternals)clientSupport.InputSettings.AssumedProject).Concordance.Lookup(i.Key), i.Value))
                .Where(t => t.Item1 != null).ToArray();
            // Callers receive null, not an empty layout, when nothing under the cursor resolved.
            if (!allEntities.Any())
                return null;
            var wrapperInfos = allEntities.Select(t => new TooltipSnapInInfo(clientSupport.EntityWrapperFactory.Create(t.Item1), t.Item1, t.Item2)).ToList();
            // At most five preview wrappers are used, in pick order. The extended size is chosen
            // only when at least two of them exist.
            var previewTooltipUIEntityWrappers = wrapperInfos.Select(t => t.Wrapper).OfType<IPreviewTooltipUIEntityWrapper>().Take(5).ToList();
            var tooltipSize = previewTooltipUIEntityWrappers.Count > 1 ? TooltipSize.Extended : TooltipSize.Normal;
            // With one hit, a custom preview function wins. Otherwise a fresh wrapper that cannot
            // describe components gets a plain Normal-size tooltip. A component-describing wrapper
            // falls through to the per-component text lines below.
            if (allEntities.Length == 1)
            {
                var previewTooltipWrapper = previewTooltipUIEntityWrappers.FirstOrDefault();
                var customTooltipFunc = previewTooltipWrapper != null ? previewTooltipWrapper.PreviewTooltipFunc : null;
                if (customTooltipFunc != null)
                    return service => customTooltipFunc.Invoke(service, tooltipSize);

                var entityWrapper = clientSupport.EntityWrapperFactory.Create(allEntities[0].Item1);
                if (!(entityWrapper is IComponentDescriptionProvider))
                    return entityWrapper.GetEntityTooltipFunc(TooltipSize.Normal);
            }

            // Drops the wrappers already shown as previews so they are not described twice. A
            // sixth or later preview wrapper is not in that list, so it stays and is rendered as
            // text.
            wrapperInfos.RemoveAll(t => previewTooltipUIEntityWrappers.Contains<IUIEntityWrapper>(t.Wrapper));
            // Each entity yields one or more description strings, and each string becomes its own
            // non-wrapping text block factory. The results are flattened in entity order.
            var funcs = wrapperInfos.Select(t => t.GetEntityTooltipFuncs(clientSupport.InputSettings.AssumedProject, showSerialNumbers)
                    .Select(description => (Func<ICommandControlsService, IUIElementAdapter>)(service => service.CreateTextBlock(description, textBlockAdapter => textBlockAdapter.TextWrapping = CuiTextWrapping.NoWrap))))
                .SelectMany(func => func).ToList();

            // Previews go at the front. A preview wrapper without a custom function falls back to
            // its generic tooltip at the shared size.
            funcs.InsertRange(0, previewTooltipUIEntityWrappers.Select(w => w.PreviewTooltipFunc != null
                ? service => w.PreviewTooltipFunc.Invoke(service, tooltipSize)
                : w.GetEntityTooltipFunc(tooltipSize)));

            // For example, twelve factories become the first ten plus one "more" line, for eleven
            // elements in total.
            if (funcs.Count > 10)
            {
                funcs = funcs.Take(10).ToList();
                funcs.Add(service => service.CreateTextBlock(StringTable.Tooltip_More));
            }

            return UserInterfacesExtensions.CreateStackLayoutForTooltip(funcs.ToArray());
        }


        /// <summary>
        /// Holds one picked entity: its wrapper, the resolved snap-in, and the component names
        /// reported by the pick.
        /// </summary>
        private class TooltipSnapInInfo
        {
            private readonly IUIEntityWrapper _wrapper;
            private readonly ISnapIn _snapIn;
            private readonly IEnumerable<string> _components;

            public TooltipSnapInInfo(IUIEntityWrapper wrapper, ISnapIn snapIn, IEnumerable<string> components)
            {
                _wrapper = wrapper;
                _snapIn = snapIn;
                _components = components;
            }

            public IUIEntityWrapper Wrapper { get { return _wrapper; } }

            public ISnapIn SnapIn { get { return _snapIn; } }

            public IEnumerable<string> Components { get { return _components; } }

        }

        /// <summary>
        /// Yields description strings. A wrapper that cannot describe components, or that has no
        /// component list, gets one line for the whole entity. Otherwise there is one line per
        /// component.
        /// </summary>
        private static IEnumerable<string> GetEntityTooltipFuncs(this TooltipSnapInInfo info, IProject project, bool showSerialNumber)
        {
            if (!(info.Wrapper is IComponentDescriptionProvider) || info.Components == null)
            {
                var description = info.Wrapper.TypeDescription;
                var wrapperDescription = info.Wrapper.Description;
                if (wrapperDescription != null && wrapperDescription.Length > 0)
                    description = description + ": " + wrapperDescription;

                // Trimming lets a blank type description with no entity description collapse to
                // empty, which selects the fallback below.
                description = description.Trim();

                var viewMember = info.SnapIn as IViewMember;
                if (viewMember != null)
                {
                    // The layer name is appended only when the view member's layer resolves to a
                    // Layer component. This gives, for example, "Wall: outer (Level 1)".
                    var layer = ((IProjectInternals)project).Concordance.Lookup(viewMember.Layer) as Brimeto.Vce.Core.Components.Layer;
                    if (layer != null)
                        description = string.Concat(description, " (", layer.Name, ")");
                }

                if (showSerialNumber)
                    description = string.Concat(description, " (", ((IUnique)info.SnapIn).SerialNumber.ToString(), ")");

                if (description.Length > 0)
                {
                    yield return description;
                    yield break;
                }

                // Reached only when the trimmed text is empty and neither a layer nor a serial
                // number was appended. The fallback is formatted from the snap-in and its serial
                // number.
                yield return string.Format(CultureInfo.CurrentUICulture, StringTable.Tooltip_NoDescription, (object)info.SnapIn, ((IUnique)info.SnapIn).SerialNumber);
            }
            else
            {
                // An empty component list yields no lines for this entity.
                foreach (var cn in info.Components)
                {
                    var componentDescription = info.Wrapper.TypeDescription;
                    var componentDescriptionProvider = ((IComponentDescriptionProvider)info.Wrapper).GetComponentDescription(cn);
                    if (componentDescriptionProvider != null && componentDescriptionProvider.Length > 0)
                        componentDescription = componentDescription + ": " + componentDescriptionProvider;

                    componentDescription = componentDescription.Trim();
                    if (componentDescription.Length > 0)
                    {
                        yield return componentDescription;
                        continue;
                    }

                    // The per-component fallback also includes the component name.
                    yield return string.Format(CultureInfo.CurrentUICulture, StringTable.Tooltip_NoDescription_Component, info.SnapIn, ((IUnique)info.SnapIn).SerialNumber, cn);
                }
            }
        }

        /// <summary>
        /// Wraps a single text line, built the same way as the whole-entity description, in a stack
        /// layout. View members at Normal size are shown in italics.
        /// </summary>
        public static Func<ICommandControlsService, IUIElementAdapter> GetEntityTooltipFunc(this IUIEntityWrapper wrapper, TooltipSize size)
        {
            var description = wrapper.TypeDescription;
            var entityDescription = wrapper.Description;
            if (entityDescription != null && entityDescription.Length > 0)
                description = description + ": " + entityDescription;
            description = description.Trim();

            if (wrapper.Entity is IViewMember && size == TooltipSize.Normal)
            {
                return UserInterfacesExtensions.CreateStackLayoutForTooltip(new Func<ICommandControlsService, IUIElementAdapter>[] { c => c.CreateTextBlock(description, stackLayoutAdapter => stackLayoutAdapter.FontStyle = CuiFontStyle.Italic) });
            }

            return UserInterfacesExtensions.CreateStackLayoutForTooltip(new Func<ICommandControlsService, IUIElementAdapter>[] { c => c.CreateTextBlock(description) });
        }
    }
}
