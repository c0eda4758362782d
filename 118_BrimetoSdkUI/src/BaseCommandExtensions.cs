/*
 * Converts any base command to the legacy execute form: it is returned as is if it already
 * implements that form, and wrapped in an adapter if it is an execute command.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Sdk.Features.Commands;
using Brimeto.Vce.Features.Commands;
using Brimeto.Vce.ManagementServices.Core;

namespace Brimeto.Sdk.UI
{
    public static class BaseCommandExtensions
    {
        public static ILegacyExecuteCommand ToLegacyExecuteCommand(this IBaseCommand command)
        {
            if (command is ILegacyExecuteCommand leg) return leg;

            // A command that implements both interfaces was already returned above, so no adapter
            // is made for it.
            if (command is IExecuteCommand exec) return new ExecuteCommandAdapter(exec);


            // Any other command type throws NotSupportedException, formatted with the legacy
            // interface type.
            throw new NotSupportedException(string.Format(ManagementServerHelpers.MustNotModifyString("BaseCommandExtensions_5"), typeof(ILegacyExecuteCommand))); 
        }
    }
}
