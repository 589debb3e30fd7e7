// Stand-in for the SimpleStorage library (PerpetualEngine.Storage, PerpetualMobile.Storage): each
// group's values are kept as JSON in a file in the device's data folder, so they outlast the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Content;
using StandIn;

namespace PerpetualEngine.Storage
{
    public class SimpleStorage
    {
        private static Context _context;
        private readonly string _file;
        private readonly Dictionary<string, string> _values;

        private SimpleStorage(string group)
        {
            _file = Path.Combine(Device.DataDir, group + ".json");
            _values = File.Exists(_file)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_file))
                : new Dictionary<string, string>();
        }

        public static void SetContext(Context context) => _context = context;

        public static SimpleStorage EditGroup(string groupName) => _context == null
            ? throw new InvalidOperationException("SimpleStorage.SetContext was not called")
            : new SimpleStorage(groupName);

        public void Put<T>(string key, T value)
        {
            _values[key] = JsonSerializer.Serialize(value);
            Directory.CreateDirectory(Device.DataDir);
            File.WriteAllText(_file, JsonSerializer.Serialize(_values));
        }

        public string Get(string key) => Get<string>(key);

        public T Get<T>(string key) => _values.TryGetValue(key, out var json) ? JsonSerializer.Deserialize<T>(json) : default;
    }
}

namespace PerpetualMobile.Storage
{
    public class Resource
    {
        public class String
        {
            public static int library_name;
        }
    }
}
