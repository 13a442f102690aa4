/*
 * Stores string settings by name as values under one per-user registry key, read and written
 * through an indexer.
 */
using Microsoft.Win32;
namespace RemoteTouchpad {
    public class Settings {
        private const string REG_BASE = @"HKEY_CURRENT_USER\Software\RemoteTouchpad\";
        private string getValue(string property) {
            // A value missing under an existing key reads as an empty string, but a missing key
            // yields null.
            return (string)Registry.GetValue(REG_BASE, property, "");
        }
        private void setValue(string property, string value) {
            Registry.SetValue(REG_BASE, property, value);
        }
        public string this[string property] {
            get { return getValue(property);}
            set { setValue(property, value);}
        }
    }
}
