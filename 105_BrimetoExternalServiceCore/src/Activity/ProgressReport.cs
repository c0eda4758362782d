/*
 * Holds a progress percentage in the range 0 to 100 together with an optional message, checking
 * that range when it is built.
 */
using System;

namespace Brimeto.ExternalService.Core.Activity
{
    /// <summary>
    /// Progress report object for a <see cref="IActivity"/>.
    /// </summary>
    public class ProgressReport
    {
        public ProgressReport(int percent, string message = null)
        {
            // Both ends are inclusive, so 0 and 100 pass while -1 and 101 throw.
            if (percent < 0 || percent > 100)
            {
                throw new ArgumentOutOfRangeException("Percent should be integer in range of [0,100].");
            }

            this.Percent = percent;
            this.Message = message;
        }

        private int _percent;
        public int Percent
        {
            get
            {
                return _percent;
            }
            // Only the constructor checks the range; assigning Percent later stores any int as
            // given.
            set
            {
                 this._percent = value;
            }
        }


        private string _Message = null;
        public string Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                this._Message = value;
            }
        }
    }
}
