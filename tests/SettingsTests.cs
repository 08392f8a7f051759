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
			Assert.Equal("News_" + DateTime.Today.ToString("yyyy_MM_dd") + "_007_a", Settings.PictureFileName("  News", 0, 3, 7, "a"));
			Assert.Equal(DateTime.Today.ToString("dd_MM") + "_1234", Settings.PictureFileName(" ", 5, 3, 1234, ""));
		}

		[Fact]
		public void PresetKeepsPathsRelativeToItsFolderAndOthersAsTheyAre()
		{
			string job = ProcessTests.NewJob("");
			TPL2TGA.MovieTitle.Module m = new TPL2TGA.MovieTitle.Module();
			m.Config = new Settings(1, 1);
			m.Config.Module = "MovieTitle";
			m.Config.Work = job + "work.air";
			m.Config.Begin = job + "sub\\Begin.air";
			m.Config.FrwTitle = "C:\\Tools\\FrwTitle.exe";
			m.Config.Texts[0].region = "\\\\server\\share\\a.rgn";
			m.Config.Texts[0].style = job + "title.efc";
			m.Config.Texts[0].template = "Caption1";
			m.Config.Movies[0].basePath = job + "movies";
			m.SavePreset(job + "p.SP4OAPreset");

			Assert.Equal(job + "work.air", m.Config.Work);
			XmlDocument saved = new XmlDocument();
			saved.Load(job.TrimEnd('\\') + "/p.SP4OAPreset");
			Assert.Equal("work.air", saved.SelectSingleNode("/Settings/Work").InnerText);
			Assert.Equal("sub\\begin.air", saved.SelectSingleNode("/Settings/Begin").InnerText);
			Assert.Equal("c:\\tools\\frwtitle.exe", saved.SelectSingleNode("/Settings/FrwTitle").InnerText);
			Assert.Equal("movies", saved.SelectSingleNode("/Settings/Movies/MovieInfo/basePath").InnerText);

			Settings loaded = Module.LoadPreset(job + "p.SP4OAPreset");
			Assert.Equal("MovieTitle", loaded.Module);
			Assert.Equal(job + "work.air", loaded.Work);
			Assert.Equal(job + "sub\\begin.air", loaded.Begin);
			Assert.Equal("", loaded.End);
			Assert.Equal("c:\\tools\\frwtitle.exe", loaded.FrwTitle);
			Assert.Equal("\\\\server\\share\\a.rgn", loaded.Texts[0].region);
			Assert.Equal(job + "title.efc", loaded.Texts[0].style);
			Assert.Equal("Caption1", loaded.Texts[0].template);
			Assert.Equal(job + "movies", loaded.Movies[0].basePath);
		}
	}
}
