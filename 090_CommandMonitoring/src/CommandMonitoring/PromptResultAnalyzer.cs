/*
 * Turns a prompt and its result into a short text token. Evaluate picks a handler by the prompt's
 * PromptType, and each handler then branches on the result's PromptStatus. Text found in the
 * prompt's KWs comes back wrapped in the KwPrefix and KwSurfix settings. Other accepted input
 * yields either the prompt's TypeCode or the UserInput setting, as the DataType flag selects.
 * Empty input maps to the Enter setting and cancellation to the Cancel setting. Any status a
 * handler does not handle becomes an error token built from the status number and the type code.
 */
namespace CommandMonitoring
{
    using CmdMonitoring.Properties;
    using Itjp.Ijcad.EditorInput;
    using System.Linq;

    internal static class PromptResultAnalyzer
    {
        /// <summary>
        /// Angle and Distance share the double handler, and Corner shares the point handler. Every
        /// named PromptType member has a case, so the default only catches values outside those
        /// members.
        /// </summary>
        internal static string Evaluate(PromptInfo prompt)
        {
            switch (prompt.PromptType)
            {
                case PromptType.Double:
                case PromptType.Angle:
                case PromptType.Distance:
                    return EvalPromptDoubleResult(prompt);

                case PromptType.Entity:
                case PromptType.NestedEntity:
                    return EvalPromptEntityResult(prompt);

                case PromptType.Integer:
                    return EvalPromptIntegerResult(prompt);

                case PromptType.Point:
                case PromptType.Corner:
                    return EvalPromptPointResult(prompt);

                case PromptType.KeyWord:
                case PromptType.String:
                    return EvalPromptResult(prompt);

                case PromptType.Selection:
                    return EvalPromptSelectionResult(prompt);

                default:
                    return ErrorCode(prompt);
            }
        }

        /// <summary>
        /// Handles KeyWord and String prompts, the only kinds whose typed text can be echoed as a
        /// keyword after an OK status as well as a Keyword status.
        /// </summary>
        private static string EvalPromptResult(PromptInfo prompt)
        {
            switch (prompt.Result.Status)
            {
                case PromptStatus.Keyword:
                case PromptStatus.OK:
                    // An OK or Keyword status with empty text counts as a bare Enter, so an empty
                    // string is never looked up in KWs.
                    if (prompt.Result.StringResult != "")
                    {
                        // Text listed in KWs is echoed as a keyword; any other text, such as a
                        // free string, is replaced by TypeCode or UserInput, depending on
                        // DataType.
                        return prompt.KWs.Contains(prompt.Result.StringResult) ? KeyWord(prompt) : (Output.Default.DataType ? prompt.TypeCode : Output.Default.UserInput);
                    }
                    return Output.Default.Enter;

                case PromptStatus.None:
                    return Output.Default.Enter;

                case PromptStatus.Cancel:
                    return Output.Default.Cancel;
            }

            // Statuses without a case, such as Error, fall through the switch to the error token.
            return ErrorCode(prompt);
        }

        private static string EvalPromptDoubleResult(PromptInfo prompt)
        {
            switch (prompt.Result.Status)
            {
                case PromptStatus.Keyword:
                    // A Keyword status whose text is not in KWs is reported like an OK value, not
                    // as a keyword.
                    if (prompt.KWs.Contains(prompt.Result.StringResult))
                        return Output.Default.KwPrefix + prompt.Result.StringResult + Output.Default.KwSurfix;
                    return Output.Default.DataType ? prompt.TypeCode : Output.Default.UserInput;

                case PromptStatus.OK:
                    // The entered value itself is never emitted, only TypeCode or the UserInput
                    // setting.
                    return Output.Default.DataType ? prompt.TypeCode : Output.Default.UserInput;

                case PromptStatus.None:
                    return Output.Default.Enter;

                case PromptStatus.Cancel:
                    return Output.Default.Cancel;

                case PromptStatus.Error:
                    return ErrorCode(prompt);
            }

            return ErrorCode(prompt);
        }

        /// <summary>
        /// Uses the same status rules as the double and integer handlers, so changing one of them
        /// alone makes these prompt kinds report differently.
        /// </summary>
        private static string EvalPromptPointResult(PromptInfo prompt)
        {
            switch (prompt.Result.Status)
            {
                case PromptStatus.Keyword:
                    if (prompt.KWs.Contains(prompt.Result.StringResult))
                        return Output.Default.KwPrefix + prompt.Result.StringResult + Output.Default.KwSurfix;
                    return Output.Default.DataType ? prompt.TypeCode : Output.Default.UserInput;

                case PromptStatus.OK:
                    return Output.Default.DataType ? prompt.TypeCode : Output.Default.UserInput;

                case PromptStatus.None:
                    return Output.Default.Enter;

                case PromptStatus.Cancel:
                    return Output.Default.Cancel;

                case PromptStatus.Error:
                    return ErrorCode(prompt);
            }

            return ErrorCode(prompt);
        }

        private static string EvalPromptEntityResult(PromptInfo prompt)
        {
            switch (prompt.Result.Status)
            {
                case PromptStatus.Keyword:
                    if (prompt.KWs.Contains(prompt.Result.StringResult))
                        return Output.Default.KwPrefix + prompt.Result.StringResult + Output.Default.KwSurfix;
                    return Output.Default.DataType ? prompt.TypeCode : Output.Default.UserInput;

                case PromptStatus.OK:
                    return Output.Default.DataType ? prompt.TypeCode : Output.Default.UserInput;

                case PromptStatus.None:
                    return Output.Default.Enter;

                case PromptStatus.Cancel:
                    // Cancel is reported as Enter when the entity or nested-entity options have
                    // AllowNone false. With AllowNone true, or with any other options type, it
                    // stays Cancel.
                    if (prompt.Options is PromptEntityOptions)
                    {
                        if (!((PromptEntityOptions)prompt.Options).AllowNone)
                            return Output.Default.Enter;
                    }
                    else if (prompt.Options is PromptNestedEntityOptions && !((PromptNestedEntityOptions)prompt.Options).AllowNone)
                        return Output.Default.Enter;

                    return Output.Default.Cancel;

                case PromptStatus.Error:
                    return ErrorCode(prompt);
            }

            return ErrorCode(prompt);
        }

        /// <summary>
        /// Mirrors the double handler: a keyword is echoed only when KWs contains it.
        /// </summary>
        private static string EvalPromptIntegerResult(PromptInfo prompt)
        {
            switch (prompt.Result.Status)
            {
                case PromptStatus.Keyword:
                    if (prompt.KWs.Contains(prompt.Result.StringResult))
                        return Output.Default.KwPrefix + prompt.Result.StringResult + Output.Default.KwSurfix;
                    return Output.Default.DataType ? prompt.TypeCode : Output.Default.UserInput;

                case PromptStatus.OK:
                    return Output.Default.DataType ? prompt.TypeCode : Output.Default.UserInput;

                case PromptStatus.None:
                    return Output.Default.Enter;

                case PromptStatus.Cancel:
                    return Output.Default.Cancel;

                case PromptStatus.Error:
                    return ErrorCode(prompt);
            }

            return ErrorCode(prompt);
        }

        private static string EvalPromptSelectionResult(PromptInfo prompt)
        {
            // Selections never echo input: OK, None and even Error all report Enter, only Cancel
            // differs, and other statuses get the error token.
            switch (prompt.Result.Status)
            {
                case PromptStatus.OK:
                case PromptStatus.None:
                case PromptStatus.Error:
                    return Output.Default.Enter;

                case PromptStatus.Cancel:
                    return Output.Default.Cancel;
            }

            return ErrorCode(prompt);
        }

        private static string ErrorCode(PromptInfo prompt)
        {
            // Example: a status whose integer value is n on a prompt with type code t yields
            // ?En@t!. It ignores the output settings, so it stays the same whatever Output.Default
            // holds.
            return $"?E{((int)prompt.Result.Status)}@{prompt.TypeCode}!";
        }

        /// <summary>
        /// Joins the same prefix, text and suffix as the inline keyword branches in the other
        /// handlers; only EvalPromptResult calls it.
        /// </summary>
        private static string KeyWord(PromptInfo prompt)
        {
            return Output.Default.KwPrefix + prompt.Result.StringResult + Output.Default.KwSurfix;
        }
    }
}
