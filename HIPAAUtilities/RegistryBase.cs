using System;

namespace HIPAABase
{
    /// <summary>The settings store every program's registry wrapper is (see HIPAAUtilities.RegistryUtil).</summary>
    public abstract partial class RegistryBase
    {
        /// <summary>The stored value of the setting, null when it has none.</summary>
        public abstract object this[string name] { get; set; }

        /// <summary>True for a stored True/1/Y; false otherwise or when absent.</summary>
        public bool BooleanValue(string name)
        {
            return ToBoolean(this[name], false);
        }

        protected static bool ToBoolean(object value, bool absent)
        {
            var text = Convert.ToString(value)?.Trim();
            if (string.IsNullOrEmpty(text))
                return absent;
            return text.Equals("True", StringComparison.OrdinalIgnoreCase) || text == "1"
                   || text.Equals("Y", StringComparison.OrdinalIgnoreCase) || text.Equals("Yes", StringComparison.OrdinalIgnoreCase);
        }
    }
}
