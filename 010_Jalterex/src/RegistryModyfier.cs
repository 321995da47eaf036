using System;
using Microsoft.Win32;

namespace Jalterex {

    public class RegistryModyfier {

        public enum BaseCatalog {
            HkeyLocalMachine = 0x00,
            HkeyCurrentUser = 0x01
        }

        public string SubKey { get; set; }

        public RegistryKey BaseRegistryKey { get; set; }

		


        public RegistryModyfier(BaseCatalog? baseCatalog, string subkey) {
            // A null or any value other than HkeyLocalMachine selects the current-user hive, so
            // per-user is the default.
            BaseRegistryKey = baseCatalog == BaseCatalog.HkeyLocalMachine
                ? Registry.LocalMachine
                : Registry.CurrentUser;            
            SubKey = String.IsNullOrEmpty(subkey)
                ? "Jalterex"
                : subkey;
        }

        public object Read(string keyName) {
			var rk=BaseRegistryKey.OpenSubKey(SubKey);
			if (rk == null)
				return null;
			try {
				// Value names are upper-cased here and in Write, so reads and writes match
				// whatever case callers pass.
				return rk.GetValue(keyName.ToUpper());
			} catch(Exception) {
				return null;
			}
        }

		public bool Write(string keyName, object value, RegistryValueKind? valueKind) {
            try {
				var rk = BaseRegistryKey.CreateSubKey(SubKey);
				if(rk == null)
					return false;
				rk.SetValue(keyName.ToUpper(), value, valueKind??RegistryValueKind.Unknown);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        public bool DeleteKey(string keyName) {
            try {
				// CreateSubKey creates the subkey if it is absent, so deleting a value can leave
				// an empty key behind.
				var rk = BaseRegistryKey.CreateSubKey(SubKey);
				if(rk == null)
					return true;
				// The name is not upper-cased, so values stored through Write are found only if
				// the caller passes the upper-case form.
				rk.DeleteValue(keyName);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        public bool DeleteSubKeyTree() {
            try {
                var rk = BaseRegistryKey.OpenSubKey(SubKey);
                // Only deletes when the subkey exists, so a missing key still reports success.
                if (rk != null) {
                    BaseRegistryKey.DeleteSubKeyTree(SubKey);
                }
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        public int SubKeyCount() {
            try {
                var rk = BaseRegistryKey.OpenSubKey(SubKey);
				// A missing subkey counts as zero, while -1 signals that opening it failed.
				return rk?.SubKeyCount ?? 0;
            }
            catch (Exception) {
                return -1;
            }
        }

        public int ValueCount() {
            try {
                var rk = BaseRegistryKey.OpenSubKey(SubKey);
				return rk?.ValueCount ?? 0;
            }
            catch (Exception) {
                return -1;
            }
        }
    }
}
