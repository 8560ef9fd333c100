// Stand-in for 006's HIPAAClaimMaster.Classes.RegistryWrapper (the Windows registry, absent under .NET on
// Linux): the settings 009 reads are kept in memory and set by the program that drives the printer (010
// copies its FormSettings into it).
using System.Collections.Generic;

namespace HIPAAClaimMaster.Classes
{
    public class RegistryWrapper
    {
        private static readonly RegistryWrapper _wrapper = new RegistryWrapper();
        private readonly Dictionary<string, bool> _values = new Dictionary<string, bool>();

        public static RegistryWrapper GetRegistryWrapper()
        {
            return _wrapper;
        }

        /// <summary>The stored flag; false when it was never set, as an absent registry value reads.</summary>
        public bool BooleanValue(string name)
        {
            lock (_values)
            {
                return _values.TryGetValue(name, out bool value) && value;
            }
        }

        public void SetValue(string name, bool value)
        {
            lock (_values)
            {
                _values[name] = value;
            }
        }
    }
}
