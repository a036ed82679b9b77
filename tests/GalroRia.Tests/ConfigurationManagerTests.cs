/*
 * Tests the INI profile reader and the profile registry. Each test writes INI text to its own
 * temporary file through Load, reads it back with IniFile.Read, and checks typed lookups,
 * defaults, writing, section renaming and the validity flag. Load asserts that Read succeeded, so
 * text that Read rejects fails inside Load.
 */
using System;
using System.IO;
using GalroRia.ConfigurationManager;
using Xunit;

namespace GalroRia.Tests
{
    public class ConfigurationManagerTests
    {
        static IniFile Load(string text)
        {
            // GetTempFileName gives every call a fresh file, so tests never share one.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            IniFile ini = new IniFile { Name = path };
            Assert.True(ini.Read());
            return ini;
        }

        /// <summary>
        /// This text differs from the invalid one in ValidityNeedsEveryRequiredSection by
        /// INI_BOM_DESCRIPTOR and the Lower section. It also has a space before '=' in WIDTH to
        /// test key trimming.
        /// </summary>
        const string Valid = "[LANGUAGE]\nWCF=en-US\n[LAYOUT]\nWIDTH =800\nHEIGHT=600\n[RESOURCE]\n[HELP]\n[INI_BOM_DESCRIPTOR]\n[Lower]\nKEY=kept\n";

        [Fact]
        public void ReadsTypedValuesAndDefaults()
        {
            IniFile ini = Load(Valid);
            Assert.True(ini.IsValidIniFile);
            // Section and key lookups ignore case, so lower-case names find LANGUAGE/WCF.
            Assert.Equal("en-US", ini.GetValue("language", "wcf", "x"));
            // The default's type picks the conversion: an int default parses the stored "600" as
            // 600.
            Assert.Equal(600, ini.GetValue("LAYOUT", "HEIGHT", 0));
            // For an absent key, the default 7 comes back.
            Assert.Equal(7, ini.GetValue("LAYOUT", "NONE", 7));
            // keys are trimmed, and headers not written in upper case keep their pairs
            Assert.Equal("800", ini.GetValue("LAYOUT", "WIDTH", "d"));
            Assert.Equal("kept", ini.GetValue("LOWER", "KEY", "d"));
            // A stored value that does not parse as the default's type throws instead of falling
            // back to the default.
            Assert.Throws<FormatException>(() => ini.GetValue("LANGUAGE", "WCF", 0));
        }

        [Fact]
        public void WrittenValueReadsBackAndNoSectionIsCreated()
        {
            IniFile ini = Load(Valid);
            ini.SetValue("Layout", "height", 1024);
            ini.SetValue("NOSECTION", "KEY", "v");
            Assert.True(ini.Write());
            // A fresh IniFile on the same path shows the value reached the file, not only the
            // in-memory copy.
            IniFile again = new IniFile { Name = ini.Name };
            Assert.True(again.Read());
            Assert.Equal(1024, again.GetValue("LAYOUT", "HEIGHT", 0));
            // SetValue on a section that does not exist added nothing to the written file.
            Assert.Null(again.GetSection("NOSECTION"));
            // a renamed section is found and written under its new name
            again.RenameSection("LOWER", "Renamed");
            Assert.Equal("kept", again.GetValue("RENAMED", "KEY", "d"));
            again.Write();
            Assert.Contains("[RENAMED]", File.ReadAllText(again.Name));
        }

        [Fact]
        public void ValidityNeedsEveryRequiredSection()
        {
            Assert.False(Load("[LANGUAGE]\n[LAYOUT]\n[RESOURCE]\n[HELP]\n").IsValidIniFile);
            // A path that does not exist makes Read return false instead of throwing.
            Assert.False(new IniFile { Name = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini") }.Read());
            // A key repeated within one section throws ArgumentException out of Read.
            Assert.Throws<ArgumentException>(() => Load("[LAYOUT]\nA=1\nA=2\n"));
        }

        [Fact]
        public void ProfilesRegisterOnlyIniType()
        {
            string key = Guid.NewGuid().ToString();
            // An XML profile reports success but adds no entry, because only INI profiles are put
            // into Profiles.
            Assert.True(Configuration.Default.SetProfileInfo(ConfigType.XML_PROFILE, key));
            Assert.False(Configuration.Default.Profiles.ContainsKey(key));
            // The leading space is trimmed from the key, since the lookup below uses the bare key.
            Configuration.Default.SetProfileInfo(ConfigType.INI_PROFILE, " " + key);
            Assert.IsType<IniFile>(Configuration.Default.Profiles[key]);
        }
    }
}
