namespace EVNETO.GUI.Control
{
    public class TriStateTreeView
        {
        }
}
