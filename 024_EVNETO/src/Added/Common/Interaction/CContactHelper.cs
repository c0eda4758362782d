namespace EVNETO.Common.Interaction
{
    public class CContactHelper
        {
        }
}
