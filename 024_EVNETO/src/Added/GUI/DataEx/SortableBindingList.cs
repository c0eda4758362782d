namespace EVNETO.GUI.DataEx
{
    public class SortableBindingList<T>
        {
        }
}
