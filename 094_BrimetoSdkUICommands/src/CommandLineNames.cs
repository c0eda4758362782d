namespace Brimeto.Sdk.UI.Commands
{
    // The command-line commands' keys, image names and help topics (in the
    // form the fillet command gives its own: the key in capitals, which is also its help topic).

    /// <summary>The keys the command-line commands are looked up by.</summary>
    internal static class CommandLineCommandKeys
    {
        internal const string ChamferCommand = "CHAMFER";
    }

    /// <summary>The names of the command-line commands' images.</summary>
    internal static class CommandLineImageNames
    {
        internal const string ChamferCommand = "CommandLineChamfer";
    }

    /// <summary>The help topics of the command-line commands.</summary>
    internal static class HelpTopics
    {
        internal const string ChamferCommand = "CHAMFER";
    }

    /// <summary>The keyword values and shortcut keys of the transparent coordinate commands.</summary>
    internal static class TransparentCommandKeywords
    {
        internal const string CoordinateFromAzimuthDistance = "AzimuthDistance";
        internal const string Global_AD = "AD";
    }

    /// <summary>The angle constants the direction-and-distance data turns quadrant angles by.</summary>
    internal static class Angle
    {
        internal const double pi_over_2 = System.Math.PI / 2;
    }
}
