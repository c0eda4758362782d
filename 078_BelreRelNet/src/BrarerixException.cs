/*
 * Carries a native result code as an exception; Get builds the message from the enum member's name
 * and numeric value, so an undefined code leaves the name part empty.
 */
using System;

namespace BelreRel.Net
{
    public class BrarerixException : Exception
    {
        private readonly BrarerixResult errorCode;

        public BrarerixException(BrarerixResult brarerixErrorCode, string message) : base(message)
        {
            errorCode = brarerixErrorCode;
        }

        public static BrarerixException Get(BrarerixResult brarerixErrorCode)
        {
            var name = Enum.GetName(typeof(BrarerixResult), brarerixErrorCode);
            return new BrarerixException(brarerixErrorCode, string.Format("{0} (code {1})", name, (int)(long)brarerixErrorCode));
        }

        public BrarerixResult ErrorCode
        {
            get { return errorCode; }
        }
    }
}
