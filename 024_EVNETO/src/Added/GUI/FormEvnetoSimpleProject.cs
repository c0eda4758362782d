namespace EVNETO.GUI
{
    public class FormEvnetoSimpleProject
        {
        }
}
