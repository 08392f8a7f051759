/*
 * Checks how Settings.PictureFileName joins its parts. It also checks how SavePreset and
 * Module.LoadPreset store paths: those under the preset's folder are saved relative, every saved
 * path is lower-cased, and loading joins the relative ones back onto the folder.
 */
using System;
using System.IO;
using System.Xml;
using TPL2TGA.Base;
using Xunit;

namespace Tests
{
	public class SettingsTests
	{
		[Fact]
		public void PictureFileNameJoinsPrefixDateNumberAndPostfix()
		{
			// The prefix's leading spaces are dropped. Date index 0 gives yyyy_MM_dd, three
			// ciphers pad 7 to 007, and the postfix follows after "_".
			Assert.Equal("News_" + DateTime.Today.ToString("yyyy_MM_dd") + "_007_a", Settings.PictureFileName("  News", 0, 3, 7, "a"));
			// A blank prefix adds nothing, date index 5 gives dd_MM, and a number wider than the
			// ciphers is written in full.
			Assert.Equal(DateTime.Today.ToString("dd_MM") + "_1234", Settings.PictureFileName(" ", 5, 3, 1234, ""));
		}

		[Fact]
		public void PresetKeepsPathsRelativeToItsFolderAndOthersAsTheyAre()
		{
			string job = ProcessTests.NewJob("");
			TPL2TGA.MovieTitle.Module m = new TPL2TGA.MovieTitle.Module();
			m.Config = new Settings(2, 1);
			m.Config.Module = "MovieTitle";
			m.Config.Work = job + "work.air";
			m.Config.Begin = job + "sub\\Begin.air";
			m.Config.FrwTitle = "C:\\Tools\\FrwTitle.exe";
			m.Config.Texts[0].region = "\\\\server\\share\\a.rgn";
			m.Config.Texts[0].style = job + "title.efc";
			m.Config.Texts[0].template = "Caption1";
			// A folder whose name the preset's folder name only extends is another folder.
			string sibling = job.Substring(0, job.Length - 2) + "\\a.rgn";
			m.Config.Texts[1].region = sibling;
			m.Config.Movies[0].basePath = "/opt/Movies";
			// Paths from the file dialogs here are rooted at "/" and joined with "/".
			m.Config.End = job.TrimEnd('\\') + "/sub/end.air";
			m.SavePreset(job + "p.SP4OAPreset");

			// Saving leaves the settings in memory with their full paths.
			Assert.Equal(job + "work.air", m.Config.Work);
			XmlDocument saved = new XmlDocument();
			saved.Load(job.TrimEnd('\\') + "/p.SP4OAPreset");
			Assert.Equal("work.air", saved.SelectSingleNode("/Settings/Work").InnerText);
			// Begin under sub\ is stored relative and lower-cased, so "Begin.air" becomes
			// "begin.air".
			Assert.Equal("sub\\begin.air", saved.SelectSingleNode("/Settings/Begin").InnerText);
			Assert.Equal("c:\\tools\\frwtitle.exe", saved.SelectSingleNode("/Settings/FrwTitle").InnerText);
			Assert.Equal("/opt/movies", saved.SelectSingleNode("/Settings/Movies/MovieInfo/basePath").InnerText);
			Assert.Equal("sub/end.air", saved.SelectSingleNode("/Settings/End").InnerText);
			// The sibling path begins with the same text as the preset's folder but is stored
			// whole, only lower-cased.
			Assert.Equal(sibling.ToLower(), saved.SelectSingleNode("/Settings/Texts/TextInfo[2]/region").InnerText);

			Settings loaded = Module.LoadPreset(job + "p.SP4OAPreset");
			Assert.Equal("MovieTitle", loaded.Module);
			// Relative paths are joined back onto the preset's folder, with the same text job has;
			// separators are kept as saved.
			Assert.Equal(job + "work.air", loaded.Work);
			Assert.Equal(job + "sub\\begin.air", loaded.Begin);
			Assert.Equal(job + "sub/end.air", loaded.End);
			Assert.Equal("c:\\tools\\frwtitle.exe", loaded.FrwTitle);
			Assert.Equal("\\\\server\\share\\a.rgn", loaded.Texts[0].region);
			Assert.Equal(job + "title.efc", loaded.Texts[0].style);
			// The template word keeps its case; only the paths were lower-cased.
			Assert.Equal("Caption1", loaded.Texts[0].template);
			Assert.Equal("/opt/movies", loaded.Movies[0].basePath);
		}
	}
}
