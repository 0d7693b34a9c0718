/*
 * Runs the whole program on the shared UI thread against this test's bus folder, then checks the
 * window texts the simulated user recorded. The tests cover the order of the start screens, ending
 * on a bus that can't be opened, and the assembly resolver serving only the framework.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI.Tests
{
    public class ProgramTests : CBusTests
    {
        [Fact]
        public void Start_ShowsVersionAndBundleThenAsksAgainWhenNoDeviceIsFound()
        {
            // A device with other ids is not compatible with the bundle.
            File.WriteAllBytes(Path.Combine(m_Bus, "0483_DF11_X"), new byte[16]);
            // Timed from before the run. The check below expects the whole run, with its start
            // screens, to take at least five seconds.
            Stopwatch l_Time = Stopwatch.StartNew();

            var l_Seen = RunProgram().Seen;

            string l_Version = typeof(CMainForm).Assembly.GetName().Version.ToString();
            // Each entry is a window's title, a colon, then its label texts. The splash screen
            // sets no title, so its entries begin with ": ".
            int l_Start = l_Seen.IndexOf(": Velrora ThermoMixer Autoupdate " + l_Version);
            int l_Waiting = l_Seen.IndexOf(": ThermoMixer family - 2.1.0 Waiting for ThermoMixer devices...");
            int l_NoDevice = l_Seen.IndexOf("Please confirm.: No device found. Try again?");
            // IndexOf gives -1 for a missing entry, so this needs all three seen in this order. On
            // failure it prints everything seen.
            Assert.True(0 <= l_Start && l_Start < l_Waiting && l_Waiting < l_NoDevice, string.Join("\n", l_Seen));
            Assert.True(l_Time.Elapsed >= TimeSpan.FromSeconds(5));
        }

        [Fact]
        public void AssemblyResolve_LoadsTheEmbeddedFrameworkOnly()
        {
            CUiThread.Run(() =>
            {
                string l_Framework = typeof(CDeviceManager).Assembly.FullName;
                // Calls the handler with a null sender and the framework's full name.
                Assembly l_Loaded = (Assembly)CUiThread.CallProgram("CurrentDomain_AssemblyResolve", null, new ResolveEventArgs(l_Framework));
                Assert.Equal(l_Framework, l_Loaded.FullName);
                // Loaded from the resource's bytes, not from the file beside the exe.
                Assert.Equal("", l_Loaded.Location);
                // A name that isn't embedded yields null.
                Assert.Null(CUiThread.CallProgram("CurrentDomain_AssemblyResolve", null, new ResolveEventArgs("Missing.Library, Version=1.0.0.0")));
            });
        }

        [Fact]
        public void Run_ShowsTheErrorBoxAndEndsWhenTheBusCannotBeOpened()
        {
            string l_Missing = Path.Combine(m_Bus, "missing");
            // Points the bus at a folder that doesn't exist, so opening it throws, and the message
            // holds this path.
            Environment.SetEnvironmentVariable("UDFU_USB_DEVICES", l_Missing);

            var l_Seen = RunProgram().Seen;

            // Single also proves the error box appeared exactly once.
            string l_Error = l_Seen.Single(s => s.StartsWith("Unknown error - please restart device and software.: "));
            Assert.Contains(l_Missing, l_Error);
            // No retry question: the program ends after the error.
            Assert.DoesNotContain(l_Seen, s => s.StartsWith("Please confirm."));
        }
    }
}
