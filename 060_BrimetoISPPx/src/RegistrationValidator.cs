/*
 * Checks a registration request field by field and records each problem on the response through
 * SetState, naming the field and whether its value was missing or failed validation. Every check
 * runs, so one call can flag several fields rather than stopping at the first. First name, last
 * name, company, email address, country code and type of organization are mandatory. Address
 * lines, city, postal code and contact phone are optional but length-limited. The result is read
 * back from the response's State after all checks, not from a flag kept here.
 */
using System;
using Brimeto.IS.PPx.Messages;

namespace Brimeto.IS.PPx
{
    public static class RegistrationValidator
    {
        public static bool Validate(RegistrationRequestMessage request, RegistrationResponseMessage response)
        {
            // Null, empty or whitespace-only counts as missing; otherwise more than 100 characters
            // fails, so 100 characters pass and 101 fail.
            if (string.IsNullOrWhiteSpace(request.FirstName))
            {
                response.SetState(
                    "FirstName",
                    RegistrationValidationState.MandatoryValueMissing);
            }
            else if (request.FirstName.Length > 100)
            {
                response.SetState(
                    "FirstName",
                    RegistrationValidationState.ValueValidationFailed);
            }
            if (string.IsNullOrWhiteSpace(request.LastName))
            {
                response.SetState(
                    "LastName",
                    RegistrationValidationState.MandatoryValueMissing);
            }
            else if (request.LastName.Length > 100)
            {
                response.SetState(
                    "LastName",
                    RegistrationValidationState.ValueValidationFailed);
            }
            if (string.IsNullOrWhiteSpace(request.Company))
            {
                response.SetState(
                    "Company",
                    RegistrationValidationState.MandatoryValueMissing);
            }
            if (string.IsNullOrWhiteSpace(request.EmailAddress))
            {
                response.SetState(
                    "EmailAddress",
                    RegistrationValidationState.MandatoryValueMissing);
            }
            else if (request.EmailAddress.IndexOf("@", StringComparison.Ordinal) == -1)
            {
                response.SetState(
                    "EmailAddress",
                    RegistrationValidationState.ValueValidationFailed);
            }
            else if (request.EmailAddress.Length > 400)
            {
                response.SetState(
                    "EmailAddress",
                    RegistrationValidationState.ValueValidationFailed);
            }

            // The length test counts surrounding spaces, so " CH" passes the whitespace check but
            // fails for having three characters.
            if (string.IsNullOrWhiteSpace(request.CountryCode))
            {
                response.SetState(
                    "CountryCode",
                    RegistrationValidationState.MandatoryValueMissing);
            }
            else if (request.CountryCode.Length != 2)
            {
                response.SetState(
                    "CountryCode",
                    RegistrationValidationState.ValueValidationFailed);
            }

            if (string.IsNullOrWhiteSpace(request.TypeOfOrganization))
            {
                response.SetState(
                    "TypeOfOrganization",
                    RegistrationValidationState.MandatoryValueMissing);
            }

            // Optional fields accept null or empty, and only their length is limited: 400 for
            // address lines and city, 50 for postal code, 100 for phone. Whitespace-only values
            // pass.
            if (!string.IsNullOrEmpty(request.AddressLine1) && request.AddressLine1.Length > 400)
            {
                response.SetState("AddressLine1",
                    RegistrationValidationState.ValueValidationFailed);
            }

            if (!string.IsNullOrEmpty(request.AddressLine2) && request.AddressLine2.Length > 400)
            {
                response.SetState("AddressLine2",
                    RegistrationValidationState.ValueValidationFailed);
            }
            
            if (!string.IsNullOrEmpty(request.City) && request.City.Length > 400)
            {
                response.SetState("City",
                    RegistrationValidationState.ValueValidationFailed);
            }

            if (!string.IsNullOrEmpty(request.PostalCode) && request.PostalCode.Length > 50)
            {
                response.SetState("PostalCode",
                    RegistrationValidationState.ValueValidationFailed);
            }
            
            if (!string.IsNullOrEmpty(request.ContactPhone) && request.ContactPhone.Length > 100)
            {
                response.SetState("ContactPhone",
                    RegistrationValidationState.ValueValidationFailed);
            }

            // Success means the response state equals Ok after the SetState calls above.
            return response.State == RegistrationResult.Ok;
        }
    }
}
