/*
 * Holds a command key and an arbitrary tag object, marked serializable.
 */
using System;

namespace Brimeto.Sdk.UI
{
    [Serializable]
    public class CommandDragInfo
    {
        public string CommandKey;
        public object Tag;
    }
}
