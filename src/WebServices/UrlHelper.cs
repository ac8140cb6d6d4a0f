/*
 * Reads one component's base-URL override from a registry key under HKLM, returning an empty
 * string when the key or value is absent.
 */
using Microsoft.Win32;

namespace WebServices
{
	public class UrlHelper
	{
		public static string GetUrlOverride(string componentName)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\NordaVo\UrlOverrides"))
			{
				if (key == null)
				{
					return "";
				}

				var url = key.GetValue(componentName);
				if (url == null)
				{
					url = "";
				}

				key.Close();
				return url.ToString();
			}
		}
	}
}
