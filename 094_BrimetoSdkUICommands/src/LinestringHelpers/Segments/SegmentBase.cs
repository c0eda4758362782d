/*
 * Base for segment kinds: each names its element interface and, by default, needs no input.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Vce.Alignment.Linestring;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments
{
    public abstract class SegmentBase
    {
        public virtual bool NeedInput => false;

        public abstract Type SegmentType { get; }

        public virtual async Task<(bool isComplete, Action<IElement> setValue)> GetSetValueMethod(ICommandLineCommandPlatform platform, InputHelper inputHelper)
        {
            // The default result is not complete and has no setter, so the caller has nothing to
            // apply.
            return (await Task.Run(() => false), null);
        }
    }
}
