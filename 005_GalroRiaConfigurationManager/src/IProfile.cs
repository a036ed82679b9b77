using System.Collections.Generic;

namespace GalroRia.ConfigurationManager
{
    /// <summary>
    /// Contract for one settings file held in the Configuration registry, keyed there by its path.
    /// </summary>
    public interface IProfile
    {
        /// <summary>
        /// config file path
        /// </summary>
        string Name 
        {
            get; set;
        }

        /// <summary>
        /// Named for INI files, yet every implementation must expose it, including any XML profile.
        /// </summary>
        bool IsValidIniFile
        {
            get; set;
        }

        /// <summary>
        /// Save all the config of  section
        /// </summary>
        Dictionary<string, Section> Sections
        {
            get;
        }
        #region file
        /// <summary>
        /// Read the config file
        /// </summary>
        bool Read();
        /// <summary>
        /// write the config file
        /// </summary>
        bool Write();
        /// <summary>
        /// Refresh the config file
        /// </summary>
        bool Refresh();
        #endregion

        #region Setion
        /// <summary>
        /// Add a section
        /// </summary>
        bool AddSection(string Section);

        /// <summary>
        /// Remove a section
        /// </summary>
        bool RemoveSection(string Section);

        /// <summary>
        /// Rename a section
        /// </summary>
        void RenameSection(string OldSection, string NewSection);

        /// <summary>
        /// Get the section information of the specified section.
        /// </summary>
        Section GetSection(string Section);

        /// <summary>
        /// Remove the key-vlue item
        /// </summary>
        bool RemoveEntry(string Section, string Key);
        #endregion

        #region GetValue

        /// <summary>
        /// 取出特定节，特定行的值
        /// </summary>
        string GetValue(string Section, string Key, string Default);

        /// <summary>
        /// 取出特定节，特定行的数值
        /// </summary>
        int GetValue(string Section, string Key, int Default);

        /// <summary>
        /// 取出特定节，特定行的数值
        /// </summary>
        long GetValue(string Section, string Key, long Default);

        /// <summary>
        /// 取出特定节，特定行的数值
        /// </summary>
        byte GetValue(string Section, string Key, byte Default);

        /// <summary>
        /// 取出特定节，特定行的数值
        /// </summary>
        decimal GetValue(string Section, string Key, decimal Default);

        /// <summary>
        /// 取出特定节，特定行的数值
        /// </summary>
        double GetValue(string Section, string Key, double Default);
        #endregion

        #region SetValue
        /// <summary>
        /// 设置key 的值
        /// </summary>
        /// <param name="Value">key的值</param>
        void SetValue(string Section, string Key, string Value);

        /// <summary>
        /// 设置key 的值
        /// </summary>
        /// <param name="Value">key的值</param>
        void SetValue(string Section, string Key, int Value);

        /// <summary>
        /// 设置key 的值
        /// </summary>
        /// <param name="Value">key的值</param>
        void SetValue(string Section, string Key, long Value);

        /// <summary>
        /// 设置key 的值
        /// </summary>
        /// <param name="Value">key的值</param>
        void SetValue(string Section, string Key, byte Value);

        /// <summary>
        /// 设置key 的值
        /// </summary>
        /// <param name="Value">key的值</param>
        void SetValue(string Section, string Key, decimal Value);

        /// <summary>
        /// 设置key 的值
        /// </summary>
        /// <param name="Value">key的值</param>
        void SetValue(string Section, string Key, double Value);
        #endregion
    }
}
