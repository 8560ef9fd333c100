using System;
using System.Collections.Generic;
using System.Reflection;
using DynamicArrayNamespace;
using HIPAABase;
using Microsoft.Win32;

namespace HIPAAUtilities
{
    /// <summary>
    /// A program's settings in the registry (HKEY_CURRENT_USER\Software\HIPAASuite\&lt;program&gt;\&lt;group&gt;;
    /// under Mono the registry lives in ~/.mono/registry). Each setting is known by its key and
    /// kept in a group; derived wrappers register their keys with AddItem. Values are read once
    /// and cached until UpdateItems.
    /// </summary>
    public partial class RegistryUtil : RegistryBase
    {
        public const string SuiteKey = @"Software\HIPAASuite";

        /// <summary>The wrapper of the running program, and the one of the alternative program.</summary>
        protected static RegistryUtil _childInstance;
        protected static RegistryUtil _altChildInstance;

        private readonly Dictionary<string, Setting> _items = new Dictionary<string, Setting>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> _cache = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        private sealed class Setting
        {
            public string Group;
            public object Default;
        }

        /// <summary>Settings of the running program.</summary>
        public RegistryUtil() : this(DefaultProgramHive)
        {
        }

        /// <summary>Settings of the named program.</summary>
        public RegistryUtil(string programHive)
        {
            ProgramHive = string.IsNullOrEmpty(programHive) ? DefaultProgramHive : programHive;
        }

        /// <summary>The running program's product name.</summary>
        public static string DefaultProgramHive
        {
            get
            {
                var assembly = Assembly.GetEntryAssembly();
                var product = assembly?.GetCustomAttribute<AssemblyProductAttribute>()?.Product;
                if (string.IsNullOrEmpty(product))
                    product = assembly?.GetName().Name;
                return string.IsNullOrEmpty(product) ? "HIPAA Suite" : product;
            }
        }

        public string ProgramHive { get; }

        public string KeyPath => SuiteKey + @"\" + ProgramHive;

        public static RegistryUtil GetRegistryWrapper() => _childInstance;

        protected void AddItem(string key, string group, object defaultValue)
        {
            _items[key] = new Setting { Group = group, Default = defaultValue };
        }

        /// <summary>Registers the key and stores the default at once when the key has no value yet.</summary>
        protected void AddItemWithDefaultValueOnCreation(string key, string group, string defaultValue)
        {
            AddItem(key, group, null);
            if (Read(key) == null)
                this[key] = defaultValue;
        }

        /// <summary>The connection settings every program keeps (group "Database Server").</summary>
        protected void CommonDatabaseKeys()
        {
            foreach (var key in new[] { "Type", "DSN", "Database", "Username", "Password", "PasswordEncrypted", "Port", "DirectConnection", "Tested" })
                AddItem(key, "Database Server", null);
        }

        /// <summary>Forgets the cached values, so the next reads come from the registry.</summary>
        public void UpdateItems()
        {
            lock (_cache) _cache.Clear();
        }

        public override object this[string name]
        {
            get
            {
                lock (_cache)
                {
                    if (!_cache.TryGetValue(name, out var value))
                        _cache[name] = value = Read(name);
                    if (value == null && _items.TryGetValue(name, out var item))
                        return item.Default;
                    return value;
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(GroupPath(name)))
                {
                    if (value == null)
                        key.DeleteValue(name, false);
                    else
                        key.SetValue(name, value is bool b ? (b ? "True" : "False") : value);
                }
                lock (_cache) _cache[name] = value;
            }
        }

        private object Read(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(GroupPath(name)))
                return key?.GetValue(name);
        }

        private string GroupPath(string name)
        {
            var group = _items.TryGetValue(name, out var item) ? item.Group : null;
            return string.IsNullOrEmpty(group) ? KeyPath : KeyPath + @"\" + group;
        }

        /// <summary>The value as text ("" when absent).</summary>
        public string RegistryValue(string name) => Convert.ToString(this[name]) ?? "";

        public bool BooleanValueWithDefaultTrue(string name) => ToBoolean(this[name], true);

        public bool BooleanValueWithDefaultFalse(string name) => ToBoolean(this[name], false);

        public int IntegerValue(string name) => int.TryParse(RegistryValue(name), out var value) ? value : 0;

        public bool Exists(string name) => this[name] != null;

        public bool IsNullOrEmpty(string name) => string.IsNullOrEmpty(RegistryValue(name));

        /// <summary>A multivalue setting (a list of fields) as a record.</summary>
        public DynamicArray GetFieldInArray(string name) => new DynamicArray(RegistryValue(name));

        public void SetFieldInArray(string name, DynamicArray value)
        {
            this[name] = value?.StringValue ?? "";
        }
    }
}
