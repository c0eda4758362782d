// The obfuscator's stream decoder that the constant table reads its values through (named 'l' by the protected
// build). The hidden values stay hidden: az decodes nothing and gives back the stream it is handed.
using System.IO;

internal static class l
{
    internal static Stream az(Stream stream) => stream;
}
