/*
 * Builds a property's error list from validation functions and publishes it to a subject. Callers
 * run ValidateProperty and then pass its result to NotifyOn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;

namespace Brimeto.Sdk.UI
{
     public static class ValidateAsListItemExtensionMethods
    {
        public static KeyValuePair<string, string[]> ValidateProperty<T>(
            this T value,
            string propertyName,
            params Func<T, string>[] validationFuncs)
            => new KeyValuePair<string, string[]>(propertyName,
                validationFuncs.Select(a => a(value)).Where(x => x != null).ToArray());

        public static bool NotifyOn(this KeyValuePair<string, string[]> errorsKeyValuePair, Subject<KeyValuePair<string, string[]>> subject)
        {
            // The pair is published even when it has no errors, so subscribers also see errors
            // clear.
            subject.OnNext(errorsKeyValuePair);
            return errorsKeyValuePair.Value.Length == 0;
        }
    }
}
