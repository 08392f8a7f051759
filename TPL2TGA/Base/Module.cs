/*
 * Base for a processing module. Its name sets the input extension, root tag, registry subkey and
 * resource lookup, and it owns a Settings object (Config) and the last loaded Data. Settings
 * travel to and from the registry through two recursive reflection walkers, and to and from preset
 * files through XmlSerializer with paths made relative to the preset's folder. LoadData must
 * succeed before Process, which hands inputData and Config to a Processor.
 */
using System;
using System.Text;
using System.Reflection;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;

namespace TPL2TGA.Base
{
	/// <summary>
	/// Module contains information about targeting files, material file,
	/// data processing subsystem etc.
	/// A module can have settings, that are stored in registry.
	/// </summary>
	public abstract class Module
	{
		/// <summary>
		/// Serves both as the registry subkey under the fixed parent and as the namespace prefix
		/// for module resources.
		/// </summary>
		public const string BaseName = "TPL2TGA";
		protected string Name;
		protected string InputFileExtension;
		protected string InputFileRootTag;
		protected string RegistryName;
		public Settings Config;
		public Data inputData;

		public abstract bool ChangeSettings();
		/// <summary>
		/// A field whose type's full name is listed here is stored as a single registry value. Any
		/// other field is treated as an array or a nested object.
		/// </summary>
		private static string[] primitiveTypeNames = new string[] { "System.SByte", "System.Int16", "System.Int32", "System.Int64", 
			"System.Byte", "System.UInt16", "System.UInt32", "System.UInt64", 
			"System.Single", "System.Double", "System.Decimal", "System.Boolean", 
			"System.Char", "System.String" }; 

		/// <summary>
		/// Fills the public instance fields of obj from baseKey, recursing into subkeys for arrays
		/// and nested objects. A value missing from the registry leaves its field unchanged.
		/// </summary>
		public static void LoadFromRegistry(Microsoft.Win32.RegistryKey baseKey, object obj)
		{
			Type objType = obj.GetType();
			FieldInfo[] fis = objType.GetFields();
			bool isPrimitive;
			RegistryKey subKey;
			int i;

			foreach (FieldInfo fi in fis)
			{
				if (fi.IsStatic) continue;
				isPrimitive = false;
				foreach (string typ in primitiveTypeNames)
				{
					if (typ == fi.FieldType.ToString())
					{
						isPrimitive = true;
					}
				}
				if (isPrimitive)
				{
					object temp;
					if ((temp = baseKey.GetValue(fi.Name)) != null)
					{
						fi.SetValue(obj, temp);
					}
					continue;
				}
				if (fi.FieldType.IsArray)
				{
					// Loading never creates or resizes arrays. Element i is read from subkey field
					// name plus index, e.g. "Movies0", "Movies1", into an element that must
					// already exist. The "count" value written by SaveInRegistry is not read back.
					Array arr = (Array)fi.GetValue(obj);
					if (arr != null)
					{
						for (i = 0; i < arr.Length; i++)
						{
							subKey = baseKey.OpenSubKey(fi.Name + i.ToString());
							if (subKey != null)
								LoadFromRegistry(subKey, arr.GetValue(i));
						}
					}
					continue;
				}
				// Nested objects are only loaded into when already constructed, from a subkey
				// named after the field.
				if (fi.GetValue(obj) != null)
				{
					subKey = baseKey.OpenSubKey(fi.Name);
					if (subKey != null)
						LoadFromRegistry(subKey, fi.GetValue(obj));
				}
			}
		}

		/// <summary>
		/// Mirror of LoadFromRegistry: listed types become values, arrays become a
		/// "&lt;field&gt;count" value plus one subkey per element, and other non-null objects get a
		/// subkey each.
		/// </summary>
		public static void SaveInRegistry(Microsoft.Win32.RegistryKey baseKey, object obj)
		{
			Type objType = obj.GetType();
			FieldInfo[] fis = objType.GetFields();
			bool isPrimitive;
			RegistryKey subKey;
			int i;
			foreach (FieldInfo fi in fis)
			{
				if (fi.IsStatic) continue;
				isPrimitive = false;
				foreach (string typ in primitiveTypeNames)
				{
					if (typ == fi.FieldType.ToString())
					{
						isPrimitive = true;
					}
				}
				if (isPrimitive)
				{
					baseKey.SetValue(fi.Name, fi.GetValue(obj));
					continue;
				}
				if (fi.FieldType.IsArray)
				{
					Array arr = (Array)fi.GetValue(obj);
					if (arr != null)
					{
						baseKey.SetValue(fi.Name + "count", arr.Length);
						for (i = 0; i < arr.Length; i++)
						{
							subKey = baseKey.CreateSubKey(fi.Name + i.ToString());
							SaveInRegistry(subKey, arr.GetValue(i));
						}
					}
					continue;
				}
				if (fi.GetValue(obj) != null)
				{
					subKey = baseKey.CreateSubKey(fi.Name);
					SaveInRegistry(subKey, fi.GetValue(obj));
				}
			}
		}

		public string GetName()
		{
			return (Name);
		}

		public string GetInputFileExtension()
		{
			return (InputFileExtension);
		}

		public string GetInputFileRootTag()
		{
			return (InputFileRootTag);
		}

		public string GetRegistryName()
		{
			return (RegistryName);
		}

		/// <summary>
		/// Description resource must have an identifier 'Name'.
		/// </summary>
		public string GetFullName()
		{
			ResourceManager rm;
			// For a module named Foo this looks for the embedded resource set TPL2TGA.Foo.Resource
			// in this assembly.
			string resourceName = BaseName + "." + GetName() + ".Resource";
			rm = new ResourceManager(resourceName, System.Reflection.Assembly.GetExecutingAssembly());
			string resourceKey = "Name";
			if (rm.GetString(resourceKey) != null)
			{
				return (rm.GetString(resourceKey));
			}
			return (GetName());
		}

		/// <summary>
		/// All four naming properties start equal to the module name.
		/// </summary>
		public Module(string name, int textCount, int movieCount)
		{
			Name = name;
			InputFileExtension = Name;
			InputFileRootTag = Name;
			RegistryName = Name;
			Config = new Settings(textCount, movieCount);
			// Registry values overwrite the defaults just built by the Settings constructor.
			// Config.Module is assigned afterwards, so the module's own name wins over any stored
			// value.
			LoadSettings();
			Config.Module = Name;
		}

		public virtual void SaveSettings()
		{
			RegistryKey main = Registry.CurrentUser.CreateSubKey("Software");
			RegistryKey root = main.CreateSubKey("BelnoTia");
			RegistryKey appKey = root.CreateSubKey(BaseName);
			RegistryKey settingsKey = appKey.CreateSubKey(RegistryName);
			SaveInRegistry(settingsKey, Config);
			settingsKey.Close();
			appKey.Close();
			root.Close();
			main.Close();
		}

		/// <summary>
		/// OpenSubKey returns null for a missing key, so an absent path ends in an exception that
		/// is swallowed. Config then keeps its defaults or whatever was read before the failure.
		/// </summary>
		public virtual void LoadSettings()
		{
			try
			{
				RegistryKey main = Registry.CurrentUser.OpenSubKey("Software");
				RegistryKey root = main.OpenSubKey("BelnoTia");
				RegistryKey appKey = root.OpenSubKey(BaseName);
				RegistryKey settingsKey = appKey.OpenSubKey(RegistryName);
				LoadFromRegistry(settingsKey, Config);
				settingsKey.Close();
				appKey.Close();
				root.Close();
				main.Close();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Settings count as present only if the "Work" value exists and is non-empty. Each missing
		/// registry level returns false instead of throwing.
		/// </summary>
		public bool SettingsInRegistry()
		{
			RegistryKey main = Registry.CurrentUser.OpenSubKey("Software");
			if (main == null)
			{
				return (false);
			}
			RegistryKey root = main.OpenSubKey("BelnoTia");
			if (root == null)
			{
				return (false);
			}
			RegistryKey appKey = root.OpenSubKey(BaseName);
			if (appKey == null)
			{
				return (false);
			}
			RegistryKey settingsKey = appKey.OpenSubKey(RegistryName);
			if (settingsKey == null)
			{
				return (false);
			}
			object regObj = settingsKey.GetValue("Work");
			if (regObj == null)
			{
				return (false);
			}
			string work = regObj.ToString();
			if (work == "")
			{
				return (false);
			}
			return (true);
		}

		public virtual bool AreSettingsValid(out string s)
		{
			ArrayList validationLog;
			bool result = Config.isValid(out validationLog);
			s = Utility.JoinLog(validationLog);
			return (result);
		}

		public virtual bool LoadData(string inputFile, out string validationLog)
		{
			validationLog = "";
			// Cleared first so a failed load leaves Process refusing to run.
			inputData = null;
			Data data = new Data();
			ArrayList vl;
			bool res = data.Load(inputFile, this, out vl);
			// Messages are passed back even on success, since adv elements dropped for bad movies
			// still log a line.
			if (vl.Count > 0)
			{
				validationLog = Utility.JoinLog(vl);
			}
			if (!res)
			{
				return (false);
			}

			inputData = data;
			return (true);
		}

		public virtual void Process()
		{
			if (inputData == null)
			{
				throw new System.Exception("Input data is not loaded.");
			}
			Processor p = new Processor(Config);
			ArrayList badEntries;
			// Runs with checking false, so files are written and the external program is started.
			// The list of bad records is not used here.
			p.Process(inputData, false, out badEntries);
		}

		public void SavePreset(string fn)
		{
			FileInfo presetFile = new FileInfo(fn);
			XmlSerializer serializer = new XmlSerializer(typeof(Settings));
			TextWriter writer = new StreamWriter(fn);
			// RelativePaths is applied to this new object, not to Config, so the live settings
			// keep their paths.
			Settings tempPreset = new Settings(Config);
			tempPreset.RelativePaths(presetFile.DirectoryName);
			serializer.Serialize(writer, tempPreset);
			writer.Close();
		}

		public static Settings LoadPreset(string fn)
		{
			FileInfo presetFile = new FileInfo(fn);
			XmlSerializer serializer = new XmlSerializer(typeof(Settings));
			Settings result;
			using (FileStream fs = new FileStream(fn, FileMode.Open))
				result = (Settings)serializer.Deserialize(fs);
			// Paths stored relative to the preset file are turned back into absolute ones. The
			// result is returned, not assigned to Config.
			result.AbsolutePaths(presetFile.DirectoryName);
			return (result);
		}

	}
}
