using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.UserInterface;
using Brimeto.Sdk.UserInterface.ViewModels;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.License;

#pragma warning disable CS1591
namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    public partial class CreateCodeBasedUiSample : IUiCommand
    {
#pragma warning restore CS1591
        /// <summary>
        /// Monitors the creation of the sequence with two properties:
        /// ProgressMessage - which would get updated with Getting Point: {i}
        /// PercentageCompleted - which is getting updated as i * 10
        /// </summary>
        public IObservable<(string, ushort)> SequenceCreationMonitor => Observable.Create<(string Message, ushort Percent)>(
            async (observer, cancellationToken) =>
            {
                foreach (var i in Enumerable.Range(0, 10))
                {
                    if (i == 6)
                    {
                        throw new Exception("Failed to create observable for percentage");
                    }

                    observer.OnNext(($"Getting Point: {i}", (ushort)(i * 10)));

                    await Task.Delay(250, cancellationToken); // Simulating some work
                }
            });
    }
}
#pragma warning restore CS1591
