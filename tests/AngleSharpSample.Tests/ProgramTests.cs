/*
 * Runs the sample program's entry point in-process with console output captured, then checks the
 * printed text. The output is split on the execute-event marker: the text before it must show the
 * first author in markup and in each query result, and the text after it the other author.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace AngleSharpSample.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainPrintsEachJobThenWaitsForAKey()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            // Main is reached through reflection, so its exceptions arrive wrapped in
            // TargetInvocationException.
            var main = Assembly.Load("AngleSharpSample").EntryPoint;

            // With input redirected, Console.ReadKey() throws once everything has been printed.
            var error = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new string[0] }));
            Assert.IsType<InvalidOperationException>(error.InnerException);

            // parts[0] is the text before the first marker and parts[1] the text up to any next
            // one.
            var parts = output.ToString().Split("After execute event");
            // Each line ends with Environment.NewLine, so the match holds on any platform.
            var descriptions = "I am Jane Doe, I am C# .NET Senior Developer." + Environment.NewLine
                + "I do the work I do because I love it. Keep simple, everything possible." + Environment.NewLine
                + "This is my blog, stories from the life and trials of a web developer." + Environment.NewLine;
            Assert.Contains("<li id=\"author\">Jane Doe</li>", parts[0]);
            Assert.Contains("LINQ:" + Environment.NewLine + descriptions, parts[0]);
            Assert.Contains("CSS:" + Environment.NewLine + descriptions, parts[0]);
            Assert.Contains("Author by ID:" + Environment.NewLine + "Jane Doe", parts[0]);
            Assert.Contains("Author by ID:" + Environment.NewLine + "Another Author", parts[1]);
            Assert.Contains("<li id=\"author\">Another Author</li>", parts[1]);
        }
    }
}
