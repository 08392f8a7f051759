// Stand-in for the host's toolkit COM type library SLTOOLKITLib (interop): the titling target and
// resource holder the host hands a title object, and the interfaces through which the host drives
// a title object, with the members the title object has for them. Status is typed with the
// title-object library's MELVETRORunTimeStatus, so this stand-in refers to that library.
using System;
using System.Runtime.InteropServices;
using MELVETROTitleCommon;

namespace SLTOOLKITLib
{
	/// <summary>Frame parameters of a titling target.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CTargetParams
	{
		/// <summary>Frame width in pixels.</summary>
		public int m_DX;
		/// <summary>Frame height in pixels.</summary>
		public int m_DY;
	}

	/// <summary>The video frame titles are drawn on.</summary>
	[Guid("9C2F4A61-3B7E-4D05-8A1C-6E2D7F903B01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISLTitleTarget
	{
		CTargetParams GetTargetParams();
	}

	/// <summary>Access to the host's resources (mattes, animation and still sources, fonts, logos).</summary>
	[Guid("9C2F4A62-3B7E-4D05-8A1C-6E2D7F903B01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISLResourceHolder
	{
	}

	/// <summary>A title object as the host plays it.</summary>
	[Guid("9C2F4A63-3B7E-4D05-8A1C-6E2D7F903B01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IVelvaRo
	{
		void Start(double tStart, double tDuration);
		void Stop(double tStart, double tDuration);
		void Abort(double tDuration);
		MELVETRORunTimeStatus Status { get; }
		string TaskFileMask { [return: MarshalAs(UnmanagedType.BStr)] get; }
		string TaskFileName { [return: MarshalAs(UnmanagedType.BStr)] get; }
		void LoadTask([MarshalAs(UnmanagedType.BStr)] string fileName);
		bool Loopped { get; set; }
		double GetTaskInfo([MarshalAs(UnmanagedType.BStr)] string fileName, out bool loop);
	}

	[Guid("9C2F4A64-3B7E-4D05-8A1C-6E2D7F903B01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IVelvaRo2 : IVelvaRo
	{
		void GetPlayInfo(out double currTime, out double restTime, out double allDuration, out bool loopped);
	}

	[Guid("9C2F4A65-3B7E-4D05-8A1C-6E2D7F903B01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IVelvaRo3 : IVelvaRo2
	{
		double GetTaskInfoNew([MarshalAs(UnmanagedType.BStr)] string fileName, out bool loop, out uint hr, [MarshalAs(UnmanagedType.BStr)] out string errorMsg);
	}

	/// <summary>Transparency of a title object.</summary>
	[Guid("9C2F4A66-3B7E-4D05-8A1C-6E2D7F903B01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISLTMTitleCommonAlpha
	{
		int Alpha { get; set; }
		void Interpolate(double tStart, double tDuration, int toAlpha);
	}

	/// <summary>The settings form of a title object.</summary>
	[Guid("9C2F4A67-3B7E-4D05-8A1C-6E2D7F903B01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISLTMTitleObjectProperties
	{
		void ShowDialog(IntPtr hwnd);
		void Show(IntPtr hwnd);
	}
}
