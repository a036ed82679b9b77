/*
 * Loads a text file of bracketed section headers and key=value lines into an in-memory dictionary
 * of Section objects, lets callers read and change values there, and writes the whole dictionary
 * back out. Read fills Sections line by line through GetKeyValue and AddSection, then checks that
 * every name in SectionValidateCollection appeared and records the result in IsValidIniFile.
 * Section names and keys are upper-cased by Read, AddSection, GetValue and SetValue, so lookups
 * through those paths ignore case. Name must be set before Read, Write or Refresh; Refresh clears
 * Sections and reads again.
 */
namespace GalroRia.ConfigurationManager
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;

    public class IniFile : IDisposable, IProfile
    {
        /// <summary>
        /// Starts true, so the property reports a valid file until a Read has run its section
        /// check.
        /// </summary>
        private bool _IsValidIniFile = true;
        /// <summary>
        /// Names of sections that must all appear for Read to mark the file valid; they are
        /// compared exactly against the upper-cased keys Read creates, and each entry is cast to
        /// string during the check.
        /// </summary>
        private ArrayList _SectionValidateCollection = new ArrayList();
        private string _Name = string.Empty;
        /// <summary>
        /// Keyed by upper-cased section name; Write emits sections in this dictionary's enumeration
        /// order.
        /// </summary>
        private Dictionary<string, Section> _Sections = new Dictionary<string, Section>();


        /// <summary>
        /// The required names are upper-case so they can match the headers Read upper-cases.
        /// </summary>
        public IniFile()
        {
            SectionValidateCollection.Add("LANGUAGE");
            SectionValidateCollection.Add("LAYOUT");
            SectionValidateCollection.Add("RESOURCE");
            SectionValidateCollection.Add("HELP");
            SectionValidateCollection.Add("INI_BOM_DESCRIPTOR");
        }

        public bool IsValidIniFile
        {
            get
            {
                return _IsValidIniFile;
            }
            set
            {
                _IsValidIniFile = value;
            }
        }
        public ArrayList SectionValidateCollection
        {
            get
            {
                return _SectionValidateCollection;
            }
            set
            {
                _SectionValidateCollection = value;
            }
        }
        /// <summary>
        /// 获取INI文件名
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }
        public Dictionary<string, Section> Sections
        {
            get
            {
                return _Sections;
            }
        }
        /// <summary>
        /// 得到等号两边的键值对。
        /// </summary>
        /// <param name="sLine">每行的内容。</param>
        /// <param name="sKey">得到的键</param>
        /// <param name="sVal">得到的值</param>
        /// <returns>返回真，如果sLine中'='字符两边都有内容，否则返回false。</returns>
        private bool GetKeyValue(string sLine, ref string sKey, ref string sVal)
        {
            // Only the first '=' splits the line, so 'a=b=c' gives key 'a' and value 'b=c'. The
            // '=' may be neither first nor last: '=x' and 'x=' both return false and leave sKey
            // and sVal unchanged. The value is trimmed here but the key is not, so 'Port = 80'
            // yields 'Port ' and '80'; Read trims the key.
            int iPosHengGangFuHao = sLine.IndexOf('=');
            if (iPosHengGangFuHao > 0 && iPosHengGangFuHao < sLine.Length-1)
            {
                sKey = sLine.Substring(0, iPosHengGangFuHao);
                sVal = sLine.Substring(iPosHengGangFuHao + 1, sLine.Length - iPosHengGangFuHao - 1);
                sVal = sVal.Trim();
                return true;
            }

            return false;
        }
        /// <summary>
        /// 读取INI文件内容
        /// </summary>
        /// <returns></returns>
        public bool Read()
        {
            // A missing file returns false without touching Sections or IsValidIniFile.
            if (!File.Exists(Name))
                return false;

            StreamReader iniFile = new StreamReader(Name);
            string sLine;
            string currSectionName = "";

            try
            {
                while (iniFile.Peek() >= 0)
                {
                    sLine = iniFile.ReadLine();
                    sLine = sLine.Trim();
                    if (sLine == "")
                        continue;

                    string sKey, sVal;
                    sKey = sVal = "";
                    // The key=value test runs first, so a line holding '=' inside a known section
                    // is stored as an entry even if it starts with '['. Entries before the first
                    // header are dropped, since no section is keyed by the empty starting name
                    // unless one was added that way. A repeated key within a section makes Add
                    // throw, which is rethrown after the reader closes; Read does not clear
                    // Sections, so reading the same file twice without Refresh throws on the first
                    // key.
                    if (GetKeyValue(sLine, ref sKey, ref sVal) && Sections.ContainsKey(currSectionName))
                    {
                        Sections[currSectionName].KeyValueItem.Add(sKey.Trim().ToUpper(), sVal);
                    }
                    else if (sLine.IndexOf('[') == 0)
                    {
                        // Drops the first and last characters, assuming a closing ']': '[ Layout
                        // ]' becomes ' Layout ', then 'LAYOUT' below. AddSection ignores a
                        // repeated header, so entries under it merge into the existing section.
                        currSectionName = sLine.Substring(1, sLine.Length - 2);
                        //去掉每个小节中的空格。
                        currSectionName = currSectionName.Trim().ToUpper();
                        //添加到列表
                        AddSection(currSectionName);
                    }

                }
                // Read still returns true for a file lacking required sections; only
                // IsValidIniFile carries that result.
                if (ValidateIniFile())
                {
                    IsValidIniFile = true;
                }
                else
                {
                    IsValidIniFile = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                iniFile.Close();
            }

            return true;
        }


        /// <summary>
        /// Returns false at the first required name not present as a key; an empty
        /// SectionValidateCollection gives true.
        /// </summary>
        private bool ValidateIniFile()
        {
            string item;
            foreach (var x in SectionValidateCollection)
            {
                item = (string)x;
                if (!Sections.ContainsKey(item))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 向INI文件中写入内容
        /// </summary>
        /// <returns></returns>
        public bool Write()
        {
            // Clears attributes such as read-only so the writer can open the file;
            // File.SetAttributes throws if Name does not exist, so Write cannot create a new file.
            File.SetAttributes(Name, FileAttributes.Normal);

            // Opening a StreamWriter on a path overwrites the file, so lines Read skipped are not
            // written back.
            StreamWriter iniFile = new StreamWriter(Name);

            Section sect = null;
            try
            {
                foreach (KeyValuePair<string, Section> item in Sections)
                {
                    sect = item.Value;
                    // The header uses the Section's own Name, which RenameSection keeps in step
                    // with the dictionary key.
                    iniFile.WriteLine("[" + sect.Name + "]");

                    foreach (KeyValuePair<string, string> kv in sect.KeyValueItem)
                    {
                        // Keys come out in upper case as stored, and values without the spacing
                        // Read trimmed away.
                        iniFile.WriteLine(kv.Key + "=" + kv.Value);
                    }
                    iniFile.WriteLine("");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                iniFile.Flush();
                iniFile.Close();
            }

            return true;
        }
        /// <summary>
        /// 刷新INI文件
        /// </summary>
        /// <returns></returns>
        public bool Refresh()
        {
            // Clearing first keeps Read from re-adding keys that already exist, which would throw.
            Sections.Clear();

            return Read();
        }

        public bool AddSection(string Section)
        {
            // A duplicate name, after upper-casing, returns false and keeps the existing section
            // and its entries.
            Section = Section.ToUpper();
            if (Sections.ContainsKey(Section))
                return false;

            Sections.Add(Section, new Section(Section));

            return true;
        }
        public bool RemoveSection(string Section)
        {
            // RemoveSection, GetSection and RemoveEntry look up the name exactly as given, so
            // callers must pass the upper-case form used as the key.
            if (!Sections.ContainsKey(Section))
                return false;

            return Sections.Remove(Section);
        }

        public void RenameSection(string OldSection, string NewSection)
        {
            // Upper-cased like every section name, so GetValue and SetValue find it.
            NewSection = NewSection.ToUpper();
            // A missing old name or a taken new name leaves everything unchanged, and the caller
            // gets no result telling which happened.
            if (!Sections.ContainsKey(OldSection) || Sections.ContainsKey(NewSection))
                return;

            // The Section object is moved under the new key and takes the new name, which Write
            // puts in its header.
            Section sect = Sections[OldSection];
            Sections.Remove(OldSection);
            sect.Name = NewSection;
            Sections.Add(NewSection, sect);
        }

        /// <summary>
        /// 获取节
        /// </summary>
        /// <param name="Section">节的名称</param>
        /// <returns>返回一个节对象</returns>
        public Section GetSection(string Section)
        {
            Section sect = null;
            if (!Sections.TryGetValue(Section, out sect))
                return null;

            return sect;
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="Section">节的名称是[]中的内容</param>
        /// <param name="Key">键名称是=之前的内容</param>
        /// <returns></returns>
        public bool RemoveEntry(string Section, string Key)
        {
            string Value = string.Empty;
            Section sect = null;

            if (!Sections.TryGetValue(Section, out sect))
                return false;
            // Key is not upper-cased here, so it must match the stored upper-case key; an absent
            // section or key returns false.
            if (!sect.KeyValueItem.TryGetValue(Key, out Value))
                return false;

            sect.KeyValueItem.Remove(Key);


            return true;
        }
        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="Section">节名称</param>
        /// <param name="Key">键名称</param>
        /// <param name="Default">如果没有Key则返回的默认值</param>
        /// <returns></returns>
        public string GetValue(string Section, string Key, string Default)
        {
            // Lookups use the upper-cased names, which match the trimmed, upper-cased keys that
            // Read stores.
            Section = Section.ToUpper();
            Key = Key.ToUpper();
            string Value = string.Empty;
            Section sect = null;
            if (!Sections.TryGetValue(Section, out sect))
                return Default;

            if (!sect.KeyValueItem.TryGetValue(Key, out Value))
                return Default;

            return Value;
        }

        public int GetValue(string Section, string Key, int Default)
        {
            // The default is turned into text and parsed back, so a missing key with Default 5
            // goes '5' then 5; stored text that is not a valid number makes Convert throw instead
            // of falling back to the default.
            return Convert.ToInt32(GetValue(Section, Key, Default.ToString()));
        }

        public long GetValue(string Section, string Key, long Default)
        {
            return Convert.ToInt64(GetValue(Section, Key, Default.ToString()));
        }

        public byte GetValue(string Section, string Key, byte Default)
        {
            return Convert.ToByte(GetValue(Section, Key, Default.ToString()));
        }

        public decimal GetValue(string Section, string Key, decimal Default)
        {
            return Convert.ToDecimal(GetValue(Section, Key, Default.ToString()));
        }

        public double GetValue(string Section, string Key, double Default)
        {
            return Convert.ToDouble(GetValue(Section, Key, Default.ToString()));
        }

        public void SetValue(string Section, string Key, string Value)
        {
            //这里一定得大写，因为没有区分嘛
            Key = Key.ToUpper();
            Section = Section.ToUpper();

            string value = string.Empty;

            Section sect = null;
            // Values are only set in sections that already exist; an unknown section is ignored
            // silently, so AddSection must come first.
            if (!Sections.TryGetValue(Section, out sect))
                return;

            // Removing before Add replaces an existing value, because Dictionary.Add throws on an
            // existing key.
            if (sect.KeyValueItem.TryGetValue(Key, out value))
                sect.KeyValueItem.Remove(Key);

            // The value is stored untrimmed here, though after Write and Read it comes back
            // trimmed.
            sect.KeyValueItem.Add(Key, Value);
        }

        public void SetValue(string Section, string Key, int Value)
        {
            // Numbers are stored as their ToString text, which the matching GetValue overload
            // parses back through Convert.
            SetValue(Section, Key, Value.ToString());
        }

        public void SetValue(string Section, string Key, long Value)
        {
            SetValue(Section, Key, Value.ToString());
        }

        public void SetValue(string Section, string Key, byte Value)
        {
            SetValue(Section, Key, Value.ToString());
        }

        public void SetValue(string Section, string Key, decimal Value)
        {
            SetValue(Section, Key, Value.ToString());
        }

        public void SetValue(string Section, string Key, double Value)
        {
            SetValue(Section, Key, Value.ToString());
        }


        public void Dispose()
        {
            // Only the in-memory sections are dropped; Read and Write close their own streams.
            Sections.Clear();
        }
    }
}
