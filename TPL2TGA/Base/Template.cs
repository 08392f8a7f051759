/*
 * Reads a script text file and scans it with regular expressions for titleObjLoad lines and movie
 * lines. Setting FileName runs the load, after which the getters report the title names and movie
 * entries found. GetReplacedText does plain substring replacement on the loaded text. The static
 * ReplaceText rewrites matching titleObjLoad lines in a caller's buffer so they end in a new name.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;
using System.Security.Permissions;


namespace TPL2TGA.Base
{
	public class Template
	{
		private string fileName;
		private string Text;
		/// <summary>
		/// Maps each title name to 0 when its line has no timecode and 1 when it has one; a
		/// repeated name keeps a single key and the last value.
		/// </summary>
		private Hashtable textWords;
		private Settings.MovieInfo[] movieWords;
		public Template()
		{
			textWords = new Hashtable();
			movieWords = new Settings.MovieInfo[0];
		}

		public string GetText()
		{
			return Text;
		}

		/// <summary>
		/// Replacements run in order over the whole text, so a later pattern can match text
		/// produced by an earlier one; Replaces needs at least as many items as Patterns.
		/// </summary>
		public string GetReplacedText(string[] Patterns, string[] Replaces)
		{
			StringBuilder sb = new StringBuilder(Text);
			for (int i = 0; i < Patterns.Length; i++)
			{
				sb.Replace(Patterns[i], Replaces[i]);
			}
			return sb.ToString();
		}

		public string FileName
		{
			get { return fileName; }
			set { this.Load(value); }
		}

		private void Load(string fn)
		{
			fileName = fn;
			// A missing file keeps the new name but leaves Text and both tables from the previous
			// load.
			if (!File.Exists(fileName))
			{
				return;
			}
		
			StreamReader sr = new StreamReader(fileName, System.Text.Encoding.Default);
			Text = sr.ReadToEnd();
			if (!Text.EndsWith("\n"))
			{
				Text = Text + "\n";
			}

			sr.Close();
			
			// Groups: 2 is a clock timecode, 3 a literal "0", 4 a bracketed option, 5 the rest of
			// the line. "titleObjLoad o1 (00:00:05.00) [x] Hi" stores "Hi" with 1.
			Regex regex = new Regex(
						"titleObjLoad\\s+" +
						"\\S+\\s+" +
						"((\\(?\\d+:\\d+:\\d+\\.\\d+\\)?)|(0))?" + "\\s*" + // timecode
						@"(\[.*\]\s*)?" + @"([^\n\r]*)" // option line
			);
			MatchCollection mc = regex.Matches(Text);
			textWords.Clear();
			foreach (Match m in mc)
			{
				
				string s = m.Groups[5].Value.Trim();
				// A literal "0" timecode also stores 1; only an absent timecode stores 0.
				if ((m.Groups[2].Value == "") && (m.Groups[3].Value == ""))
				{
					textWords[s] = 0;
				}
				else
				{
					textWords[s] = 1;
				}
			}
			regex = new Regex(
				@"(" +
				@"movie\s+" +
				@"(\(?\d+:\d+:\d+.\d+\)?)?" +
				@"\s*(\[\d+.\d+\])?\s*" +
				@"([^\n\r]+))");
			mc = regex.Matches(Text);
			movieWords = new Settings.MovieInfo[mc.Count];
			int mi_id = 0;
			foreach (Match m in mc)
			{
				movieWords[mi_id++] = new Settings.MovieInfo(m.Groups[2].Value.Trim(), m.Groups[3].Value.Trim(), m.Groups[4].Value.Trim());
			}
		}

		public string[] GetTextWords()
		{
			string[] res = new string[textWords.Count];
			int id = 0;
			// Hashtable order is unspecified, so names need not come back in file order.
			foreach(DictionaryEntry de in textWords){
				res[id++] = (string)(de.Key);
			}
			return res;
		}

		public string[] GetMovieWords()
		{
			string[] res = new string[movieWords.Length];
			for (int i = 0; i < res.Length; i++){
				res[i] = movieWords[i].template;
			}
			return res;
		}

		public Settings.MovieInfo GetMovieWordByIndex(int i)
		{
			if (i < 0 || i >= movieWords.Length)
			{
				return null;
			}
			return movieWords[i];
		}

		/// <summary>
		/// Returns false when no line matches. For each match it rebuilds the line prefix with "0"
		/// for an absent timecode, keeps the options and appends replace, so "titleObjLoad t1 [a]
		/// Old" with "Old" and "New" becomes "titleObjLoad t1 0 [a] New". Text after the pattern on
		/// that line stays in place, and each copy of the matched text in source is replaced.
		/// </summary>
		static public bool ReplaceText(StringBuilder source, string pattern, string replace)
		{
			string re_s = @"titleObjLoad\s+(\S+)\s+((\(?\d+:\d+:\d+\.\d+\)?)|(0))?\s*(\[.*\]\s*)?" + Regex.Escape(pattern);
			Regex regex = new Regex(re_s);
			MatchCollection matches = regex.Matches(source.ToString());
			if (matches.Count == 0)
			{
				return false;
			}
			foreach (Match m in matches)
			{
				StringBuilder sb = new StringBuilder("titleObjLoad " + m.Groups[1].Value + " ");
				if (m.Groups[2].Value == "")
					sb.Append("0");
				else
					sb.Append(m.Groups[2]);
				sb.Append(" ");
				sb.Append(m.Groups[5].Value);

				sb.Append(replace);

				source.Replace(m.Groups[0].Value, sb.ToString());
			}
			return true;
		}

		public bool NoTitles() { return textWords.Count == 0; }
		public bool NoMovies() { return movieWords.Length == 0; }
	}
}
