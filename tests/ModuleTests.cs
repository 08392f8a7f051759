/*
 * Checks Settings.isValid against the resource texts. A new two-text, one-movie Settings reports
 * every unset part in a fixed order. Once filled, a missing begin file and two texts with the same
 * pattern are reported instead. Clearing both of those makes it valid.
 */
using System;
using System.Collections;
using System.IO;
using TPL2TGA.Base;
using Xunit;
using Module = TPL2TGA.Base.Module;

namespace Tests
{
	public class ModuleTests
	{
		static string Text(string name)
		{
			return Utility.baseRes.GetString(name);
		}

		[Fact]
		public void ValidationNamesEveryMissingPartWithTheResourceTexts()
		{
			Settings s = new Settings(2, 1);
			ArrayList errors;
			Assert.False(s.isValid(out errors));
			string notSet = Text("errorNotSet");
			ArrayList expected = new ArrayList();
			expected.Add(string.Format(notSet, Text("optionFrwTitle")));
			expected.Add(string.Format(notSet, Text("optionWork")));
			// Each text reports its pattern, region and style, in that order, after its 1-based
			// number; the movie reports only its pattern.
			foreach (string n in new string[] { "1", "2" })
				foreach (string option in new string[] { "optionPattern", "optionRegion", "optionStyle" })
					expected.Add(Text("optionText") + " " + n + ": " + string.Format(notSet, Text(option)));
			expected.Add(Text("optionMovie") + " 1: " + string.Format(notSet, Text("optionPattern")));
			Assert.Equal(expected, errors);

			// Set but missing files and equal patterns are named too; each equal pair twice.
			string dir = MainFormTests.Folder();
			MainFormTests.Fill(s, dir);
			s.Begin = dir + "\\none.air";
			s.Texts[1].template = s.Texts[0].template;
			Assert.False(s.isValid(out errors));
			Assert.Equal(new object[] { string.Format(Text("errorFileNotFound"), s.Begin),
				Text("errorPatternsMatch"), Text("errorPatternsMatch") }, errors.ToArray());

			// With Begin empty and the patterns distinct, the filled settings pass, so an empty
			// Begin is not reported as unset.
			s.Begin = "";
			s.Texts[1].template = "Title2";
			Assert.True(s.isValid(out errors));
			Assert.Empty(errors);
		}
	}
}
