/*
 * Wraps a COM title component chosen by CLSID, exposes its design, run-time and alpha interfaces,
 * and mirrors its properties into a property bag that is read from and written to a "region" XML
 * element. A region is built either by the run-time constructor, which creates the component and
 * then sets position and name, or by the deserialization constructor, whose first
 * DeserializeProperties call creates the component before the XML properties are applied. Init
 * gives the component a free z-order slot in a static table shared by all regions, and Dispose
 * frees that slot and releases the COM object. Names are kept unique among siblings by asking the
 * parent, and geometry is converted between System.Drawing types and the component's tag structs.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using MELVETROTitleCommon.TitleProperties;
using LogotypeLib;
using ExtendedInterface.Windows.Forms;
using SLLogTypeLib;
using System.Xml;

namespace MELVETROTitleCommon
{
	/// <summary>
	/// TitleRegionBase
	/// </summary>
	public class TitleRegionBase : IDisposable, ISLTMTitleCallback
	{
		/// <summary>
		/// Grid size returned by GridSize when the region has no parent.
		/// </summary>
		public const int defAlignX = 16;
		public const int defAlignY = 2;

		/// <summary>
		/// Shared by every region: absolute z-order mapped to its region. Init adds entries,
		/// Dispose removes them, and ResetCount empties it for all regions at once.
		/// </summary>
		public static System.Collections.Hashtable ZOrderCollection = new Hashtable();
		public static void ResetCount()
		{
			ZOrderCollection.Clear();
		}
		#region Properties
		//interface to the region's DLL
		private ISLTMTitleDesign					_design				=	null;
		public ISLTMTitleDesign						Design
		{	get	{ return _design; }	}
		
		private IVelvaRo2					_iRunTime			=	null;
		public IVelvaRo2					IRunTime
		{	get	{ return _iRunTime; }	}

		private ISLTMTitleCommonAlpha				_iCommonAlpha		=	null;
		public	ISLTMTitleCommonAlpha				ICommonAlpha
		{	get	{ return _iCommonAlpha; }	}

		/// <summary>
		/// Passed to the component's Init as 1 for design mode and 0 otherwise.
		/// </summary>
		public readonly bool	_designMode;

		/// <summary>
		/// Stays Guid.Empty until CreateIDesign runs. DeserializeProperties uses that to decide
		/// whether to create the component or only check the CLSID.
		/// </summary>
		protected System.Guid	_titleClsid			=	Guid.Empty;

		private TitlePropertyBag	_properties		=	new TitlePropertyBag();
		public PropertyBag		Properties
		{
			get	{ return _properties; }
		}

		/// <summary>
		/// The region's own flag; IsVisible also requires the parent to be visible.
		/// </summary>
		private bool			_visible	=	true; 

		private TitleObjectBase	_parent				=	null;
		protected TitleObjectBase ParentBase
		{
			get	{ return _parent; }
			set	{ _parent = value; }
		}
		
		
		#endregion
		#region construction and destruction
		
		protected	object			_titleComObject	= null;


		//dispose
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected bool	disposed	= false;
		/// <summary>
		/// Managed cleanup (z-order slot, property specs, run-time Uninit) runs only from
		/// Dispose(); both paths drop the interface references and release the COM object.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if(disposing)
				{
					if (Design != null)
					{
						// A zero z-order is treated as not registered, so nothing is removed from
						// the shared table.
						int zOrder	=	Design.zOrder;
						if (0 != zOrder)
							ZOrderCollection.Remove(zOrder);
					}
					_properties.Properties.Clear();
					IRunTime.Uninit();
				}

				//release interfaces
				_iRunTime		=	null;
				_design			=	null;
				_iCommonAlpha	=	null;
				if(_titleComObject != null)
				{
					Marshal.ReleaseComObject(_titleComObject);
				}
				_titleComObject = null;
			}
			disposed = true;
		}

		//finalize
		~TitleRegionBase()
		{
			Dispose(false);
		}

		//create the DLL and design interfaces
		protected void CreateIDesign(Guid clsid, Size screenSize)
		{
			// Stored before creation; Save writes this value and CheckTask compares incoming
			// CLSIDs against it.
			_titleClsid	=	clsid;

			try
			{
				//create the title DLL
				_titleComObject	=	Activator.CreateInstance(Type.GetTypeFromCLSID(_titleClsid,true));
                
				// A component without ISLTMTitleDesign is released and hosted instead by the
				// external wrapper, which receives the real CLSID through Init and then serves as
				// the design interface.
				if(!(_titleComObject is ISLTMTitleDesign))
				{
					Marshal.ReleaseComObject(_titleComObject);
					_titleComObject	=	Activator.CreateInstance(Type.GetTypeFromCLSID(TitleProjectBase.CLSID_ExternalWrapper));
					ISLTMTitleWrapper wrap =	(ISLTMTitleWrapper)_titleComObject;	
					tagSIZE initSize;
					initSize.cx		=	ParentBase.GridSize.Width;
					initSize.cy		=	ParentBase.GridSize.Height;
					// The initial size is the parent's grid size, and this region is handed over
					// as the callback for property change notifications.
					wrap.Init(initSize,this,(_designMode ? 1 : 0),ref clsid);
					wrap = null;
					_design			=	(ISLTMTitleDesign)_titleComObject;
				}
				else
				{
					_design			=	(ISLTMTitleDesign)_titleComObject;
					tagSIZE initSize;
					initSize.cx		=	ParentBase.GridSize.Width;
					initSize.cy		=	ParentBase.GridSize.Height;
					Design.Init(initSize,this,(_designMode ? 1 : 0));
				}
				// These casts throw if the object lacks an interface; the general catch below then
				// cleans up and rethrows as SLExceptionCreateRegion.
				_iRunTime		=	(IVelvaRo2)_titleComObject;
				_iCommonAlpha	=	(ISLTMTitleCommonAlpha)_titleComObject;

				// Logging support is optional for the component.
				ISLTMTitleLog tmLog = _titleComObject as ISLTMTitleLog;
				if(null != tmLog)
					tmLog.SetLogingObject(this.TitleLog.ISLLogging);
			}
			catch (COMException comException)
			{
				//clean up
				_iRunTime		=	null;
				// Both handlers release whatever was created, so a failed creation leaves no
				// interface references behind.
				_design			=	null;
				_iCommonAlpha	=	null;
				if(_titleComObject != null)
				{
					Marshal.ReleaseComObject(_titleComObject);
				}
				_titleComObject = null;
                
				//throw region create exception
				throw new SLExceptionCreateRegion(this.TitleLog, comException.Message, comException);
			}
			catch (Exception exception)
			{
				//clean up
				_iRunTime		=	null;
				_design			=	null;
				_iCommonAlpha	=	null;
				if(_titleComObject != null)
				{
					Marshal.ReleaseComObject(_titleComObject);
				}
				_titleComObject = null;

				//throw region create exception
				throw new SLExceptionCreateRegion(this.TitleLog, exception.Message, exception);
			}
            
			// Runs only after creation succeeded, because it and the loop below go through Design.
			SetScreenSize(screenSize);

			//add properties to the PropertySpec
			int propCount	=	Design.PropertyCount;
			// Each component property gets a spec, in the component's index order, so a bag index
			// matches the component's property index.
			for (int i=0;i<propCount;i++)
			{
				LogotypeLib.MELVETROPropertyInfo	propInfo	=	Design.GetPropertyInfo(i);
				TitlePropertySpec				propSpec	=	TitlePropertySpec.Create(this,propInfo);
				_properties.Properties.Add(propSpec);
			}

			Design.zOrderBase	=	ParentBase.ZOrderBaseReal;
		}

		#endregion
		#region construction and destruction (run time only)

		//run time constructor
		public TitleRegionBase(bool designMode, TitleObjectBase parent, Guid clsid, Rectangle rc)
		{
			try
			{
				_parent			=	parent;
				_designMode		=	designMode;
				// _parent must be set first: CreateIDesign reads the parent's grid size and
				// z-order base.
				CreateIDesign(clsid,ParentBase.ScreenSize);
				// The Location and Rect setters swallow ArgumentException, so a rejected value
				// leaves the component's previous geometry in place.
				Location		=	new Point(rc.Left, rc.Top);
				Rect			=	rc;
				// Replaces the component's default name with one unique among the parent's
				// regions.
				Design.name		=	GetUniqueName(Design.name);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public virtual void Init(object target, object resHolder, ref int zOrder)
		{
			// Only a component without a z-order gets a slot, probed upward from base+zOrder. With
			// base 100, zOrder 0 and slots 100 and 101 taken, it registers 102 and zOrder comes
			// back as 3, so the next region starts after it.
			if (0 == Design.zOrder)
			{
				while (ZOrderCollection.Contains(ParentBase.ZOrderBaseReal + zOrder))
					zOrder++;
				IRunTime.Init(target, resHolder, ParentBase.ZOrderBaseReal + zOrder, (int)ParentBase.FrameRate);
				ZOrderCollection.Add(ParentBase.ZOrderBaseReal + zOrder, this);
				++zOrder;
			}
			else
			{
				// A component that already has a z-order is initialised with 0.
				IRunTime.Init(target, resHolder, 0, (int)ParentBase.FrameRate);
			}
		}

		public virtual void Uninit()
		{
			IRunTime.Uninit();
		}

		public bool Preview
		{
			// Preview lives on the parent's parent; both accessors delegate there.
			get	{ return ParentBase.ParentBase.Preview;	}
			set	{ ParentBase.ParentBase.Preview	= value; }
		}

		public virtual bool Visible
		{	
			get
			{
				return _visible;
			}

			set
			{
				_visible = value;
			}
		}

		public bool IsVisible()
		{
			return (_visible && ParentBase.Visible);
		}
		#endregion
		#region construction (serialization)

		//deserialization constructor
		public TitleRegionBase(bool designMode, TitleObjectBase parent, XmlTextReader reader)
		{
			_parent		=	parent;
			_designMode	=	designMode;
			// CreateIDesign is not called here; DeserializeProperties does it because _titleClsid
			// is still empty.
			DeserializeProperties(reader);
		}

		//deserialize properties
		public void DeserializeProperties(XmlTextReader reader)
		{
			// Logging is set up under the XML name before anything can throw, defaulting to
			// "TitleRegion" when the attribute is absent.
			string regionName = "TitleRegion";
			if(null != reader[strNameXMLAttr])
				regionName	= reader[strNameXMLAttr];
			SetLogObjectInternal(ParentBase.TitleLog.ISLLogging, regionName);

			Guid clsid	=	new Guid(reader[strClsidXMLAttr]);

			if (Guid.Empty == clsid)
			{
				string msg = ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleRegionBase),"XMLAttributeIsMissing",strClsidXMLAttr,strRootNode);
				throw new SLXmlException(this.TitleLog, msg , null, reader.LineNumber, reader.LinePosition );
			}

			try
			{
				// The first call creates the component; later calls on an existing region only
				// accept the same CLSID.
				if (Guid.Empty == _titleClsid)
				{
					CreateIDesign(clsid, ParentBase.ScreenSize);
					Name = regionName;
				}
				else if (clsid != _titleClsid)
				{
					string msg = ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleRegionBase),"XMLClsidWrong",Name);
					throw new SLXmlException(this.TitleLog, msg, null, reader.LineNumber, reader.LinePosition );
				}
			}
			catch
			{
				//skip rest of the properties fo this document as they're not found
				int depth = reader.Depth;
				while (reader.Read() && depth != reader.Depth);
				throw;
			}
            
			try
			{
				// A missing or unparsable attribute makes ToBoolean throw, so the region defaults
				// to visible.
				Visible = XmlConvert.ToBoolean(reader[strVisibleXMLAttr]);
			}
			catch 
			{	//default : visible
				Visible = true;
			}

			// BeginInit and EndInit bracket the property updates; the finally ensures EndInit runs
			// even when a property aborts the load.
			Design.BeginInit();
			try
			{
				//properties
				int depth = reader.Depth;
				// Reads child nodes until the depth returns to the region element's. Nameless
				// nodes such as text are skipped.
				while (reader.Read() && depth != reader.Depth)
				{
					try
					{
						if(reader.Name == string.Empty) 
						{
							continue;
						}

						// Element names are XML-encoded property names. An unknown name raises
						// SLXmlException, which the general handler turns into a warning.
						int i = Properties.Properties.IndexOf(XmlConvert.DecodeName(reader.Name));
			
						if(-1 == i )
						{
							string msg = ExtendedInterface.Localization.LocalizationManager.Inst.FormatP(typeof(TitleRegionBase),Design.name,"NameNotPresent",XmlConvert.DecodeName(reader.Name),Design.name);
							throw new SLXmlException(this.TitleLog, msg, null, reader.LineNumber, reader.LinePosition);
						}
					
						TitlePropertySpec  spec = (TitlePropertySpec)(Properties.Properties[i]);
						spec.Deserialize(reader);
					}
					catch(ProcessedException)
					{
						// A ProcessedException passes unchanged. For other errors the user is
						// asked; Yes continues with the next property, and any other answer wraps
						// the error in ProcessedException.
						throw;		//just pass
					}
					catch(COMException comException)
					{
						if(DialogResult.Yes != WarningBox.Show(comException,Design.name))
							throw new ProcessedException(comException);
					}
					catch(Exception exception)
					{
						if(DialogResult.Yes != WarningBox.Show(exception,Design.name,WarningBox.MessageType.Warning))
							throw new ProcessedException(exception);
					}
				}

			}
			finally
			{
				Design.EndInit(); 
			}
		}

		#endregion
		#region Task
		
		/// <summary>
		/// Checks that the element's CLSID matches this region's. With getInfo it also reads the
		/// first FileName child and asks the run-time for loop and duration. Failures from that
		/// query come back in hr and errorMsg rather than as exceptions; the outputs default to
		/// zero and empty.
		/// </summary>
		public void CheckTask(XmlTextReader reader, bool getInfo, out int loop, out uint hr, out string errorMsg, out int duration)
		{
			loop		=	0;
			duration	=	0;
			hr			=	0;
			errorMsg	=	string.Empty;

			Guid clsid	=	new Guid(reader[strClsidXMLAttr]);

			if (Guid.Empty == clsid)
			{
				string msg = ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleRegionBase),"XMLAttributeIsMissing",strClsidXMLAttr,strRootNode);
				throw new SLXmlException(this.TitleLog, msg, null, reader.LineNumber, reader.LinePosition );
			}

			// Unlike deserialization, the component must already exist here, since _titleClsid is
			// compared directly.
			if (clsid != _titleClsid)
			{
				string msg = ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleRegionBase),"XMLClsidWrong",Name);
				throw new SLXmlException(this.TitleLog, msg, null, reader.LineNumber, reader.LinePosition);
			}
			if (false == getInfo)
				return; //we've checked the clsids match so we're ok
            
			int depth = reader.Depth;
			while (reader.Read() && depth != reader.Depth)
			{
				try
				{
					if(reader.Name == string.Empty) 
					{
						continue;
					}

					string propertyName = XmlConvert.DecodeName(reader.Name);
			
					if (strTaskNode != propertyName)
						continue;
            
					string val		=	reader["value"];
					if (null == val)
						val			=	string.Empty;

					if (val != string.Empty)
					{
						if(TitlePropertySpecFileName.DestinationFileName != string.Empty)
						{
							// A relative path has an empty root and is resolved against the
							// destination file's folder: destination C:\out\proj.xml and value
							// clip.avi give C:\out\clip.avi.
							string root = Path.GetPathRoot(val);
							if (null == root || String.Empty == root)
							{
								string folder =	Path.GetDirectoryName(TitlePropertySpecFileName.DestinationFileName) + Path.DirectorySeparatorChar;
								val = folder + val;
							}
						}
					}

					try
					{
						IRunTime.GetTaskInfo(val, out loop, out duration);
					}
					catch (ExternalException extException)
					{
						hr = (uint)extException.ErrorCode;
						errorMsg = extException.Message;
					}
				}
				catch (ExternalException extException)
				{
					hr = (uint)extException.ErrorCode;
					errorMsg = extException.Message;
				}
				catch (Exception exception)
				{
					// Errors other than ExternalException are reported as E_FAIL with their
					// message.
					hr = TitleObjectBase.E_FAIL;
					errorMsg = exception.Message;
				}
				// Reached only for the FileName element, so reading stops after the first one.
				break;
			}
		}

		#endregion
		#region Serialization
		/// <summary>
		/// Writes the component description as a comment, then the region element with CLSID, name
		/// and visibility, then each writable property; saveTaskOnly is passed on to every spec.
		/// </summary>
		public virtual void Save(XmlWriter xmlWr, bool saveTaskOnly)
		{
			xmlWr.WriteComment(Design.Description);
			xmlWr.WriteStartElement(strRootNode);
			xmlWr.WriteAttributeString(strClsidXMLAttr,_titleClsid.ToString());
			xmlWr.WriteAttributeString(strNameXMLAttr,Name);
			xmlWr.WriteAttributeString(strVisibleXMLAttr,XmlConvert.ToString(Visible));

			foreach (TitlePropertySpec spec in Properties.Properties)
			{
				if (!spec.ReadOnly)
					spec.Serialize(xmlWr, saveTaskOnly);
			}

			xmlWr.WriteEndElement();
		}

		/// <summary>
		/// Element and attribute names shared by Save, DeserializeProperties and CheckTask.
		/// </summary>
		public const string strRootNode		=	"region";
		public const string strClsidXMLAttr	=	"CLSID";
		public const string strNameXMLAttr	=	"name";
		public const string strTaskNode		=	"FileName";
		public const string strVisibleXMLAttr =	"visible";
		#endregion
		#region design and property stuff
		public	Size GridSize
		{
			get
			{
				if (null != _parent)
					return ParentBase.GridSize;
				else
					return new Size(defAlignX, defAlignY);
			}
		}
		/// <summary>
		/// The name is stored in the component; the setter makes it unique first.
		/// </summary>
		public virtual string	Name
		{
			get
			{
				return	Design.name;
			}
			set
			{
				Design.name	=	GetUniqueName(value);
			}
		}
		public virtual Rectangle Rect
		{
			get
			{
				tagRECT	rc			=	Design.Rect;
				// Converts right and bottom edges to a size: left 10 and right 50 give width 40.
				return	new Rectangle(rc.left, rc.top, rc.right-rc.left, rc.bottom-rc.top);
			}

			set
			{
				tagRECT rc;
				rc.left				=	value.X;
				rc.top				=	value.Y;
				rc.right			=	value.Right;
				rc.bottom			=	value.Bottom;
				try 
				{
					Design.Rect		=	rc;
				}
				catch (ArgumentException)
				{
					//return to original
				}
			}
		}

		public virtual Point Location
		{
			get
			{
				tagPOINT	tmpt	=	Design.Location;
				return	new Point(tmpt.x, tmpt.y);
			}

			set
			{
				tagPOINT	tmpt;
				tmpt.x				=	value.X;
				tmpt.y				=	value.Y;
				try
				{
					Design.Location	=	tmpt;
				}
				catch (ArgumentException)
				{
					//return to original
				}
			}
		}

		public virtual Size Size
		{
			get
			{
				tagSIZE s	=	Design.Size;
				return	new Size(s.cx, s.cy);
			}

			set
			{
				tagSIZE s;
				s.cx		=	value.Width;
				s.cy		=	value.Height;
				try
				{
					Design.Size	=	s;
				}
				catch (ArgumentException)
				{
					//return to original
				}
			}
		}
		

		#endregion
		#region utilities
		/// <summary>
		/// Rounds to the nearest multiple of align, halves away from zero, only when grid alignment
		/// is on. With align 16, 25 gives 32, -25 gives -32 and 7 gives 0.
		/// </summary>
		protected int round(int val, int align)
		{
			int		retVal	=	val;
			if(null != Design && Design.AlignToGrid != 0)
			{
				retVal	=	(val + Math.Sign(val)*align/2) / align * align;
			}
			return retVal;
		}
		protected bool IsUniqueName(string name)
		{
			return ParentBase.IsUniqueName(name, this);
		}

		/// <summary>
		/// Loops until the parent accepts the name. A numeric suffix after the last underscore is
		/// incremented, otherwise "_0" is appended: "Text" becomes "Text_0", then "Text_1";
		/// "My_Title" becomes "My_Title_0", since "Title" does not parse.
		/// </summary>
		public string GetUniqueName(string name)
		{
			while (!IsUniqueName(name))
			{
				int i	=	0;
				//find the last underscore
				int pos	=	name.LastIndexOf('_');
				if (pos != -1)
				{
					try
					{
						i	=	int.Parse(name.Substring(pos+1, name.Length-pos-1));
						++i;
						name	=	name.Remove(pos, name.Length-pos);
					}
					catch
					{	//oops we didnt find an existing copy counter, so use this names as a base
						i	=	0;
					}
				}
				name	   +=	"_" + i.ToString();
			}
			return name;
		}
		#endregion
		#region miscelaneous 
		public override string ToString()
		{
			return Name;
		}

		//empty unless its a staticregion
		public virtual void	BuildClipRects()
		{
			
		}

		//empty unless its an image region 
		//indicates that the image has changed
		public virtual void Invalidate()
		{
		}

		public virtual void InvalidateAll()
		{
		}

		public virtual bool Contains(Point pt)
		{
			return Rect.Contains(pt);
		}
		/// <summary>
		/// True when any region in the collection contains the point.
		/// </summary>
		public static bool Contains(TitleRegionsCollection regions, Point pt)
		{
			foreach (TitleRegionBase region in regions)
			{
				if (region.Contains(pt))
					return true;
			}
			return false;
		}

		/// <summary>
		/// The screen size becomes the component's target size.
		/// </summary>
		public void SetScreenSize(Size screenSize)
		{
			tagSIZE size;
			size.cx		=	screenSize.Width;
			size.cy		=	screenSize.Height;
			Design.TargetSize =	size;
		}
		#endregion

		#region ISLTMTitleCallback Members

		/// <summary>
		/// Explicit implementations forward the component's callbacks to virtual methods, which do
		/// nothing unless a subclass overrides them.
		/// </summary>
		void ISLTMTitleCallback.OnPropertyValueChanged(int index)
		{
			OnPropertyValueChanged(index);
		}

		void ISLTMTitleCallback.OnPropertyInfoChanged(int index)
		{
			OnPropertyInfoChanged(index);
		}

		public virtual void OnPropertyValueChanged(int index)
		{
		}
		public virtual void OnPropertyInfoChanged(int index)
		{
		}

		#endregion
		#region Logging
		/// <summary>
		/// Created with the region, so logging works before the component exists.
		/// </summary>
		private TitleLog _titleLog	= new TitleLog();
		public TitleLog	TitleLog
		{
			get { return _titleLog; }
		}

		/// <summary>
		/// Takes the name as an argument because during deserialization Name cannot be read until
		/// the component exists.
		/// </summary>
		protected void SetLogObjectInternal(object iUnknown, string name)
		{
			TitleLog.SetLogObject(iUnknown, name);
		}
		/// <summary>
		/// Also passes the logging interface to the run-time object when it supports ISLTMTitleLog.
		/// </summary>
		public void SetLogObject(object iUnknown)
		{
			TitleLog.SetLogObject(iUnknown, Name);

			ISLTMTitleLog tmLog = this.IRunTime as ISLTMTitleLog;
			if(null != tmLog)
				tmLog.SetLogingObject(this.TitleLog.ISLLogging);
		}
		protected void ClearLogObjectInternal()
		{
			TitleLog.ClearLogObject();
		}
		#endregion
	}
	#region EStandardConverter
	public	enum	EStandard
	{
		PAL720x576,
		NTSC720x480,
		PALHALF352x576,
		NTSCHALF352x480,
		Unknown
	}
	#endregion
}
