// Stand-in for BepInEx, the game's plug-in loader, which can't be had outside the game: only the members
// that the plug-in, ServerSync and the example call. The chainloader loads plug-ins from one folder, and
// a config file keeps "[Section]" and "Key = Value" lines, saved on every set as BepInEx does by default.
namespace BepInEx
{
    using System;
    using System.IO;
    using System.Reflection;
    using BepInEx.Configuration;
    using UnityEngine;

    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public readonly string GUID;

        /// <summary>
        /// The name and version are dropped here, while BepInEx's attribute keeps them as Name and
        /// Version.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) => GUID = guid;
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        /// <summary>The plug-in's own file, config/GUID.cfg beside its DLL.</summary>
        public ConfigFile Config { get; }

        protected BaseUnityPlugin()
        {
            string folder = Path.GetDirectoryName(GetType().Assembly.Location);
            // BepInEx puts a plug-in's file in its own shared config folder, not beside the
            // plug-in's DLL as done here.
            Config = new ConfigFile(Path.Combine(folder, "config", GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg"));
        }
    }
}

namespace BepInEx.Bootstrap
{
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using UnityEngine;

    public static class Chainloader
    {
        public static GameObject ManagerObject { get; } = new GameObject("BepInEx_Manager");

        /// <summary>Puts the [BepInPlugin] classes of the DLLs in a folder onto ManagerObject, which wakes them.</summary>
        public static void Start(string pluginPath)
        {
            foreach (string dll in Directory.GetFiles(pluginPath, "*.dll"))
            {
                foreach (System.Type type in Assembly.LoadFrom(dll).GetTypes().Where(type => type.GetCustomAttribute<BepInPlugin>() != null))
                {
                    ManagerObject.AddComponent(type);
                }
            }
        }
    }
}

namespace BepInEx.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public class ConfigFile
    {
        private readonly string path;
        private readonly Dictionary<(string, string), string> saved = new Dictionary<(string, string), string>();
        private readonly Dictionary<(string, string), ConfigEntryBase> entries = new Dictionary<(string, string), ConfigEntryBase>();

        public ConfigFile(string configPath)
        {
            path = configPath;
            string section = "";
            foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                string[] pair = line.Split(new[] { " = " }, 2, StringSplitOptions.None);
                if (line.StartsWith("[")) section = line.Trim('[', ']');
                else if (pair.Length == 2) saved[(section, pair[0])] = pair[1];
            }
        }

        /// <summary>The entries bound so far.</summary>
        public int Count => entries.Count;

        /// <summary>One entry per section and key; it takes the value saved in the file, else the default.</summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue)
        {
            if (entries.TryGetValue((section, key), out ConfigEntryBase bound)) return (ConfigEntry<T>)bound;
            ConfigEntry<T> entry = new ConfigEntry<T>(this, new ConfigDefinition(section, key), defaultValue);
            if (saved.TryGetValue((section, key), out string text))
            {
                entry.value = (T)(typeof(T).IsEnum ? Enum.Parse(typeof(T), text) : Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture));
            }
            entries[(section, key)] = entry;
            Save();
            return entry;
        }

        internal void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, entries.Values.GroupBy(entry => entry.Definition.Section).SelectMany(section =>
                section.Select(entry => $"{entry.Definition.Key} = {Convert.ToString(entry.BoxedValue, CultureInfo.InvariantCulture)}").Prepend($"[{section.Key}]")));
        }
    }

    public class ConfigDefinition
    {
        public string Section { get; }
        public string Key { get; }

        public ConfigDefinition(string section, string key)
        {
            Section = section;
            Key = key;
        }
    }

    public abstract class ConfigEntryBase
    {
        public ConfigFile ConfigFile { get; }
        public ConfigDefinition Definition { get; }
        public abstract object BoxedValue { get; }

        protected ConfigEntryBase(ConfigFile configFile, ConfigDefinition definition)
        {
            ConfigFile = configFile;
            Definition = definition;
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        internal T value;

        public event EventHandler SettingChanged;

        internal ConfigEntry(ConfigFile configFile, ConfigDefinition definition, T defaultValue) : base(configFile, definition) => value = defaultValue;

        public T Value
        {
            get => value;
            // Raises SettingChanged and saves on every set, even of an unchanged value; BepInEx
            // returns early when the value is equal to the current one.
            set
            {
                this.value = value;
                SettingChanged?.Invoke(this, EventArgs.Empty);
                ConfigFile.Save();
            }
        }

        public override object BoxedValue => Value;
    }
}
