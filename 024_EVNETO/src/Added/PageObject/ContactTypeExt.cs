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

        /// <summary>"A" for a make (a) contact, "B" for a break (b) contact, "" otherwise.</summary>
        public static string ToTextAB(this ContactType type)
        {
            switch (type)
            {
                case ContactType.SA_NO:
                case ContactType.XA_XNO:
                    return "A";
                case ContactType.SB_NC:
                case ContactType.XB_XNC:
                    return "B";
                default:
                    return "";
            }
        }

        /// <summary>The name shown for the contact: "a接点" or "b接点", "" when none.</summary>
        public static string ToName(this ContactType type)
        {
            var ab = type.ToTextAB();
            return ab.Length == 0 ? "" : ab.ToLowerInvariant() + "接点";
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
