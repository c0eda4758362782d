namespace EVNETO.Common.Utility
{
    public static class Misc
        {
        }
}
