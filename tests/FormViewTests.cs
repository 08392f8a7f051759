using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TPL2TGA.Base;
using Xunit;

namespace Tests
{
	public class FormViewTests
	{
		[Fact]
		public void ClosingViewersEndsTheirBookkeeping()
		{
			string fn = Path.GetTempFileName();
			File.WriteAllText(fn, "titleObjLoad a 0 Title1\n");
			int opened = -1, left = -1;
			// EndFileShowAll loops until each closed window has removed itself, so it runs on a
			// thread that may be abandoned.
			Thread t = new Thread(() =>
			{
				Utility.ShowFile(fn);
				Utility.ShowFile(fn);
				// Reloading a window with its own file keeps it tracked.
				Utility.ReloadFileShow(fn, fn);
				Utility.ShowFile(fn);
				opened = Application.OpenForms.Count;
				Utility.EndFileShowAll();
				left = Application.OpenForms.Count;
			});
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			Assert.True(t.Join(20000), "EndFileShowAll did not end");
			Assert.Equal(1, opened);
			Assert.Equal(0, left);
		}
	}
}
