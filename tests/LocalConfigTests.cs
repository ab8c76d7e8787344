/*
 * Checks that the local settings in PSTConstant.LOCAL_CFG_FILE survive a save and a fresh load,
 * except the main window show mode. It also checks that a file with another version, or with an
 * unexpected type in a field, is deleted and replaced by defaults. Each test builds lanveVexConfig
 * from an empty string and null, and the assertions expect that constructor to read this file.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using WelteRel;
using Xunit;

namespace Tests
{
    /// <summary>The local display settings file (hst.cfg in the working folder).</summary>
    public class LocalConfigTests
    {
        /// <summary>
        /// Serializes a CHstLocalConfig straight into the settings file with BinaryFormatter,
        /// bypassing saveCfg, so a test can plant any version or field content; FileMode.Create
        /// overwrites a file left by an earlier test.
        /// </summary>
        private static void WriteRaw(lanveVexCConfig.CHstLocalConfig cfg)
        {
            using (FileStream fs = new FileStream(PSTConstant.LOCAL_CFG_FILE, FileMode.Create))
                new BinaryFormatter().Serialize(fs, cfg);
        }

        [Fact]
        public void SettingsAreSavedAndReadBackButViewModesStartFresh()
        {
            lanveVexCConfig cfg = new lanveVexCConfig("", null);
            cfg.OutputWigetProperties.waveScale = 55;
            cfg.HstLockedParam.prjName.Item = "大桥";
            cfg.MainWndProperties.MainWndShowMode = 1;
            cfg.saveCfg();

            lanveVexCConfig again = new lanveVexCConfig("", null);
            Assert.Equal(55, again.OutputWigetProperties.waveScale);
            Assert.Equal("大桥", again.HstLockedParam.prjName.Item);
            // MainWndShowMode was saved as 1 but must read back as 0, so the show mode starts
            // fresh on every load while the other values persist.
            Assert.Equal(0, again.MainWndProperties.MainWndShowMode);
        }

        [Fact]
        public void FileOfAnotherVersionOrWithARefusedTypeIsDeletedAndDefaultsUsed()
        {
            lanveVexCConfig.CHstLocalConfig old = new lanveVexCConfig.CHstLocalConfig();
            old.version = "0.9";
            old.OutputWigetProperties.waveScale = 55;
            WriteRaw(old);
            // 100 is the waveScale default expected once the 0.9 file is refused, and the refused
            // file must no longer exist.
            Assert.Equal(100, new lanveVexCConfig("", null).OutputWigetProperties.waveScale);
            Assert.False(File.Exists(PSTConstant.LOCAL_CFG_FILE));

            lanveVexCConfig.CHstLocalConfig bad = new lanveVexCConfig.CHstLocalConfig();
            bad.OutputWigetProperties.waveScale = 55;
            // A Version object is stored where the other tests store a string; loading must reject
            // the file exactly as it rejects the wrong version.
            bad.HstLockedParam.company.Item = new Version(1, 2);
            WriteRaw(bad);
            Assert.Equal(100, new lanveVexCConfig("", null).OutputWigetProperties.waveScale);
            Assert.False(File.Exists(PSTConstant.LOCAL_CFG_FILE));
        }
    }
}
