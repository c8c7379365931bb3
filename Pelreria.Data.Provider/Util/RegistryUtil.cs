/*
 * Reads values under the local machine registry hive. Each public method tries the 32-bit registry
 * view first and falls back to the 64-bit view, delegating to private overloads that open the base
 * key and subkey and close the subkey in a finally block. Exceptions are swallowed and reported as
 * false or null.
 */
using Microsoft.Win32;

namespace Pelreria.Util
{
	public class RegistryUtil
	{
		//32 bits vs 64 bits -> http://msdn.microsoft.com/es-ar/library/system.addin.hostadapter.hostsideadaptersideregistryutils.opensubkey.aspx

		public static bool KeyExists( string key )
		{
			bool exists = KeyExists( RegistryHive.LocalMachine, key, RegistryView.Registry32 );
			if ( !exists )
				exists = KeyExists( RegistryHive.LocalMachine, key, RegistryView.Registry64 );
			return exists;
		}

		public static object GetValue( string key, string valueName )
		{
      // The view is chosen by key existence alone, so a key in the 32-bit view that lacks the
      // value yields null without reading the 64-bit view.
      if (KeyExists(RegistryHive.LocalMachine, key, RegistryView.Registry32))
        return GetValue(RegistryHive.LocalMachine, key, valueName, RegistryView.Registry32);
      else
        return GetValue(RegistryHive.LocalMachine, key, valueName, RegistryView.Registry64);
		}
    
		public static bool CheckValue(string key, string valueName, string valueData)
		{
			// A missing key, missing value or mismatch in the 32-bit view all lead to the 64-bit
			// check, so true means either view holds the exact data.
			bool exists = CheckValue(RegistryHive.LocalMachine, key, valueName, valueData, RegistryView.Registry32);
			if (!exists)
				exists = CheckValue(RegistryHive.LocalMachine, key, valueName, valueData, RegistryView.Registry64);
			return exists;
		}

		private static bool CheckValue(RegistryHive hive, string key, string valueName, string valueData, RegistryView registryView)
		{
			RegistryKey subKey = null;
			try
			{
				subKey = RegistryKey.OpenBaseKey(hive, registryView).OpenSubKey(key);
				if (subKey != null)
				{
					object value = subKey.GetValue(valueName);
					// The comparison is case-sensitive on the value's string form, so a DWORD 1
					// matches "1".
					if (value != null && value.ToString() == valueData)
						return true;
					else
						return false;
				}
				else
					return false;
			}
			catch
			{
				// Any exception, such as denied access, is reported as no match rather than
				// propagated.
				return false;
			}
			finally
			{
				if (subKey != null)
					subKey.Close();
			}
		}

		private static object GetValue( RegistryHive hive, string key, string valueName, RegistryView registryView )
		{
			object value = null;
			RegistryKey subKey = null;
			try
			{
        subKey = RegistryKey.OpenBaseKey( hive, registryView ).OpenSubKey( key );
				if ( subKey != null )
					value = subKey.GetValue( valueName );
			}
			catch
			{
				value = null;
			}
			finally
			{
				if ( subKey != null )
					subKey.Close();
			}

			return value;
		}

		private static bool KeyExists( RegistryHive hive, string key, RegistryView registryView )
		{
			RegistryKey subKey = null;
			try
			{
        subKey = RegistryKey.OpenBaseKey( hive, registryView ).OpenSubKey( key );
				if ( subKey != null )
					return true;
				else
					return false;
			}
			catch
			{
				return false;
			}
			finally
			{
				if ( subKey != null )
					subKey.Close();
			}
		}
	}
}
