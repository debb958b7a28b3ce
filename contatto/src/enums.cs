namespace contatto
{
    /// <summary>
    /// Kind of a phone book number; cast to and from the phone book file's
    /// PhoneBookDataContactDataPhoneNumberDataNumberType, so the order must match.
    /// </summary>
    public enum NumberType { Home, Mobile, Work }

    /// <summary>
    /// What the video area shows for a number: nothing, the SIP call's own video or the attached
    /// camera; cast to and from PhoneBookDataContactDataPhoneNumberDataVideoType.
    /// </summary>
    public enum VideoType { None, SipVideo, Camera }

    public enum LineState { LineFree, Incoming, Calling, EstablishedCall, EstablishedConnection, OnHold }

    public enum CallViewMode { Full, Reduced }
}
