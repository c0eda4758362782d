using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Ijcad.Tests
{
    public class ScriptGeneratorTests
    {
        // The part is loaded by name: its command class holds a WPF window, which Mono cannot load.
        private static Assembly Part => Assembly.Load("ScriptGeneratorWPF");

        [Fact]
        public void CommandStopsAtItsWpfWindowUnderMono()
        {
            Drawing.New();
            System.Exception error;
            try { error = Drawing.Run(Part, "SCRIPTGENERATOR"); }
            catch (ArgumentException e) { error = e; }

            // Either the class or its window cannot load; the message names what is missing.
            Assert.NotNull(error);
            Assert.True(error is TypeLoadException || error is FileNotFoundException || error is ArgumentException, error.ToString());
            Assert.Contains("ScriptGenerator", error.ToString());
        }

        [Fact]
        public void SyntaxDefinitionIsEmbeddedUnderTheNameTheWindowReads()
        {
            using (var s = Part.GetManifestResourceStream("ScriptGeneratorWPF.Syntax.Script.xshd"))
                Assert.NotNull(s);
        }
    }
}
