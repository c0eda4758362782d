namespace EVNETO.GUI
{
    public class FormSetting
        {
        }
}
