/*
 * Checks a dictionary of supplied inputs against an activity's declared input parameters and
 * reports every mismatch at once instead of stopping at the first.
 */
using System.Collections.Generic;

namespace Brimeto.ExternalService.Core.Activity
{
    public static class ActivityDeclarationExtension
    {
        public static bool TryValidateInput(this IActivityDeclaration activity, IReadOnlyDictionary<string, object> inputs,
            out IReadOnlyDictionary<string, string> errors)
        {
            // Starts as valid and is only ever cleared, so one failing parameter makes the whole
            // call return false even if later ones pass.
            bool rslt = true;
            Dictionary<string, string> errs = new Dictionary<string, string>();
            foreach (var kvp in activity.InputParameters)
            {
                // required check
                if(kvp.Value.Required)
                {
                    // A missing required key skips the type check below, so each parameter adds at
                    // most one error and Add never meets a duplicate key.
                    if (!inputs.ContainsKey(kvp.Key))
                    {
                        rslt = false;
                        errs.Add("in." + kvp.Key, "parameter is required but not exists.");
                    }
                }
                
                // type check
                if (inputs.ContainsKey(kvp.Key))
                {
                    // A key that is present but holds null fails here for every type, even when
                    // the parameter is optional.
                    if (!kvp.Value.Type.IsValueOf(inputs[kvp.Key]))
                    {
                        rslt = false;
                        errs.Add("in." + kvp.Key, "parameter type is invalid.");
                    }
                }                    
            }

            // Inputs with undeclared names are never looked at, so they produce no error.
            errors = errs;
            return rslt;
        }
    }
}
