/*
 * Runs the host with four bodies, two of which carry the plugin's private Target icon name, and
 * checks that only those two end up with texRedEchoesIcon after a single info line.
 */
using System;
using System.IO;
using System.Reflection;
using RedEchoesLogbookIcon;
using Xunit;

namespace Tests
{
    public class PluginTests
    {
        [Fact]
        public void ReplacesOnlyTheTargetedIcons()
        {
            string target = (string)typeof(Plugin).GetField("Target", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Assembly.Load("Host").EntryPoint.Invoke(null, new object[] { new[] { "A=" + target, "B=" + target, "C=texC", "D" } });
            Assert.True(output.ToString() == "[Info] Logbook icon updated.\nA: texRedEchoesIcon\nB: texRedEchoesIcon\nC: texC\nD: no icon\n");
        }
    }
}
