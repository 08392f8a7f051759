// Stand-in for the region components' COM type library LogotypeLib (interop): the interfaces and
// structs of a title region component, with the members the title-object library calls.
using System;
using System.Runtime.InteropServices;
using SLLogTypeLib;

namespace LogotypeLib
{
	[StructLayout(LayoutKind.Sequential)]
	public struct tagSIZE
	{
		public int cx;
		public int cy;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagPOINT
	{
		public int x;
		public int y;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagRECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	/// <summary>Description of one property of a region component.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MELVETROPropertyInfo
	{
		/// <summary>Identifier the component's GetPropertyValue/SetPropertyValue take.</summary>
		public int id;
		[MarshalAs(UnmanagedType.LPWStr)] public string name;
		[MarshalAs(UnmanagedType.LPWStr)] public string category;
		[MarshalAs(UnmanagedType.LPWStr)] public string description;
		/// <summary>Nonzero: the property cannot be changed (and is not saved).</summary>
		public int readOnly;
		/// <summary>Nonzero: the property holds a file name.</summary>
		public int fileName;
	}

	/// <summary>Calls a region component makes back to its host.</summary>
	[ComImport, Guid("5E0B7C21-8A44-4C1F-B3D2-91E6F0A4C302"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISLTMTitleCallback
	{
		void OnPropertyValueChanged(int index);
		void OnPropertyInfoChanged(int index);
	}

	/// <summary>The design interface of a region component.</summary>
	[ComImport, Guid("5E0B7C22-8A44-4C1F-B3D2-91E6F0A4C302"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISLTMTitleDesign
	{
		void Init(tagSIZE gridSize, ISLTMTitleCallback callback, int designMode);
		void BeginInit();
		void EndInit();
		string name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
		string Description { [return: MarshalAs(UnmanagedType.BStr)] get; }
		int zOrder { get; }
		int zOrderBase { get; set; }
		int AlignToGrid { get; }
		tagSIZE TargetSize { get; set; }
		tagRECT Rect { get; set; }
		tagPOINT Location { get; set; }
		tagSIZE Size { get; set; }
		int PropertyCount { get; }
		MELVETROPropertyInfo GetPropertyInfo(int index);
		object GetPropertyValue(int id);
		void SetPropertyValue(int id, object value);
	}

	/// <summary>The runtime interface of a region component.</summary>
	[ComImport, Guid("5E0B7C23-8A44-4C1F-B3D2-91E6F0A4C302"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IVelvaRo2
	{
		void Init([MarshalAs(UnmanagedType.IUnknown)] object target, [MarshalAs(UnmanagedType.IUnknown)] object resHolder, int zOrder, int frameRate);
		void Uninit();
		int Status { get; }
		void Start(int atShot, int tDuration);
		void Stop(int atShot, int tDuration);
		void Abort(int tDuration);
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFileMask();
		void LoadTask([MarshalAs(UnmanagedType.BStr)] string fileName);
		string TaskName { [return: MarshalAs(UnmanagedType.BStr)] get; }
		int Loopped { get; set; }
		void GetPlayInfo(out int currTime, out int restTime, out int allDuration, out int loopped);
		void GetTaskInfo([MarshalAs(UnmanagedType.BStr)] string fileName, out int loop, out int duration);
	}

	/// <summary>Transparency of a region component.</summary>
	[ComImport, Guid("5E0B7C24-8A44-4C1F-B3D2-91E6F0A4C302"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISLTMTitleCommonAlpha
	{
		int Alpha { get; set; }
		void Interpolate(int tStart, int tDuration, int toAlpha);
	}

	/// <summary>Hosts a component that lacks the design interface, forwarding to it by clsid.</summary>
	[ComImport, Guid("5E0B7C25-8A44-4C1F-B3D2-91E6F0A4C302"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISLTMTitleWrapper
	{
		void Init(tagSIZE gridSize, ISLTMTitleCallback callback, int designMode, ref Guid clsid);
	}

	/// <summary>Optional: a component that writes to the host's log.</summary>
	[ComImport, Guid("5E0B7C26-8A44-4C1F-B3D2-91E6F0A4C302"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISLTMTitleLog
	{
		void SetLogingObject(ISLLogging log);
	}
}
