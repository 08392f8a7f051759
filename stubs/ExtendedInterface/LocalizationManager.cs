// Stand-in for ExtendedInterface.Localization.LocalizationManager of the ExtendedInterface helper
// library (not in this repository): reads the strings of the LocStringsResource that sits in the
// given type's namespace, from the given type's assembly.
using System;
using System.Collections;
using System.Resources;

namespace ExtendedInterface.Localization
{
	public class LocalizationManager
	{
		private static readonly LocalizationManager _inst = new LocalizationManager();
		public static LocalizationManager Inst
		{
			get { return _inst; }
		}

		private readonly Hashtable _managers = new Hashtable();

		private ResourceManager GetManager(Type type)
		{
			string baseName = type.Namespace + ".LocStringsResource";
			string key = baseName + ", " + type.Assembly.FullName;
			lock (_managers)
			{
				ResourceManager manager = (ResourceManager)_managers[key];
				if (manager == null)
				{
					manager = new ResourceManager(baseName, type.Assembly);
					_managers[key] = manager;
				}
				return manager;
			}
		}

		/// <summary>The string named key; null when the resource holds no such string.</summary>
		public string GetString(Type type, string key)
		{
			return GetManager(type).GetString(key);
		}

		public string Format(Type type, string key, params object[] args)
		{
			return String.Format(GetString(type, key), args);
		}

		/// <summary>Format, prefixed with the name of the object the message is about.</summary>
		public string FormatP(Type type, string name, string key, params object[] args)
		{
			return name + ": " + Format(type, key, args);
		}
	}
}
