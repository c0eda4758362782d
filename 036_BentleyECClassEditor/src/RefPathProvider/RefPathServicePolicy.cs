using Bentley.ECSystem;
using Bentley.Exceptions;

namespace Bentley.EC.ClassEditor.RefPathProvider
    {
    /// <summary>
    /// Policy for RefPathService class
    /// </summary>
    public class RefPathServicePolicy : ECPolicy
        {
        #region Policy assertion names
        /// <summary>
        /// Assertion name list for the policy
        /// </summary>
        [ECPolicyAssertionNames]
        public static class PolicyAssertionNames
            {
            static PolicyAssertionNames()
                {
                // Runs RefPathServicePolicy's construction when the assertion-name class is
                // initialized. The created instance is discarded.
                new RefPathServicePolicy();
                }
            }
        #endregion
        }
    }
