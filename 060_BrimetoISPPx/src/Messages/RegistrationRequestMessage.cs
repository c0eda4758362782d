/*
 * Carries a user's registration data as headers the receiver must understand. The data covers
 * credentials, application identifier, name, company, contact and address details, organization
 * type and size, main application and newsletter choice. RegistrationValidator.Validate checks
 * part of these fields and records problems on a response message. Credentials, application
 * identifier, State, MainApplication, SubscribeToNewsletter and SizeOfOrganization are not checked
 * there.
 */
using System.ServiceModel;

namespace Brimeto.IS.PPx.Messages
{
    /// <summary>
    /// User registration request message
    /// </summary>
    [MessageContract]
    public class RegistrationRequestMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public string UserName
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string Password
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string AppIdentifier
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string FirstName
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string LastName
        {
            get;
            set;
        }

        /// <summary>
        /// The validator reports a null, empty or whitespace-only company as missing; it applies no
        /// length limit.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string Company
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string EmailAddress
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string AddressLine1
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string AddressLine2
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string City
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string State
        {
            get;
            set;
        }

        /// <summary>
        /// Optional for the validator; only a value longer than 50 characters fails.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string PostalCode
        {
            get;
            set;
        }

        /// <summary>
        /// After the whitespace check the validator requires exactly two characters, so "CH" passes
        /// and "CHE" fails.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string CountryCode
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string ContactPhone
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string TypeOfOrganization
        {
            get;
            set;
        }
        [MessageHeader(MustUnderstand = true)]
        public string MainApplication
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public bool SubscribeToNewsletter
        {
            get;
            set;
        }

        [MessageHeader(MustUnderstand = true)]
        public string SizeOfOrganization
        {
            get;
            set;
        }
    }
}
