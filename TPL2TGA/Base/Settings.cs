/*
 * Holds one job's settings: four file paths (Begin, Work, End, FrwTitle), an array of TextInfo
 * entries and an array of MovieInfo entries. PictureFileName turns a TextInfo's prefix, date
 * format, digit count and postfix into an image name. isValid gathers localized error messages for
 * unset or missing files and for unset or repeated templates. RelativePaths and AbsolutePaths
 * rewrite the stored paths against a base directory. Texts and Movies stay null after the
 * parameterless constructor and must be assigned before validation, path conversion, copying or
 * the instance PictureFileName are used.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace TPL2TGA.Base
{
	public class Settings
	{
		public Settings()
		{
		}
		/// <summary>
		/// Fills both arrays with default entries so that every slot is non-null; a count of zero
		/// gives an empty array, not null.
		/// </summary>
		public Settings(int textCount, int movieCount)//for deserialize;
		{
			Texts = new TextInfo[textCount];
			for (int i = 0; i < Texts.Length; ++i)
			{
				Texts[i] = new TextInfo();
			}
			Movies = new MovieInfo[movieCount];
			for (int i = 0; i < Movies.Length; ++i)
			{
				Movies[i] = new MovieInfo();
			}
		}

		public class TextInfo
		{
			public TextInfo() { }
			/// <summary>
			/// Every field is a string or an int, so this copy shares nothing mutable with the
			/// source.
			/// </summary>
			public TextInfo(TextInfo ti){
				prefix = ti.prefix;
				date = ti.date;
				ciphers = ti.ciphers;
				postfix = ti.postfix;
				region = ti.region;
				style = ti.style;
				template = ti.template;
				type = ti.type;
			}
			public string prefix = "";
			/// <summary>
			/// Index into the format table inside PictureFileName, as listed below.
			/// </summary>
			public int date = 0;
			// 0 = yyyy_MM_dd
			// 1 = yyyy_dd_MM
			// 2 = yy_MM_dd
			// 3 = yy_dd_MM
			// 4 = MM_dd
			// 5 = dd_MM
			// 6 = dd_MM_yyyy
			// 7 = MM_dd_yyyy
			// 8 = dd_MM_yy
			// 9 = MM_dd_yy
			public int ciphers = 3, type = 0;
			// 1 - ciphers
			public string postfix = "", region = "", style = "", template = "";
			public enum MoveType
			{
				CRAWL = 0,
				ROLL,
				STATIC
			}
		}
		/// <summary>
		/// Index is zero-based and the tag is one-based, so 0 gives "Text1".
		/// </summary>
		public static string GetTextTagName(int index) { return "Text" + (index + 1); }
		public static string PictureFileName(string prefix, int date, int ciphers, int number, string postfix)
		{
			string[] dateControl = {
				"yyyy_MM_dd",
				"yyyy_dd_MM",
				"yy_MM_dd",
				"yy_dd_MM",
				"MM_dd",
				"dd_MM",
				"dd_MM_yyyy",
				"MM_dd_yyyy",
				"dd_MM_yy",
				"MM_dd_yy"
			};

			prefix = prefix.TrimStart();
			// An empty prefix adds no underscore, so the name starts directly with the date.
			if(prefix.Length > 0){
				prefix += "_";
			}
			if(postfix.Length > 0){
				postfix = "_" + postfix;
			}
			string numberText = number.ToString();
			// Zero padding only widens the number; a value with more digits than ciphers is kept
			// whole, so 1234 with 3 ciphers stays "1234".
			if(numberText.Length < ciphers){
				numberText = new string('0', (ciphers - numberText.Length)) + numberText;
			}
			// Worked example: prefix "News", date 0, ciphers 3, number 7, postfix "a" gives "News_" +
			// today's date as yyyy_MM_dd + "_007_a". Only the prefix is trimmed, and only at its
			// start; date must be 0 to 9 or the lookup throws.
			return prefix + System.DateTime.Today.ToString(dateControl[date]) + "_" + numberText + postfix;
		}
		/// <summary>
		/// Looks up the entry by textIndex, so an index outside Texts throws.
		/// </summary>
		public string PictureFileName(int textIndex, int number)
		{
			TextInfo ti = Texts[textIndex];
			return PictureFileName(ti.prefix, ti.date, ti.ciphers, number, ti.postfix);
		}
		/// <summary>
		/// Reports at most one error: "not set" with the localized option name when empty,
		/// otherwise "file not found" when the path does not exist; before prefixes the message,
		/// such as "Text 2: ".
		/// </summary>
		void CheckImportantFileOption(System.Collections.ArrayList errors, string optionValue, string optionResourceName, string before)
		{
			if (optionValue == "")
			{
				errors.Add(before + string.Format(Utility.baseRes.GetString("errorNotSet"), Utility.baseRes.GetString(optionResourceName)));
				
			}
			else
			{
				if (!Utility.FileExists(optionValue))
				{
					errors.Add(before + string.Format(Utility.baseRes.GetString("errorFileNotFound"), optionValue));
				}
			}
		}

		/// <summary>
		/// An empty value is accepted silently; only a non-empty path that does not exist is
		/// reported.
		/// </summary>
		void CheckNonImportantFileOption(System.Collections.ArrayList errors, string optionValue, string before)
		{
			if (optionValue != "" && !Utility.FileExists(optionValue))
			{
				errors.Add(before + string.Format(Utility.baseRes.GetString("errorFileNotFound"), optionValue));
			}
			
		}

		/// <summary>
		/// Collects every problem instead of stopping at the first, and returns true only when the
		/// list stays empty.
		/// </summary>
		public bool isValid(out ArrayList errors)
		{
			ResourceManager rm = Utility.baseRes;
			errors = new ArrayList();
			CheckImportantFileOption(errors, this.FrwTitle, "optionFrwTitle", "");
			CheckImportantFileOption(errors, this.Work, "optionWork", "");
			CheckNonImportantFileOption(errors, this.Begin, "");
			CheckNonImportantFileOption(errors, this.End, "");
			string before;
			for (int i = 0; i < Texts.Length; ++i)
			{
				before = rm.GetString("optionText") + " " + (i + 1).ToString() + ": ";
				TextInfo ti = Texts[i];
				if (ti.template == "")
				{
					errors.Add(before + string.Format(rm.GetString("errorNotSet"), rm.GetString("optionPattern")));
				}
				CheckImportantFileOption(errors, ti.region, "optionRegion", before);
				CheckImportantFileOption(errors, ti.style, "optionStyle", before);
			}

			// Every ordered pair is checked, so two entries sharing a template add the message
			// twice (i=0,j=1 and i=1,j=0), and three sharing one add it six times. Empty templates
			// are skipped, having been reported above.
			for (int i = 0; i < Texts.Length; ++i)
			{
				for (int j = 0; j < Texts.Length; ++j)
				{
					if (j != i && Texts[i].template == Texts[j].template && Texts[i].template != "")
					{
						errors.Add(rm.GetString("errorPatternsMatch"));
					}
				}
			}

			for (int i = 0; i < Movies.Length; ++i)
			{
				before = rm.GetString("optionMovie") + " " + (i + 1).ToString() + ": ";
				MovieInfo mi = Movies[i];
				// Movies are only checked for a template; basePath and crossfade are not
				// validated.
				if (mi.template == "")
				{
					errors.Add(before + string.Format(rm.GetString("errorNotSet"), rm.GetString("optionPattern")));
				}
			}

			for (int i = 0; i < Movies.Length; ++i)
			{
				for (int j = 0; j < Movies.Length; ++j)
				{
					if (j != i && Movies[i].template == Movies[j].template && Movies[i].template != "")
					{
						errors.Add(rm.GetString("errorPatternsMatch"));
					}
				}
			}

			if (errors.Count > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Deep copy of both arrays; pathAir and pathData are not copied and keep "".
		/// </summary>
		public Settings(Settings s)
		{
			this.Module = s.Module;
			this.Version = s.Version;
			this.Begin = s.Begin;
			this.Work = s.Work;
			this.End = s.End;
			this.FrwTitle = s.FrwTitle;

			this.pathPreset = s.pathPreset;
			this.pathInput = s.pathInput;
			
			this.Texts = new TextInfo[s.Texts.Length];
			for (int i = 0; i < s.Texts.Length; ++i)
			{
				this.Texts[i] = new TextInfo(s.Texts[i]);
			}

			this.Movies = new MovieInfo[s.Movies.Length];
			for (int i = 0; i < s.Movies.Length; ++i)
			{
				this.Movies[i] = new MovieInfo(s.Movies[i]);
			}
		}

		public class MovieInfo
		{
			public string template = "";
			public string basePath = "";
			public int noWait = 0;
			public string crossfade = "";

			public MovieInfo() { }
			/// <summary>
			/// noWait becomes 1 only when the timecode ends in ")", so "(00:00:10.00)" gives 1
			/// while "00:00:10.00" or "" gives 0; basePath stays "".
			/// </summary>
			public MovieInfo(string timecode, string crossfade, string template)
			{
				if (timecode != "" && timecode.EndsWith(")"))
					this.noWait = 1;
				this.crossfade = crossfade;
				this.template = template;
			}
			public MovieInfo(MovieInfo mi)
			{
				this.template = mi.template;
				this.basePath = mi.basePath;
				this.noWait = mi.noWait;
				this.crossfade = mi.crossfade;
			}

		}

		public TextInfo[] Texts = null;
		public MovieInfo[] Movies = null;
		public string Module = "", Version = "1.0", Begin = "", Work = "", End = "", FrwTitle = "";
		/// <summary>
		/// XmlIgnore keeps these four paths out of XmlSerializer output, while the arrays and the
		/// strings above are written.
		/// </summary>
		[XmlIgnore]
		public string pathPreset = "", pathInput = "", pathAir = "", pathData = "";
		
		/// <summary>
		/// Only file path fields change; templates, prefixes and postfixes are left as they are.
		/// AbsolutePaths converts the same fields back.
		/// </summary>
		public void RelativePaths(string path)
		{
			Begin = Utility.GetRelativePath(path, Begin);
			Work = Utility.GetRelativePath(path, Work);
			End = Utility.GetRelativePath(path, End);
			FrwTitle = Utility.GetRelativePath(path, FrwTitle);

			foreach (TextInfo ti in this.Texts)
			{
				ti.region = Utility.GetRelativePath(path, ti.region);
				ti.style = Utility.GetRelativePath(path, ti.style);
			}

			foreach (MovieInfo mi in this.Movies)
			{
				mi.basePath = Utility.GetRelativePath(path, mi.basePath);
			}
		}

		public void AbsolutePaths(string path)
		{
			// The base gets a trailing backslash before each GetAbsolutePath call, so "C:\job"
			// becomes "C:\job\"; RelativePaths passes its path unchanged.
			if (!path.EndsWith("\\")) path += "\\";
			Begin = Utility.GetAbsolutePath(path, Begin);
			Work = Utility.GetAbsolutePath(path, Work);
			End = Utility.GetAbsolutePath(path, End);
			FrwTitle = Utility.GetAbsolutePath(path, FrwTitle);

			foreach (TextInfo ti in this.Texts)
			{
				ti.region = Utility.GetAbsolutePath(path, ti.region);
				ti.style = Utility.GetAbsolutePath(path, ti.style);
			}

			foreach (MovieInfo mi in this.Movies)
			{
				mi.basePath = Utility.GetAbsolutePath(path, mi.basePath);
			}
		}
		
	}

}
