/*
 * Resolves the project that unit-aware converters format against, taken from their binding
 * parameter.
 */
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.UI.Converters
{
    public static class ConvertersHelper
    {
        public static IProject GetProject(object parameters)
        {
            if (parameters is IProject project) return project;
            if (parameters is IProjectGetter getter) return getter.CurrentProject;
            // Any other parameter, including null, yields null, and every caller in these
            // converters then returns its input unchanged.
            return null;
        }
    }
}
