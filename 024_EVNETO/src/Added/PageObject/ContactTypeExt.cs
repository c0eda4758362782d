namespace EVNETO.PageObject
{
    /// <summary>
    /// Text form of a contact type as stored in the drawing and the project DB: the part after the
    /// underscore ("NO", "NC", "XNO", "XNC"); no contact is the empty text.
    /// </summary>
    public static class ContactTypeExt
    {
        public static string ToTextNONC(this ContactType type)
        {
            switch (type)
            {
                case ContactType.SA_NO: return "NO";
                case ContactType.SB_NC: return "NC";
                case ContactType.XA_XNO: return "XNO";
                case ContactType.XB_XNC: return "XNC";
                default: return "";
            }
        }

        public static ContactType FromTextNONC(string text)
        {
            switch (text ?? "")
            {
                case "NO": return ContactType.SA_NO;
                case "NC": return ContactType.SB_NC;
                case "XNO": return ContactType.XA_XNO;
                case "XNC": return ContactType.XB_XNC;
                case "": return ContactType.NONE;
                default: return ContactType.NULL;
            }
        }
    }
}
