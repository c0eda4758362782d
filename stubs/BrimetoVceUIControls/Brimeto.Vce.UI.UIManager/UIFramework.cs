// Stand-in for Brimeto.Vce.UI.UIManager.UIFramework of the host application: the UI framework's shared values.
namespace Brimeto.Vce.UI.UIManager
{
    public static class UIFramework
    {
        /// <summary>The empty text the designers name controls with.</summary>
        public static readonly string m_EmptyString = string.Empty;
    }
}
