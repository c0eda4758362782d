namespace EVNETO.GUI
{
    public class UserCtrlSenban
        {
        }
}
