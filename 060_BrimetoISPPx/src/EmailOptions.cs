using System.Runtime.Serialization;


namespace Brimeto.IS.PPx
{
    // -------------------------------------------------------------------------------------------
    //
    /// <summary>
    ///   Order email delivery options
    /// </summary>
    // 
    // -------------------------------------------------------------------------------------------
    [DataContract]
    public class EmailOptions
    {
        /// <summary>
        /// The field is named m_EmailSkinName but is exposed as SkinName on the wire. Renaming the
        /// property changes the contract.
        /// </summary>
        private string m_EmailAddress;
        private string m_EmailSkinName;
        private string m_TwoLetterLanguageName;

        
        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Ctor
        /// </summary>
        public EmailOptions(string emailAddress, string skinName, string twoLetterLanguageName)
        {
            m_EmailAddress = emailAddress;
            m_EmailSkinName = skinName;
            m_TwoLetterLanguageName = twoLetterLanguageName;
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Email address to which to send the email (eg to).
        /// </summary>
        [DataMember]
        public string EmailAddress 
        { 
            get { return m_EmailAddress; } 
            set { m_EmailAddress = value; } 
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Name of the resource file used to show (eg. 'PpxRinex' or 'PpxRinextoBytes').
        /// </summary>
        [DataMember]
        public string SkinName
        { 
            get { return m_EmailSkinName; }
            set { m_EmailSkinName = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Language of the email using a two letter ISO language name (eg to show 'en' use resource file
        /// resource file 'PpxRinexSkin.en.resx')
        /// </summary>
        [DataMember]
        public string TwoLetterLanguageName
        { 
            get { return m_TwoLetterLanguageName; }
            set { m_TwoLetterLanguageName = value; }
        }
    }
}
