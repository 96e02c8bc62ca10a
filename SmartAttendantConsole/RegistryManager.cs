/*
 * Reads and writes values under HKEY_LOCAL_MACHINE through the .NET Registry API. Most calls work
 * on a named subkey of the fixed application key under Software. A second group of calls finds a
 * device key from HARDWARE\DEVICEMAP\VIDEO and reads, sets or deletes its Acceleration.Level
 * value. Most members return 1 on success and -1 on failure. Exceptions caught along the way are
 * logged to the "UI" category with their stack trace. Each call opens and closes its own keys, so
 * the only state shared between calls is bRegExist. Calls that write need write access to HKLM.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace SmartAttendantConsole
{
	/// <summary>
	/// RegistryManager에 대한 요약 설명입니다.
	/// </summary>
	public class RegistryManager
	{
		/// <summary>
		/// Set to false only by the constructor and to true by the two existence checks when they
		/// find their key. Once true, it stays true for the life of the instance.
		/// </summary>
		public bool bRegExist;
		
		public RegistryManager()
		{
			bRegExist = false;
		}
		
		/// <summary>
		/// Returns 1 when Software\Minetor\&lt;key&gt; exists, otherwise -1. If Software\Minetor
		/// itself is missing, the null it opens to throws and the catch returns -1.
		/// </summary>
		public int IsExistRegistry(string key)
		{
			// An empty key returns -1 before any registry access. The Length check sits outside
			// the try, so a null key throws to the caller.
			if(key.Length == 0) return -1;
			
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey minetorKey;
			RegistryKey tmpKey;
			
			try
			{
				minetorKey = rootKey.OpenSubKey("Software\\Minetor", false);

				tmpKey = minetorKey.OpenSubKey(key, false);
				
				if(tmpKey == null) return -1;
				
				this.bRegExist = true;
				
				tmpKey.Close();
				minetorKey.Close();
				rootKey.Close();
			}
			catch(Exception e)
			{
				Logger.Error("UI", e.StackTrace);
				rootKey.Close();
				return -1;
			}
			
			return 1;
		}

		/// <summary>
		/// Looks under HKLM\Hardware\DeviceMap rather than the application key. It has no try
		/// block, so any exception from opening the keys reaches the caller instead of becoming -1.
		/// </summary>
		public int IsExistHWAccelationRegistry(string key)
		{
			if(key.Length == 0) return -1;
			
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey hardwareKey = rootKey.OpenSubKey("Hardware", false);
			RegistryKey deviceMapKey = hardwareKey.OpenSubKey("DeviceMap", false);
			
			RegistryKey tmpKey = deviceMapKey.OpenSubKey(key, false);
			
			if(tmpKey == null) return -1;
			
			this.bRegExist = true;
			
			tmpKey.Close();
			deviceMapKey.Close();
			hardwareKey.Close();
			rootKey.Close();
			
			return 1;
		}
		
		/// <summary>
		/// Insert and the matching Update overload do the same work. SetValue creates the value or
		/// overwrites it, and a string is stored as REG_SZ.
		/// </summary>
		public int InsertRegistry(string key, string name, string values)
		{
			if(key.Length == 0) return -1;
			
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey minetorKey;
			RegistryKey tmpKey;
			
			try
			{
				minetorKey = rootKey.OpenSubKey("Software\\Minetor", true);

				tmpKey = minetorKey.OpenSubKey(key, true);
				// The subkey is not created here, so it must already exist, for example from
				// CreateRegistryKey.
				if(tmpKey == null) return -1;
				
				tmpKey.SetValue(name, (object)values);

				tmpKey.Close();
				minetorKey.Close();
				rootKey.Close();
			}
			catch(Exception e)
			{
				Logger.Error("UI", e.StackTrace);
				rootKey.Close();
				return -1;
			}
			
			return 1;
		}
		
		/// <summary>
		/// A boxed int is stored by SetValue as a REG_DWORD value.
		/// </summary>
		public int InsertRegistry(string key, string name, int values)
		{
			if(key.Length == 0) return -1;
			
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey minetorKey;
			RegistryKey tmpKey;
			
			try
			{
				minetorKey = rootKey.OpenSubKey("Software\\Minetor", true);

				tmpKey = minetorKey.OpenSubKey(key, true);
				if(tmpKey == null) return -1;
				
				tmpKey.SetValue(name, (object)values);

				tmpKey.Close();
				minetorKey.Close();
				rootKey.Close();
			}
			catch(Exception e)
			{
				Logger.Error("UI", e.StackTrace);
				rootKey.Close();
				return -1;
			}
			
			return 1;
		}

		public int DeleteRegistry(string key, string name)
		{
			if(key.Length == 0) return -1;

			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey minetorKey;
			RegistryKey tmpKey;
			
			try
			{
				minetorKey = rootKey.OpenSubKey("Software\\Minetor", true);

				tmpKey = minetorKey.OpenSubKey(key, true);
				if(tmpKey == null) return -1;
				
				// DeleteValue without a second argument throws when the value is absent. That
				// exception is caught, so a missing value returns -1.
				tmpKey.DeleteValue(name);
				
				tmpKey.Close();
				minetorKey.Close();
				rootKey.Close();
			}
			catch(Exception e)
			{
				Logger.Error("UI", e.StackTrace);
				rootKey.Close();
				return -1;
			}
			
			return 1;
		}
		
		public int UpdateRegistry(string key, string name, string values)
		{
			if(key.Length == 0) return -1;

			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey minetorKey;
			RegistryKey tmpKey;
			
			try
			{
				minetorKey = rootKey.OpenSubKey("Software\\Minetor", true);

				tmpKey = minetorKey.OpenSubKey(key, true);
				if(tmpKey == null) return -1;
				
				tmpKey.SetValue(name, (object)values);

				tmpKey.Close();
				minetorKey.Close();
				rootKey.Close();
			}
			catch(Exception e)
			{
				Logger.Error("UI", e.StackTrace);
				rootKey.Close();
				return -1;
			}
			
			return 1;
		}

		/// <summary>
		/// An empty key or a missing subkey returns an empty string, while a caught exception
		/// returns null. A missing value gives GetValue's null, which is returned unchanged. A
		/// DWORD value makes the string cast throw, so it returns null.
		/// </summary>
		public string GeteRegistryValueString(string key, string name)
		{
			if(key.Length == 0) return string.Empty;

			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey minetorKey;
			RegistryKey tmpKey;
			string returnValue = string.Empty;
			
			try
			{
				minetorKey = rootKey.OpenSubKey("Software\\Minetor", false);

				tmpKey = minetorKey.OpenSubKey(key, false);
				if(tmpKey == null) return string.Empty;
				
				returnValue = (string)tmpKey.GetValue(name);
				
				tmpKey.Close();
				minetorKey.Close();
				rootKey.Close();
			}
			catch(Exception e)
			{
				Logger.Error("UI", e.StackTrace);
				rootKey.Close();
				return null;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// A stored value of -1 cannot be told apart from failure. A missing value is null, and
		/// unboxing null throws, so it returns -1. A string value fails the cast and also returns
		/// -1.
		/// </summary>
		public int GeteRegistryValueInt(string key, string name)
		{
			if(key.Length == 0) return -1;

			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey minetorKey;
			RegistryKey tmpKey;
			int returnValue = 0;
			
			try
			{
				minetorKey = rootKey.OpenSubKey("Software\\Minetor", false);

				tmpKey = minetorKey.OpenSubKey(key, false);
				if(tmpKey == null) return -1;
				
				returnValue = (int)tmpKey.GetValue(name);
				
				tmpKey.Close();
				minetorKey.Close();
				rootKey.Close();
			}
			catch(Exception e)
			{
				Logger.Error("UI", e.StackTrace);
				rootKey.Close();
				return -1;
			}
			
			return returnValue;
		}

		public int UpdateRegistry(string key, string name, int values)
		{
			if(key.Length == 0) return -1;
			
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey minetorKey;
			RegistryKey tmpKey;
			
			try
			{
				minetorKey = rootKey.OpenSubKey("Software\\Minetor", true);

				tmpKey = minetorKey.OpenSubKey(key, true);
				if(tmpKey == null) return -1;
				
				tmpKey.SetValue(name, (object)values);

				tmpKey.Close();
				minetorKey.Close();
				rootKey.Close();
			}
			catch(Exception e)
			{
				Logger.Error("UI", e.StackTrace);
				rootKey.Close();
				return -1;
			}
			
			return 1;
		}
		
		/// <summary>
		/// CreateSubKey opens keys that already exist, so repeating the call with the same name is
		/// harmless and still returns 1. There is no try, so a missing Software key or lack of
		/// write access throws to the caller.
		/// </summary>
		public int CreateRegistryKey(string name)
		{
			if(name.Length == 0) return -1;
			
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey softwareKey;
			RegistryKey minetorKey;

			softwareKey = rootKey.OpenSubKey("Software", true);
			minetorKey = softwareKey.CreateSubKey("Minetor");
			minetorKey.CreateSubKey(name);
			
			minetorKey.Close();
			softwareKey.Close();
			rootKey.Close();

			return 1;
		}

		public int GetHARegistryValueInt()
		{
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey tmpKey;
			
			tmpKey = rootKey.OpenSubKey("HARDWARE\\DEVICEMAP\\VIDEO", false);
			if(tmpKey == null) return -1;
			
			// The second argument is the default; if "\Device\Video0" is absent the empty default
			// string is returned.
			string subKeyName = (string)tmpKey.GetValue("\\Device\\Video0", string.Empty);

			tmpKey.Close();
			
			// The first three path elements are dropped: the empty one before the leading
			// backslash and the next two. For example, "\X\Y\A\B" becomes "A\B\", which is then
			// opened relative to HKLM.
			string[] keyNames = subKeyName.Split('\\');
			string surfix = string.Empty;
			int i = 0;
			
			foreach (string sSubKeyName in keyNames)
			{
				if(i > 2)
				{
					surfix += sSubKeyName;
					surfix += '\\';
				}
				
				i++;
			}

			RegistryKey tmpKey2 = rootKey.OpenSubKey(surfix, false);
			int nRegValue;
			
			try
			{
				// A missing device key gives a null tmpKey2, and a missing or non-int value makes
				// the unboxing throw. Both cases are logged at Info level and return 0.
				nRegValue = (int)tmpKey2.GetValue("Acceleration.Level");
			}
			catch(Exception e)
			{
				Logger.Info("UI", e.StackTrace);
				return 0;
			}

			tmpKey2.Close();
			
			return nRegValue;
		}

		public int DeleteHARegistryValueInt()
		{
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey tmpKey;
			
			tmpKey = rootKey.OpenSubKey("HARDWARE\\DEVICEMAP\\VIDEO", true);
			if(tmpKey == null) return -1;
			
			string subKeyName = (string)tmpKey.GetValue("\\Device\\Video0", string.Empty);

			tmpKey.Close();
			
			// Builds the device path the same way as GetHARegistryValueInt.
			string[] keyNames = subKeyName.Split('\\');
			string surfix = string.Empty;
			int i = 0;
			
			foreach (string sSubKeyName in keyNames)
			{
				if(i > 2)
				{
					surfix += sSubKeyName;
					surfix += '\\';
				}
				
				i++;
			}
			
			// Removes only the Acceleration.Level value; a missing key or value is ignored.
			// Returns 0 on success and -1 only when the VIDEO key is missing.
			RegistryKey tmpKey2 = rootKey.OpenSubKey(surfix, true);
			if(tmpKey2 != null)
			{
				tmpKey2.DeleteValue("Acceleration.Level", false);
				tmpKey2.Close();
			}
			return 0;
		}
		
		public int SetHARegistryValueInt(int accelValue)
		{
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey tmpKey;
			
			tmpKey = rootKey.OpenSubKey("HARDWARE\\DEVICEMAP\\VIDEO", true);
			if(tmpKey == null) return -1;
			
			string subKeyName = (string)tmpKey.GetValue("\\Device\\Video0", string.Empty);

			tmpKey.Close();
			
			string[] keyNames = subKeyName.Split('\\');
			string surfix = string.Empty;
			int i = 0;
			
			foreach (string sSubKeyName in keyNames)
			{
				if(i > 2)
				{
					surfix += sSubKeyName;
					surfix += '\\';
				}
				
				i++;
			}

			// CreateSubKey opens the derived path, or creates it when absent, so the value can
			// always be written. The method returns the level it stored rather than 1.
			RegistryKey tmpKey2 = rootKey.CreateSubKey(surfix);
			if(tmpKey2 == null) return -1;
			
			// The int is stored as a REG_DWORD value, which is the type GetHARegistryValueInt can
			// unbox.
			tmpKey2.SetValue("Acceleration.Level", accelValue);
			tmpKey2.Close();
			
			return accelValue;
		}
		
		/// <summary>
		/// The trial value "smac" sits directly under Software\Minetor. Null means the key or value
		/// is missing, or the read failed.
		/// </summary>
		public string GetTrialDateRegistryValue()
		{
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey minetorKey;		
			string sTrialValue = string.Empty;
			
			try
			{
				// The key is opened writable here although the method only reads.
				minetorKey = rootKey.OpenSubKey("Software\\Minetor", true);
				if(minetorKey == null) return null;
				
				sTrialValue = (string)minetorKey.GetValue("smac");
				
				minetorKey.Close();
				rootKey.Close();
			}
			catch(Exception e)
			{
				Logger.Error("UI", e.StackTrace);
				rootKey.Close();
				return null;
			}
			
			return sTrialValue;
		}
		
		/// <summary>
		/// Creates Software\Minetor when needed and overwrites any earlier "smac".
		/// </summary>
		public int CreateTrailRegistryKey(string values)
		{
			RegistryKey rootKey = Registry.LocalMachine;
			RegistryKey softwareKey;
			RegistryKey minetorKey;

			// There is no try, so a missing Software key or lack of write access throws to the
			// caller.
			softwareKey = rootKey.OpenSubKey("Software", true);
			minetorKey = softwareKey.CreateSubKey("Minetor");
			minetorKey.SetValue("smac", (object)values);

			minetorKey.Close();
			softwareKey.Close();		
			rootKey.Close();

			return 1;
		}
	}
}
