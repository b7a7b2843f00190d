// Stand-in for the phone's storage behind Preferences, SecureStorage and Permissions: values are kept in memory
// and, when MELRIFEN_DEVICE_DATA names a folder, saved there as one JSON file per store.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Microsoft.Maui.Storage
{
    internal sealed class DeviceStore
    {
        private static readonly ConcurrentDictionary<string, DeviceStore> Stores = new();
        private readonly Dictionary<string, string> _values = new();
        private readonly string _file;

        private DeviceStore(string name)
        {
            var folder = Environment.GetEnvironmentVariable("MELRIFEN_DEVICE_DATA");
            // Without this variable nothing is written to disk, so values last only as long as the
            // process, unlike preferences kept on a real device.
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }

            _file = Path.Combine(folder, name + ".json");
            if (File.Exists(_file))
            {
                _values = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_file));
            }
        }

        public static DeviceStore Named(string name) => Stores.GetOrAdd(name, n => new DeviceStore(n));

        public string Get(string key)
        {
            lock (_values)
            {
                return _values.TryGetValue(key, out var value) ? value : null;
            }
        }

        public void Set(string key, string value)
        {
            lock (_values)
            {
                if (value == null)
                {
                    _values.Remove(key);
                }
                else
                {
                    _values[key] = value;
                }

                Save();
            }
        }

        public bool Remove(string key)
        {
            lock (_values)
            {
                var removed = _values.Remove(key);
                Save();
                return removed;
            }
        }

        public void Clear()
        {
            lock (_values)
            {
                _values.Clear();
                Save();
            }
        }

        private void Save()
        {
            if (_file == null)
            {
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            File.WriteAllText(_file, JsonSerializer.Serialize(_values));
        }
    }
}
