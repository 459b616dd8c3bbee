/*
 * Runs small family code scripts through FamilyCodeFile. One test checks that a badly written
 * number is reported together with its script line. The other checks that, once the one command is
 * answered with data, NexCommand returns nothing more and the data is available.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace TedsParser.Tests
{
    public class FamilyCodeScriptTests
    {
        private static FamilyCodeFile Load(string readLine)
        {
            var script = "FAMILYCODE 0x2D\nDEVICE \"D\"\nPAGES 1\nPAGESIZE 8\nCLEARBYTES\nSTARTCMD\nSKIP\n" + readLine +
                "\nENDCMD\nBASICTEDS\nADDTOBYTES\nENDFAMILYCODE\n";
            return new FamilyCodeFile(0x2D, new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(script))));
        }

        [Fact]
        public void AMistypedNumberIsAnErrorOfItsLine()
        {
            var ex = Assert.Throws<Exception>(() => Load("READ 8O"));
            Assert.Contains("at line 8: The argument 8O is not a decimal or 0x hex number.", ex.Message);
        }

        [Fact]
        public void NoCommandIsLeftAtTheEndOfTheScript()
        {
            var fc = Load("READ 8");
            // SKIP and READ 8 together make up one command, and its last byte is the count of 8
            // bytes to read.
            Assert.Equal(new byte[] { 0x53, 0x52, 8 }, fc.NexCommand());
            fc.LoadData(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });

            // An empty command array marks the end of the script, and from then on IsComplete is
            // true.
            Assert.Empty(fc.NexCommand());
            Assert.True(fc.IsComplete);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, fc.GetBytes);
        }
    }
}
