using System;

// ReSharper disable once CheckNamespace
namespace BRAVIBEX.Database.Properties
{
    // ReSharper disable UnusedType.Global

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InstantHandleAttribute : Attribute
    {
        public InstantHandleAttribute()
        {
        }
    }

    /// <summary>
    /// Indicates that a method does not make any observable state changes.
    /// The same as <code>System.Diagnostics.Contracts.PureAttribute</code>.
    /// <para><code>[Pure] int Multiply(int x, int y) { return x * y; }</code></para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PureAttribute : Attribute
    {
        public PureAttribute()
        {
        }
    }

    /// <summary>
    /// Marks a parameter whose value names an ASP.NET MVC master page.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute
    {
        public AspMvcMasterAttribute()
        {
        }
    }

    /// <summary>
    /// Marks a parameter whose value names an ASP.NET MVC model type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute
    {
        public AspMvcModelTypeAttribute()
        {
        }
    }

    /// <summary>
    /// Marks a value that names an ASP.NET MVC partial view; it derives from the path reference
    /// attribute, so tools treat it as a path.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute
    {
        public AspMvcPartialViewAttribute()
        {
        }
    }

    /// <summary>
    /// Suppresses analysis errors about unresolved ASP.NET MVC views in the marked class or method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class AspMvcSupressViewErrorAttribute : Attribute
    {
        public AspMvcSupressViewErrorAttribute()
        {
        }
    }

    /// <summary>
    /// ASP.NET MVC attribute. Indicates that a parameter value is used as name of display template.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcDisplayTemplateAttribute : Attribute
    {
        public AspMvcDisplayTemplateAttribute()
        {
        }
    }

    /// <summary>
    /// ASP.NET MVC attribute. Indicates that a parameter value is used as name of editor template.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcEditorTemplateAttribute : Attribute
    {
        public AspMvcEditorTemplateAttribute()
        {
        }
    }

    /// <summary>
    /// ASP.NET MVC attribute. Indicates that a parameter value is used as name of template.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : Attribute
    {
        public AspMvcTemplateAttribute()
        {
        }
    }

    /// <summary>
    /// ASP.NET MVC attribute. Indicates that a parameter value is used as name of view.
    /// <para>
    /// Use this attribute when the calling methods have optional ViewName argument and you don't
    /// want to put the used value there explicitly.
    /// </para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewAttribute : PathReferenceAttribute
    {
        public AspMvcViewAttribute()
        {
        }
    }

    /// <summary>
    /// ASP.NET MVC attribute. Indicates that a parameter or a property value is used as action selector.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class AspMvcActionSelectorAttribute : Attribute
    {
        public AspMvcActionSelectorAttribute()
        {
        }
    }

    /// <summary>
    /// Indicates that the marked parameter or method is a Razor section.
    /// Use this attribute for custom wrappers similar to
    /// <code>System.Web.WebPages.WebPageBase.RenderSection(String)</code>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class RazorSectionAttribute : Attribute
    {
        public RazorSectionAttribute()
        {
        }
    }
    // ReSharper restore UnusedType.Global
}
