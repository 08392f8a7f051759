using System;

namespace TPL2TGA.Base
{
	/// <summary>
	/// Finds a module, that given file loads.
	/// </summary>
	public class ModuleManager
	{
		private Module[] allModules;

		public ModuleManager()
		{
			// The order here fixes the indexes used by getModule(int).
			allModules = new Module[2];
			allModules[0] = new DoubleTitles.Module();
			allModules[1] = new MovieTitle.Module();
		}

		/// <summary>
		/// Получает по имени модуля.
		/// </summary>
		public Module getModule(string Name)
		{
			foreach (Module mdl in allModules)
			{
				if (mdl.GetName() == Name)
				{
					return (mdl);
				}
			}
			return null;
		}

		/// <summary>
		/// Получает по номеру модуля, номер это порядок, в котором модули
		/// указаны в вышезаданном конструкторе.
		/// </summary>
		public Module getModule(int index)
		{
			if (index < 0 || index >= allModules.Length)
			{
				return (null);
			}
			return (allModules[index]);
		}

		/// <summary>
		/// Получает по расширению input-файла модуля.
		/// </summary>
		public Module getModuleByFileExtension(string ext)
		{
			// Accepts an extension with or without its leading dot, e.g. ".MovieTitle" and
			// "MovieTitle" match alike.
			if (ext.StartsWith("."))
			{
				ext = ext.Substring(1, ext.Length - 1);
			}
			foreach (Module mdl in allModules)
			{
				if (mdl.GetInputFileExtension() == ext)
				{
					return (mdl);
				}
			}
			return (null);
		}

		public int getModuleCount()
		{
			return (allModules.Length);
		}
	}
}
