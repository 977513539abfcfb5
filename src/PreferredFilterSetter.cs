/*
 * Only on Windows 7, writes one fixed value into the HKLM DirectShow Preferred key, printing any
 * exception to the console rather than rethrowing it.
 */
using System;

using Microsoft.Win32;

public static class PreferredFilterSetter
{
	public static void Set()
	{
		OperatingSystem os = Environment.OSVersion;
		try
		{
			// If Windows 7
			if ( os.Version.Major == 6 && os.Version.Minor == 1 )
			{
				RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\DirectShow\Preferred", true);
				// Null means the Wow6432Node key does not exist, so the native key is tried
				// instead; missing write access throws and is caught below.
				if (key != null)
				{
					key.SetValue("{31435641-0000-0010-8000-00AA00389B71}", "{04FE9017-F873-410E-871E-AB91661A4EF7}");
					key.Close();
				}
				else
				{
					key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\DirectShow\Preferred", true);
					if (key != null)
					{
						key.SetValue("{31435641-0000-0010-8000-00AA00389B71}", "{04FE9017-F873-410E-871E-AB91661A4EF7}");
						key.Close();
					}
				}
			}
		}
		catch ( Exception ex )
		{
			Console.Write(ex.ToString());
		}
	}
}
