namespace EVNETO.ProjectObject
{
    public class UserCtrlProjectTree
        {
        }
}
