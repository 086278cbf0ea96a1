// Stand-in for Mono.Android's Android.Content: contexts, intents and shared preferences kept in a file
// under the device's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.App;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        /// <summary>
        /// The mode is ignored, and each call returns a new object that reads the same file,
        /// whereas Android returns one shared instance per name.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => new SharedPreferences(name);
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    [Flags]
    public enum ActivityFlags
    {
        ReorderToFront = 0x20000
    }

    public enum DialogButtonType
    {
        Positive = -1
    }

    public interface IDialogInterface
    {
    }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent()
        {
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        internal Type Component { get; private set; }
        internal ActivityFlags Flags { get; private set; }

        public Intent SetClass(Context packageContext, Type type)
        {
            Component = type;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => extras.GetValueOrDefault(name);
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Clear();
        void Apply();
    }

    sealed class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string name, file;
        readonly Dictionary<string, string> puts = new Dictionary<string, string>();
        bool clear;

        internal SharedPreferences(string name)
        {
            this.name = name;
            file = Path.Combine(Host.DataDir, "shared_prefs", name + ".json");
        }

        Dictionary<string, string> Read() => File.Exists(file)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
            : new Dictionary<string, string>();

        public string GetString(string key, string defValue) => Read().GetValueOrDefault(key, defValue);

        public ISharedPreferencesEditor Edit() => new SharedPreferences(name);

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            puts[key] = value;
            return this;
        }

        public ISharedPreferencesEditor Clear()
        {
            clear = true;
            return this;
        }

        /// <summary>
        /// Writes the file immediately on the calling thread; Android's apply updates memory at
        /// once and writes to disk in the background.
        /// </summary>
        public void Apply()
        {
            var values = clear ? new Dictionary<string, string>() : Read();
            foreach (var put in puts)
            {
                values[put.Key] = put.Value;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonSerializer.Serialize(values));
        }
    }
}
