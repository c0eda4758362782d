using Brimeto.IS.PPx;
using Brimeto.IS.PPx.Messages;
using Xunit;

namespace Base.Tests
{
    public class RegistrationValidatorTests
    {
        private static RegistrationRequestMessage Complete() => new RegistrationRequestMessage
        {
            FirstName = "Ada", LastName = "Byron", Company = "Survey Ltd", EmailAddress = "ada@example.org",
            CountryCode = "GB", TypeOfOrganization = "Surveying"
        };

        [Fact]
        public void CompleteRegistrationPasses()
        {
            var response = new RegistrationResponseMessage();
            Assert.True(RegistrationValidator.Validate(Complete(), response));
            Assert.Equal(RegistrationResult.Ok, response.State);
            Assert.Empty(response.ValidationStates);
        }

        [Fact]
        public void MissingAndMalformedFieldsAreRecordedByName()
        {
            var request = Complete();
            // A value of only whitespace counts as missing, not as present.
            request.FirstName = "   ";
            request.EmailAddress = "no-at-sign";
            // This country code is rejected as malformed, while the two-letter "GB" in Complete
            // passes.
            request.CountryCode = "GBR";
            // PostalCode is optional, since Complete leaves it unset and passes, but a
            // 51-character value is rejected.
            request.PostalCode = new string('9', 51);
            var response = new RegistrationResponseMessage();

            Assert.False(RegistrationValidator.Validate(request, response));
            Assert.Equal(RegistrationResult.ValidationFailed, response.State);
            Assert.Equal(RegistrationValidationState.MandatoryValueMissing, response.ValidationStates["FirstName"]);
            Assert.Equal(RegistrationValidationState.ValueValidationFailed, response.ValidationStates["EmailAddress"]);
            Assert.Equal(RegistrationValidationState.ValueValidationFailed, response.ValidationStates["CountryCode"]);
            Assert.Equal(RegistrationValidationState.ValueValidationFailed, response.ValidationStates["PostalCode"]);
            // Exactly four entries means only the fields that failed get a state. Valid fields add
            // nothing.
            Assert.Equal(4, response.ValidationStates.Count);
        }
    }
}
