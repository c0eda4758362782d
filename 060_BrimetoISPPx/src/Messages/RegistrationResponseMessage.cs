namespace Brimeto.IS.PPx.Messages
{
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    ///     Represents a response to a registration request message, including the validation state of the registration
    ///     values.
    /// </summary>
    [MessageContract]
    public class RegistrationResponseMessage
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="RegistrationResponseMessage" /> class.
        /// </summary>
        public RegistrationResponseMessage()
        {
            // The dictionary starts empty, so SetState can always add or update without a null
            // check; a deserialized message may still carry whatever the sender put in it.
            this.ValidationStates = new Dictionary<string, RegistrationValidationState>();
            // State starts at Ok and only SetState moves it, so a response that never records a
            // failing field reports success.
            this.State = RegistrationResult.Ok;
        }

        /// <summary>
        ///     Returns the state of the registration response.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public RegistrationResult State { get; set; }

        /// <summary>
        ///     Returns the dictionary of field names and their corresponding validation states.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public IDictionary<string, RegistrationValidationState> ValidationStates { get; set; }

        /// <summary>
        ///     Sets the validation state for a given field name. The registration result is set to invalid, if the supplied
        ///     state is not valid.
        /// </summary>
        /// <param name="fieldName">Field name whose state should be set.</param>
        /// <param name="state">State to set a field to.</param>
        public void SetState(string fieldName, RegistrationValidationState state)
        {
            // Setting the same field twice replaces its earlier state, leaving one entry per field
            // name.
            if (this.ValidationStates.ContainsKey(fieldName))
            {
                this.ValidationStates[fieldName] = state;
            }
            else
            {
                this.ValidationStates.Add(fieldName, state);
            }

            // Once ValidationFailed is set, nothing here resets it, so a later Ok for the same
            // field still leaves the whole response failed.
            if (state != RegistrationValidationState.Ok)
            {
                this.State = RegistrationResult.ValidationFailed;
            }
        }
    }
}
