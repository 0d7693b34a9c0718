/*
 * Checks the built-in bundle and whole update runs. It calls CMainForm's private LoadUdfuFile by
 * reflection and swaps the resource manager to serve a bundle cut short. It also runs the program
 * against device files on the bus, checking what gets written, what the windows show and what the
 * log holds.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI.Tests
{
    public class UpdateTests : CBusTests
    {
        private static int LoadUdfuFile(out CUDFUFileImageConfig p_ImageConfig)
        {
            // The array's single slot receives the out parameter once Invoke returns. The return
            // is 0 on success and 1 for the cut-short bundle.
            object[] l_Args = { null };
            int l_Result = (int)typeof(CMainForm).GetMethod("LoadUdfuFile", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, l_Args);
            p_ImageConfig = (CUDFUFileImageConfig)l_Args[0];
            return l_Result;
        }

        /// <summary>
        /// Serves the built-in resources with the bundle's last byte cut off.
        /// </summary>
        private class CCutShortResources : ResourceManager
        {
            public CCutShortResources() : base("VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI.Properties.Resources", typeof(CMainForm).Assembly)
            {
            }

            public override object GetObject(string p_Name, CultureInfo p_Culture)
            {
                // Drops the final byte, so a bundle of n bytes is served as n - 1 and reading
                // reaches the end early.
                byte[] l_Bundle = (byte[])base.GetObject(p_Name, p_Culture);
                return l_Bundle.Take(l_Bundle.Length - 1).ToArray();
            }
        }

        [Fact]
        public void LoadUdfuFile_ReadsTheBuiltInBundle()
        {
            CUDFUFileImageConfig l_ImageConfig;
            Assert.Equal(0, LoadUdfuFile(out l_ImageConfig));
            Assert.Equal("ThermoMixer family", typeof(CMainForm).GetMethod("GetProductFamily", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { l_ImageConfig }));
            Assert.Equal(3, l_ImageConfig.Images.Count);
        }

        [Fact]
        public void LoadUdfuFile_Gives1ForACutShortBundleAndTheProgramEnds()
        {
            // resourceMan caches the Resources class's manager, so setting it routes its reads
            // through the override.
            FieldInfo l_ResourceMan = typeof(CMainForm).Assembly.GetType("VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI.Properties.Resources").GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
            l_ResourceMan.SetValue(null, new CCutShortResources());
            try
            {
                CUDFUFileImageConfig l_ImageConfig;
                Assert.Equal(1, LoadUdfuFile(out l_ImageConfig));
                // Returns only once the program has ended.
                RunProgram();
            }
            finally
            {
                // Cleared in finally so later tests build the normal manager again, even after a
                // failed assert.
                l_ResourceMan.SetValue(null, null);
            }
        }

        [Fact]
        public void Update_WritesTheBundleAndEndsOnFinished()
        {
            // The file name gives vendor 0483 and product 5750 in hex and serial SN0001. The
            // update run below needs these ids to match the bundle.
            string l_Device = Path.Combine(m_Bus, "0483_5750_SN0001");
            // Longer than the bundle, so a write that does not replace the old content shows.
            File.WriteAllBytes(l_Device, new byte[100 * 1024]);

            var l_Seen = RunProgram().Seen;

            CUDFUFileImageConfig l_ImageConfig;
            LoadUdfuFile(out l_ImageConfig);
            // The device must hold exactly all images end to end. Truncating first removes the
            // rest of the old 100 KB.
            Assert.Equal(l_ImageConfig.Images.SelectMany(i => i).ToArray(), File.ReadAllBytes(l_Device));
            Assert.Contains("Softwareupdate finished: Device: SN0001 Step (2/2): Finished", l_Seen);
            Assert.Contains("Please confirm.: Should other devices be updated? If so, please unplug already updated devices and plugin the others.", l_Seen);
        }

        [Fact]
        public void Update_OfAnUnpluggedDeviceEndsOnFailedWithTheReasonInItsLog()
        {
            string l_Device = Path.Combine(m_Bus, "0483_5750_SN0002");
            File.WriteAllBytes(l_Device, new byte[0]);

            // The user deletes the file when the update dialog first shows. The flasher reopens
            // the path for each block, so its next open throws.
            CUser l_User = RunProgram(u => { u.ViewLog = true; u.UnplugWhenUpdating = l_Device; });

            // The failing step depends on timing, so only the start and end of the text are fixed.
            Assert.Contains(l_User.Seen, s => s.StartsWith("Softwareupdate finished: Device: SN0002 Step (") && s.EndsWith("): Failed"));
            // The log view joins lines with CRLF. More than one line means entries were logged
            // before the failure.
            string[] l_Lines = l_User.Log.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.True(l_Lines.Length > 1, l_User.Log);
            // The failure line carries the exception's message, which names the missing file's
            // path.
            Assert.Contains(l_Lines, l => l.Contains("failed") && l.Contains(l_Device));
        }
    }
}
