/*
 * Exercises the static CommandLine parser, whose options, startup project and error text are
 * replaced by each Parse call. Options begin with a dash, read in any case, and may carry a value
 * after "=" or ":". The first bare argument becomes the startup project. Each test parses its own
 * arguments and reads the results back through the same static members.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Services;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    /// <summary>
    /// Tests in one collection never run in parallel, which matters because they all write the same
    /// static state.
    /// </summary>
    [Collection("CommandLine")]
    public class CommandLineTests
    {
        [Fact]
        public void TheApiClientsStartLineReadsWithoutErrors()
        {
            // What the API2 client passes when it starts the program, with a project of the caller's command line.
            CommandLine.Parse("-NOSTART -NO_FIRMWARE_UPDATE C:\\Projects\\a.approj".Split(' '));

            // A null ErrorMessages, not an empty string, means every argument was read.
            Assert.Null(CommandLine.ErrorMessages);
            Assert.True(CommandLine.ParameterExists(CommandLineOption.NOSTART));
            Assert.True(CommandLine.ParameterExists(CommandLineOption.NO_FIRMWARE_UPDATE));
            Assert.False(CommandLine.ParameterExists(CommandLineOption.RUN));
            Assert.Equal("C:\\Projects\\a.approj", CommandLine.StartupProject);
        }

        [Fact]
        public void OptionsReadInAnyCaseWithTheirValues()
        {
            CommandLine.Parse(new[] { "-windowsize=1280x720", "-StartAddin", "-silent:yes" });

            Assert.True(CommandLine.GetCommandLineOptionArg(CommandLineOption.WindowSize, out string size));
            Assert.Equal("1280x720", size);
            Assert.True(CommandLine.GetCommandLineOptionArg(CommandLineOption.StartAddin, out string addin));
            // An option without a value still counts as present and yields an empty value.
            Assert.Equal("", addin);
            Assert.True(CommandLine.GetCommandLineOptionArg(CommandLineOption.Silent, out string silent));
            Assert.Equal("yes", silent);
            Assert.False(CommandLine.GetCommandLineOptionArg(CommandLineOption.RUN, out _));
            // The project set by an earlier Parse is gone, and with no bare argument
            // StartupProject is empty, not null.
            Assert.Equal("", CommandLine.StartupProject);
        }

        [Fact]
        public void WhatCannotBeReadIsGatheredInTheErrorMessage()
        {
            CommandLine.Parse(new[] { "-NOSTRAT", "a.approj", "b.approj", "-FORCE_DEMO=TelviRix999", "-5" });

            // There is one line per argument that fails: the misspelled option, the second
            // project, the lone "-5", and last the unknown FORCE_DEMO model. The model is reported
            // after "-5" even though it comes before it.
            string[] lines = CommandLine.ErrorMessages.Split('\n');
            Assert.Equal(4, lines.Length);
            Assert.Contains("-NOSTRAT", lines[0]);
            Assert.Contains("b.approj", lines[1]);
            Assert.Contains("-5", lines[2]);
            Assert.Contains("TelviRix999", lines[3]);
            // The first bare argument stays the startup project; later ones are errors.
            Assert.Equal("a.approj", CommandLine.StartupProject);
        }

        [Fact]
        public void DemoModeRunsAsTheModelAndVersionThatForceDemoNames()
        {
            // The model name reads in any case, and the part after the comma is the version.
            CommandLine.Parse(new[] { "-FORCE_DEMO=telvirix555,2" });

            Assert.Null(CommandLine.ErrorMessages);
            Assert.Equal(HwModel.TelviRix555, CommandLine.GetDemoModeHw(out int version));
            Assert.Equal(2, version);

            CommandLine.Parse(new[] { "-FORCE_DEMO=TelviRix515" });
            Assert.Equal(HwModel.TelviRix515, CommandLine.GetDemoModeHw(out version));
            // Without a version part, the version comes back as 0.
            Assert.Equal(0, version);
        }
    }
}
