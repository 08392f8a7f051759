// Stand-in for the CLSID entries of Windows' registry: which class COM creates for a CLSID.
// ole32.c (the COM runtime stand-in) calls Create for every CoCreateInstance.
using System;
using System.Runtime.InteropServices;
using MELVETROTitleCommon;

namespace ComStandIns
{
	public static class ComClasses
	{
		/// <summary>
		/// The IUnknown of a new instance of the class registered for clsid; an unregistered clsid
		/// gets an object that has none of the components' interfaces.
		/// </summary>
		public static IntPtr Create(string clsid)
		{
			Guid id = new Guid(clsid);
			object component;
			if (id == CrawlRegion.Clsid)
				component = new CrawlRegion();
			else if (id == TitleProjectBase.CLSID_ExternalWrapper)
				component = new ExternalWrapper();
			else
				component = new Unregistered();
			return Marshal.GetIUnknownForObject(component);
		}

		[ComVisible(true)]
		public class Unregistered
		{
		}
	}
}
