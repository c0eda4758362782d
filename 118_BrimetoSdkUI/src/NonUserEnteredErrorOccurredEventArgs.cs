/*
 * Carries an error message that cannot be changed once the event arguments are created.
 */
using System;

namespace Brimeto.Sdk.UI
{
   public class NonUserEnteredErrorOccurredEventArgs:EventArgs
    {
        private readonly string _ErrorMessage;
        public NonUserEnteredErrorOccurredEventArgs(string errorMessage)
        {
            // The message is stored as given, so null or empty text is passed through.
            this._ErrorMessage = errorMessage;
        }

        public string ErrorMessage => this._ErrorMessage;


    }
}
