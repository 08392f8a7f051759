/*
 * Keeps program-wide values in the application's registry key, named by Module.BaseName, using
 * Module's reflection-based field save and load.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;

namespace TPL2TGA.Base
{
	public class Environment
	{

		public string Version = "1.0";
		public string cultureName = "";
		public string moduleName = "TitleObjects2";

		/// <summary>
		/// Any failure, including keys that do not exist yet, is swallowed, so the fields keep
		/// their defaults.
		/// </summary>
		public void Load()
		{
			try
			{
				RegistryKey main = Registry.CurrentUser.OpenSubKey("Software");
				RegistryKey root = main.OpenSubKey("BelnoTia");
				RegistryKey appKey = root.OpenSubKey(Module.BaseName);
				Module.LoadFromRegistry(appKey, this);
				appKey.Close();
				root.Close();
				main.Close();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// CreateSubKey opens or creates each level, so the first save builds the whole path.
		/// </summary>
		public void Save()
		{
			RegistryKey main = Registry.CurrentUser.CreateSubKey("Software");
			RegistryKey root = main.CreateSubKey("BelnoTia");
			RegistryKey appKey = root.CreateSubKey(Module.BaseName);
			Module.SaveInRegistry(appKey, this);
			appKey.Close();
			root.Close();
			main.Close();
		}
	}
}
