namespace EVNETO.PageObject
{
    /// <summary>
    /// 接点種別: a/b contacts of a switch (S) or of a relay (X). NULL is "not set", NONE "no contact".
    /// </summary>
    public enum ContactType
    {
        NULL,
        NONE,
        SA_NO,
        SB_NC,
        XA_XNO,
        XB_XNC,
    }
}
