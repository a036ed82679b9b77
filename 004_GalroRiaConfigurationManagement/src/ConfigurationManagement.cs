/*
 * Declares the shared configuration shapes: a plain four-string value struct, a contract for
 * loading configuration data, and a property contract for an item with a type number, string-keyed
 * unit properties, a price and display text. Implementers decide where data comes from and how it
 * is stored.
 */
using System.Collections.Generic;

using System.Drawing;
using GalroRia.Common;
using GalroRia.ConfigurationManager;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// As a struct, copies are independent and every field starts as null until assigned.
    /// </summary>
    public struct AppConfiguration
    {
        public string TypeNo;      
        public string Extention;
        public string AppName;
        public string Section;
    }

    /// <summary>
    /// IConfiguration
    /// </summary>
    public interface IConfiguration
    {      
        void LoadConfigurationData();
    }



    public interface IProperty
    {
        string TypeNo
        {
            get;
            set;
        }

        /// <summary>
        /// The setter replaces the whole dictionary, so callers holding the old instance keep stale
        /// entries.
        /// </summary>
        Dictionary<string, string> UnitProperties
        {
            get;
            set;
        }

        string UpDown
        {
            get;
            set;
        }

        string ProductName
        {
            get;
            set;
        }

        double Price
        {
            get;
            set;
        }

        string Comment
        {
            get;
            set;
        }

        string Image
        {
            get;
            set;
        }
    }    
}
