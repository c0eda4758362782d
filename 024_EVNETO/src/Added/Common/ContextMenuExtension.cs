namespace EVNETO.Common
{
    public class ContextMenuExtension
        {
        }
}
