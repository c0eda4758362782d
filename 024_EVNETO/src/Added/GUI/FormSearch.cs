namespace EVNETO.GUI
{
    public class FormSearch
        {
        }
}
