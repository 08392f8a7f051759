// Stand-in for the external wrapper component (TitleProjectBase.CLSID_ExternalWrapper), which hosts
// a component lacking the design interface. No such component is registered here, so it refuses
// every clsid as Windows does an unregistered one.
using System;
using System.Runtime.InteropServices;
using LogotypeLib;

namespace ComStandIns
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class ExternalWrapper : ISLTMTitleWrapper
	{
		public const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

		public void Init(tagSIZE gridSize, ISLTMTitleCallback callback, int designMode, ref Guid clsid)
		{
			throw new COMException("Class not registered: " + clsid, REGDB_E_CLASSNOTREG);
		}
	}
}
