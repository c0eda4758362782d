// Stand-in for Infragistics.Win.IUIElementCreationFilter of the Infragistics WinForms controls (not served): lets a control's owner change the elements it creates.
namespace Infragistics.Win
{
    public interface IUIElementCreationFilter
    {
        /// <summary>Called after the element's children were made.</summary>
        void AfterCreateChildElements(UIElement parent);

        /// <summary>Called before; true when the filter made the children itself.</summary>
        bool BeforeCreateChildElements(UIElement parent);
    }
}
