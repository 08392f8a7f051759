/*
 * Base for a title object that is itself a collection of regions and belongs to a parent project.
 * It defers to the project for grid, screen size, frame rate, preview state and name and Z-order
 * checks. It moves regions to and from an XML Regions element in three ways. Deserialize builds
 * new regions through the abstract DeserializeRegion. DeserializeProperties updates existing
 * regions matched by name. CheckTaskNode validates a task file and sums up loop state, errors and
 * duration. LoadTaskFromFile reads a task file twice, first to check it and then to load it.
 * Errors shown in a box are rethrown wrapped in ProcessedException, which the catch blocks here
 * pass on without showing again.
 */
namespace MELVETROTitleCommon
{
	using System;
	using System.ComponentModel;
	using System.Text;
	using System.Drawing;
	using System.Drawing.Design; 
	using System.Xml;
    using System.IO; 
	using System.Windows.Forms;

	/// <summary>
	/// Used as base class for Title objects.  
    /// TitleObjectBase is the collection of TitleRegionBase objects
	/// </summary>
	public abstract class TitleObjectBase : TitleRegionsCollection, IDisposable
	{
		public const double NANOSECONDS = 1e9;
		public const double UNITS = 1e7;
		public const double UNITSMS = 1e4;

		/// <summary>
		/// Element and attribute names written by Serialize and required or read by the deserialize
		/// and check methods.
		/// </summary>
		public const string strRootNode			= "Regions";
		public const string strCountXMLAttr		= "count";
		public const string strSizeXMLAttr		= "size";
		public const string strNameXMLAttr		= "name";
        public const string strZOrderBaseXMLAttr = "ZOrderBase";
        public const string strVisibleXMLAttr = "visible";

        /// <summary>
        /// E_FAIL is the standard COM failure HRESULT. RegionWarningResult is a region result that
        /// CheckTaskNode turns into the warning code 1.
        /// </summary>
        protected internal const uint E_FAIL = 0x80004005;
        protected internal const uint RegionWarningResult = 0x80042000;

        protected static int ObjectCount = 0;
        private TitleProjectBase _parent = null;        

        protected abstract TitleRegionBase DeserializeRegion(XmlTextReader reader); 

        public TitleProjectBase ParentBase { get { return _parent; } } 

        #region Constructors
        /// <summary>
        /// The parent must not be null. _parent is set first because GetUniqueName checks names
        /// through the parent. Items is still empty here, so setting the real Z-order base from the
        /// parent's LastZOrderBase updates no region.
        /// </summary>
        public TitleObjectBase(TitleProjectBase parent)
        {
            _parent = parent; 
            _name = GetUniqueName("TitleObject");
            _ZOrderBaseReal = _parent.LastZOrderBase; 
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected bool disposed = false;
        /// <summary>
        /// Because Items is this object, Items.Clear() runs the Clear override and so disposes
        /// every region. The finalizer path passes false and touches no region. disposed becomes
        /// true either way; Deserialize resets it and registers the object for finalization again,
        /// so a disposed object can be loaded again.
        /// </summary>
        protected virtual void Dispose(bool disposing) 
        {
            if(!disposed) 
            {
                if(disposing) 
                {                   
                    this.Items.Clear();   
                }
            }
            disposed = true;        
        }

        ~TitleObjectBase()      
        {
            Dispose(false);
        }
        #endregion

        public Size GridSize
        {
            get
            {
                return this.ParentBase.GridSize;
            }
        }

        [Browsable(false)]
        public virtual Size ScreenSize
        {
            get
            {
                return this.ParentBase.ScreenSize;
            }
        }
       
        /// <summary>
        /// Width and height of the parent project's screen size.
        /// </summary>
        [Browsable(false)]
        public int DX { get { return ScreenSize.Width;}}
        [Browsable(false)]
        public int DY { get { return ScreenSize.Height;}}

        private bool _visible = true;
        public virtual bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        private int _ZOrderBase;
        public virtual int ZOrderBase
        {
            get { return _ZOrderBase; }
            set
            {
                // Preview is restored in the finally block, even when the uniqueness check throws.
                bool previewFlag = ParentBase.Preview;                  
                ParentBase.Preview = false;//we do not want to give all regions new Z orders during the checking of ZOrder correctness

                try
                {
                    // 0 and an unchanged value skip the check. While the parent checks the new
                    // value, this object's own value is 0; it is restored if the check fails, and
                    // then SLArgumentException is thrown.
                    if (value != 0 && _ZOrderBase != value)
                    {
                        int saveZOrder = _ZOrderBase;
                        _ZOrderBase = 0;
                        if (ParentBase.CheckUniqueZOrder(value) == false)
                        {
                            _ZOrderBase = saveZOrder;  
                            throw new SLArgumentException(this.TitleLog, "ZOrderBaseError");
                        }
                    }

                    _ZOrderBase = value;
                    // Outside Preview, setting 7 pushes 7 to every region, and setting 0 pushes 0.
                    // In Preview, 0 leaves ZOrderBaseReal and the regions as they were.
                    if (_ZOrderBase != 0 || previewFlag == false)//give all regions new Z orders except when ZOrderBase = 0 in Preview state
                    {
                        ZOrderBaseReal = _ZOrderBase;
                    }   
                }
                finally
                {
                    ParentBase.Preview = previewFlag;				
                }
            }
        }
        private int _ZOrderBaseReal;
        /// <summary>
        /// The base actually given to regions, which can differ from ZOrderBase: InitRegions sets
        /// it to the parent's automatic base when ZOrderBase is 0. Each set writes the value into
        /// every current region's Design.zOrderBase. Regions added later keep their own value until
        /// the next set.
        /// </summary>
        public virtual int ZOrderBaseReal
        {
            get { return _ZOrderBaseReal; }
            set
            {
                _ZOrderBaseReal = value;
                foreach (TitleRegionBase region in this.Items)
                {
                    region.Design.zOrderBase = _ZOrderBaseReal;
                }
            }
        }

        public virtual bool IsUniqueName(string name, TitleRegionBase region)
        {
            // A region name must first be unique in the parent project, then among this object's
            // regions. The region passed in is skipped, so keeping a region's current name passes.
            bool result = this.ParentBase.IsUniqueName(name, region);
            if(result == false)
            {
                return result; 
            }

            foreach (TitleRegionBase region0 in this.Items)
            {
                if (region0 != region && region0.Name == name)
                {
                    result = false; 
                    break; 
                }
            }
            return (result); 
        }

        protected bool IsUniqueObjectName(string name)
        {
            return ParentBase.IsUniqueObjectName(name, this);
        }

        /// <summary>
        /// Adds or raises a numeric suffix until the parent accepts the name. Example: if
        /// TitleObject is taken, there is no '_', so i stays 0 and the result is TitleObject_0. If
        /// that is taken too, "0" parses to 0, becomes 1, and the name becomes TitleObject_1.
        /// </summary>
        public string GetUniqueName(string name)
        {            
            while(IsUniqueObjectName(name) == false)
            {
                int i = 0;
                int pos = name.LastIndexOf('_');
                if(pos != -1)
                {
                    // A suffix that is not a number, as in A_b, fails to parse. The text is then
                    // kept whole and _0 is appended, giving A_b_0. Parse overflow lands in the
                    // same catch.
                    try
                    {
                        i = int.Parse(name.Substring(pos + 1, name.Length - pos - 1));
                        i++;
                        name = name.Remove(pos, name.Length - pos);
                    }
                    catch
                    {
                        i = 0;
                    }
                }
                name += "_" + i.ToString(); 
            }
            return name;
        }

        [Browsable(false)]
        public TitleRegionsCollection Items 
        {
            // The object is its own region collection, so Items and this are the same list.
            get { return this; }
        }

        private string _name; 
        [Browsable(false)]
		public virtual string Name
		{
			get { return _name; }
			set
			{
                // The given name is never stored as is: a taken name gets a suffix from
                // GetUniqueName.
                _name = GetUniqueName(value); 
			}
		}

        [Browsable(false)]
		public virtual double FrameRate
		{
			get
            {
                return ParentBase.FrameRate; 
			}		
		}

        private string _fileName = "";

        [Browsable(false)]
        public virtual string FileName
        {
            get
            {
                // With exactly one region, the name comes from that region's runtime task name and
                // _fileName is not read. With any other count, the stored value is returned.
                if (this.Items.Count == 1)
                {
                    TitleRegionBase region = this.Items[0];
                    if(region != null)
                    {
                      return region.IRunTime.TaskName; 
                    }
                }
                return _fileName;
            }
            set
            {
                if(value == null)
                {
                    value = string.Empty; 
                }

                // With one region, the region loads the task itself. COM errors are shown with the
                // region's name, and other errors as warnings. Any answer other than Yes clears
                // the task and throws ProcessedException. Yes goes on and stores the value even
                // though loading failed.
                if (this.Items.Count == 1)
                {
                    TitleRegionBase region = this.Items[0];

                    try
                    {
                        if (region != null)
                        {
                            region.IRunTime.LoadTask(value);
                        }
                    }
                    catch (System.Runtime.InteropServices.COMException ex)
                    {
                        if (WarningBox.Show(ex, region.Design.name) != DialogResult.Yes)
                        {
                            ClearTask();
                            throw new ProcessedException(ex); 
                        }
                    }
                    catch (System.Exception ex)
                    {
                        if (WarningBox.Show(ex, region.Design.name, WarningBox.MessageType.Warning) != DialogResult.Yes)
                        {
                            ClearTask();
                            throw new ProcessedException(ex);
                        }
                    }

                    _fileName = value;
                }
                else if (value != string.Empty)
                {
                    // With zero or several regions, a non-empty name is read as a task file.
                    // LoadTaskFromFile sets _fileName only when the file checks and loads without
                    // error.
                    LoadTaskFromFile(value);
                }
                else
                {
                    // An empty name clears every region's task and the stored name.
                    foreach (TitleRegionBase region in this.Items)
                    {
                        region.IRunTime.LoadTask("");
                    }
                    _fileName = "";
                }
            }
        }

        public void ClearRegions()
        {
            Clear();
        }
        /// <summary>
        /// Disposes each region before removing it. ClearRegions and Dispose(true) both end up
        /// here.
        /// </summary>
        public override void Clear()
        {
            foreach (TitleRegionBase region in this.Items)
            {
                region.Dispose(); 
            }
            base.Clear();
        }

        protected virtual int GetZOrderBase()
        {
            // A nonzero ZOrderBase is used as set; 0 asks the parent for an automatic base.
            if (ZOrderBase != 0)
            {
                return ZOrderBase;
            }
            return ParentBase.GetZOrderBaseAuto(); 
        }

        /// <summary>
        /// Call once the regions are in place. The real Z-order base is applied first. A single
        /// zOrder counter, starting at 1, is then passed by reference through every region in
        /// order, so each region can move it on for the next.
        /// </summary>
        protected void InitRegions(object iTitleTarget, object iResourceHolder)
        {
            ZOrderBaseReal = GetZOrderBase();
            int zOrder = 1;
            foreach (TitleRegionBase region in this.Items)
            {
                region.Init(iTitleTarget, iResourceHolder, ref zOrder);
            }
        }

        /// <summary>
        /// Applies saved settings to regions that already exist and creates none. count must equal
        /// Items.Count, and the name, taken as empty when missing, must equal Name. Otherwise
        /// SLXmlException is thrown with the reader's position. Regions are matched by name, and
        /// unknown names are skipped.
        /// </summary>
        public void DeserializeProperties(XmlTextReader reader, bool taskOnly)
        {
            int count = -1;
            if(reader[strCountXMLAttr] == null)
            {
                throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLAttributeIsMissing", new object[] { strCountXMLAttr, strRootNode }), null,
                    reader.LineNumber, reader.LinePosition);
            }
            // A bad or overflowing number throws here. LoadTask and LoadPropertiesFromStream turn
            // that into SLXmlException with the reader's position.
            count = int.Parse(reader[strCountXMLAttr], System.Globalization.NumberStyles.Integer);
            if (count != this.Items.Count)
            {
                throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLTaskCountWrong", new object[] { Environment.NewLine }), null,
                    reader.LineNumber, reader.LinePosition);
            }

            string name = "";
            if(reader[strNameXMLAttr] != null)
            {
                name = reader[strNameXMLAttr];
            }  
            if(name != this.Name)
            {
                throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLTaskNameWrong", new object[] { Environment.NewLine, name, Name }), null,
                    reader.LineNumber, reader.LinePosition);
            }

            try
            {
                // XmlConvert.ToBoolean throws on a missing or malformed attribute, and the catch
                // then makes the object visible.
                this.Visible = XmlConvert.ToBoolean(reader[strVisibleXMLAttr]);
            }
            catch
            {
                this.Visible = true;
            }

            int depthLocal = reader.Depth;
            // Reads until the reader returns to the depth of the Regions element, which stops at
            // its end tag.
            while (reader.Read() && reader.Depth != depthLocal)
            {
                // End tags named region also pass this test. They carry no attributes, so the name
                // lookup returns null and they are skipped.
                if (reader.Name == "region")
                {
                    TitleRegionBase region = FindRegionByName(reader[strNameXMLAttr]);
                    if(region != null)
                    {
                        region.DeserializeProperties(reader);
                    }
                }
            }
        }

        protected void CheckTaskNode(XmlTextReader reader)   
        {
            bool loop;
            uint hr;
            string errorMsg; 
            double duration;  

            // getInfo is false, so the first error found is thrown and the collected info is
            // dropped.
            CheckTaskNode(reader, false, out loop, out hr, out errorMsg, out duration);
        }

        /// <summary>
        /// Validates a Regions element against this object: count, name and every region's name
        /// must match. Each matching region then checks its own part. With getInfo true, region
        /// errors are collected into hr and errorMsg, and loop state and duration are summed up.
        /// With getInfo false, the outputs stay at their start values and the first error is
        /// thrown.
        /// </summary>
        protected void CheckTaskNode(XmlTextReader reader, bool getInfo, out bool loop, out uint hr, out string errorMsg, out double duration)   
        {
            int count = -1;
            if(reader[strCountXMLAttr] == null)
            {
                throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLAttributeIsMissing", new object[] { strCountXMLAttr, strRootNode }),  null,
                    reader.LineNumber, reader.LinePosition);
            }
            count = int.Parse(reader[strCountXMLAttr], System.Globalization.NumberStyles.Integer);
            if (count != this.Items.Count)
            {
                throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLTaskCountWrong", new object[] { Environment.NewLine }), null,
                    reader.LineNumber, reader.LinePosition);
            }
            string name = "";
            // Unlike DeserializeProperties, a missing name is an error here.
            if(reader[strNameXMLAttr] == null)
            {
                throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLAttributeIsMissing", new object[] { strNameXMLAttr, strRootNode }),  null,
                    reader.LineNumber, reader.LinePosition);                
            }
            name = reader[strNameXMLAttr];
            if(name != this.Name)
            {
                throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLTaskNameWrong", new object[] { Environment.NewLine, name, Name }), null,
                    reader.LineNumber, reader.LinePosition);
            }

            loop          = false;
            // loopStatus is a bit set of region loop states seen: 1 for not looped, 2 for mixed,
            // and 4 for looped.
            int notLoopedDuration = 0;                      
            int depthLocal     = reader.Depth;
            hr       = 0; 
            errorMsg = string.Empty;

            int loopStatus = 0; 
            bool isSomeNotLooped = false;
            int loopedDuration = 0; 
            StringBuilder errors = new StringBuilder();

            while (reader.Read() && reader.Depth != depthLocal)
            {
                // Only element nodes are taken, so end tags named region are not checked a second
                // time.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "region")
                {
                    int regionLoopState = 0;   
                    int regionDuration = 0;
                    uint regionHr = 0;
                    string regionError;
                
                    // An error in one region is recorded as that region's result and the scan goes
                    // on, so all region errors are collected. Errors are only collected when
                    // getInfo is true; otherwise the first one is thrown, so the check fails.
                    try
                    {
                        string regionName = reader[strNameXMLAttr];
                        if(regionName == null)
                        {
                            throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLAttributeIsMissing", new object[] { strNameXMLAttr, strRootNode }),  null,  reader.LineNumber, reader.LinePosition);                
                        }

                        TitleRegionBase region = FindRegionByName(regionName); 
                        if(region == null)
                        {
                            throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLTaskRegionNameWrong", new object[] { Environment.NewLine, regionName }), null,
                                reader.LineNumber, reader.LinePosition);
                        }

                        region.CheckTask(reader, getInfo, out regionLoopState, out regionHr, out regionError, out regionDuration); 
                    }
                    catch (System.Runtime.InteropServices.ExternalException  ex)
                    {
                        if (getInfo == false)
                            throw;
                        regionHr    = (uint)ex.ErrorCode;
                        regionError = ex.Message; 
                    }
                    catch (System.Exception ex)
                    {
                        if (getInfo == false)
                            throw;
                        regionHr    = E_FAIL;
                        regionError = ex.Message; 
                    }

                    if (getInfo == true)
                    {
                        // Example: two regions with states 2 and 2 give loopStatus 4, so loop is
                        // true. States 2 and 0 give 4|1 = 5, so loop is false. Any region with
                        // state 1 sets bit 2, which makes loop true.
                        switch (regionLoopState)
                        {
                            case 1:
                                loopStatus = loopStatus | 2;
                                break;
                            case 2:
                                loopStatus = loopStatus | 4;
                                break;
                            default:
                                loopStatus = loopStatus | 1;
                                break;
                        }

                        // Looped and not-looped regions keep separate maximum durations. A region
                        // counts as not looped for any state other than 2.
                        if (regionLoopState == 2)
                        {
                            loopedDuration = System.Math.Max(loopedDuration, regionDuration);
                        }
                        else
                        {
                            notLoopedDuration = System.Math.Max(notLoopedDuration, regionDuration);
                            isSomeNotLooped = true; 
                        }

                        // Any nonzero result is recorded. The warning result and 1 become 1;
                        // anything else becomes E_FAIL. Once hr is E_FAIL it stays there, so
                        // results 1, E_FAIL, 1 end as E_FAIL. The message text is appended for
                        // warnings too, each one followed by a newline.
                        if ((regionHr != 0) || ((regionHr == 1) && (regionError != string.Empty)))
                        {
                            if (regionHr == RegionWarningResult || regionHr == 1)
                            {
                                regionHr = 1; 
                            }
                            else
                            {
                                regionHr = E_FAIL;
                            }

                            if (hr != E_FAIL)
                            {
                                hr = regionHr; 
                            }
                            errors.Append(regionError);
                            errors.Append(Environment.NewLine);
                        }
                    }
                }    
            }

            // errorMsg stays empty when no region reported anything.
            if (hr != 0 || errors.Length > 0)
            {
                errorMsg = errors.ToString();
            }

            // The task loops when any region is mixed, or when every region is looped.
            loop = ((loopStatus & 2) != 0) || (loopStatus == 4); 

            // Durations are in frames and are divided by FrameRate. Regions that are not looped
            // take precedence; only when all regions are looped is their longest duration used.
            // For example, 250 frames at 25 fps gives 10 seconds.
            if (isSomeNotLooped)
            {
                // The frame count is an int and FrameRate is a double, so the result is
                // fractional. A frame rate of 0 gives infinity or NaN rather than an exception.
                duration = notLoopedDuration / this.FrameRate;
            }
            else 
            {
                duration = loopedDuration / this.FrameRate; 
            }
        }

        /// <summary>
        /// If more than one TitleRegionBase object exists with the same name then
        /// the first found TitleRegionBase is returned. 
        /// </summary>
        protected TitleRegionBase FindRegionByName(string regionName)
        {
            // A null or empty name returns null without scanning.
            if (regionName != null && regionName != string.Empty)
            {
                foreach (TitleRegionBase region in this.Items)
                {
                    if (regionName == region.Name)
                    {
                        return region;
                    }
                }
            }
            
            return null; 
        }

        protected void ClearTask()
        {
            try
            {
                // Goes through the FileName setter with an empty name. With one region, this loads
                // "" into it. Otherwise it clears every region's task and _fileName. Any exception
                // is swallowed, so callers inside catch blocks go on to their own handling.
                this.FileName = null;
            }
            catch
            {}      
        }
        /// <summary>
        /// Checks only the first Regions element, then stops. A file with no such element passes
        /// without error. Number errors are turned into SLXmlException with the reader's position.
        /// </summary>
        protected void CheckTask(XmlTextReader reader)
        {
            try
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == strRootNode)
                    {
                        CheckTaskNode(reader);
                        break;
                    }
                }
            }
            catch (FormatException ex)
            {
				throw new SLXmlException(this.TitleLog, ex.Message , ex, reader.LineNumber, reader.LinePosition); 
            }
            catch (OverflowException ex)
            {
                throw new SLXmlException(this.TitleLog, ex.Message , ex, reader.LineNumber, reader.LinePosition); 
            }
        }

        /// <summary>
        /// Same search as CheckTask, but applies the found element's settings to the existing
        /// regions.
        /// </summary>
        protected void LoadTask(XmlTextReader reader)
        {
            try
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == strRootNode)
                    {
                        DeserializeProperties(reader, true);  
                        break;
                    }
                }
            }
            catch (FormatException ex)
            {
               throw new SLXmlException(this.TitleLog, ex.Message , ex, reader.LineNumber, reader.LinePosition); 
            }
            catch (OverflowException ex)
            {
               throw new SLXmlException(this.TitleLog, ex.Message , ex, reader.LineNumber, reader.LinePosition); 
            }
        }

        /// <summary>
        /// The current task is cleared first. The static destination file name is then set before
        /// any reading. No exception leaves this method. A ProcessedException has already been
        /// shown, so only the task is cleared. Other errors are shown, then the task is cleared.
        /// The caller can tell success only from FileName.
        /// </summary>
        public void LoadTaskFromFile(string fileName)
        {
            ClearTask(); 

            MELVETROTitleCommon.TitleProperties.TitlePropertySpecFileName.DestinationFileName = fileName;

            XmlTextReader reader = null;
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    reader = new XmlTextReader(stream); 
                    reader.XmlResolver = null;
                    this.CheckTask(reader);
                    reader.Close();
                    reader = null;     // Check Before Set FileName    
                }
                // Second pass on a fresh stream, since the first reader used up the first one.
                // This reader is closed by the finally block.
                using (FileStream stream = File.OpenRead(fileName))
                {
                    reader = new XmlTextReader(stream); 
                    reader.XmlResolver = null;
                    LoadTask(reader);                          
                }
                // Stored only after both the check and the load have finished.
                this._fileName = fileName;
            }
            catch (ProcessedException)
            {
                ClearTask(); 
            }
            catch (Exception ex)
            {
                Error.Show(ex);
                ClearTask();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }  
        }

        /// <summary>
        /// Reports results through its out values instead of throwing. Any failure while reading or
        /// checking, including SLXmlException, becomes hr = E_FAIL with that message. File.OpenRead
        /// is outside the try, so a missing or locked file still throws to the caller.
        /// </summary>
        public void CheckAndGetTaskInfo(string fileName, out bool loop, out uint hr, out string errorMsg, out double duration)
        { 
            loop     = false;                  
            hr       = 0; 
            duration = 0;
            errorMsg = string.Empty;

            MELVETROTitleCommon.TitleProperties.TitlePropertySpecFileName.DestinationFileName = fileName;

            using (FileStream stream = File.OpenRead(fileName)) 
            {
                XmlTextReader reader = null;
                try
                {
                    reader = new XmlTextReader(stream);
                    reader.XmlResolver = null;
                    try
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element
                                && reader.Name == strRootNode)
                            {
                                this.CheckTaskNode(reader, true, out loop, out hr, out errorMsg, out duration);
                                break;
                            }
                        }
                    }
                    catch (FormatException ex)
                    {
                        throw new SLXmlException(this.TitleLog, ex.Message , ex, reader.LineNumber, reader.LinePosition); 
                    }
                    catch (OverflowException ex)
                    {
                       throw new SLXmlException(this.TitleLog, ex.Message , ex, reader.LineNumber, reader.LinePosition); 
                    }
                }     
                catch (System.Exception ex)
                {
                    hr = E_FAIL;  
                    errorMsg = ex.Message; 
                } 
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
        }

        public string GetTaskFilter()
        {                                
            // With one region, the filter is the region runtime's file mask. Otherwise it is a
            // localized filter built from this object's task extension and the shared base
            // extension.
            if (this.Items.Count == 1)
            {
                TitleRegionBase region = this.Items[0];
                if(region != null)
                {
                    return region.IRunTime.GetFileMask();
                }
            }
            return ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "TaskFilter",
                new object[] { GetTaskExtension(), TitleObjectBase.GetTaskExtensionBase() });
        }

        /// <summary>
        /// Builds regions from a Regions element. Call it on an empty collection, as LoadFromStream
        /// does, because regions are added, not replaced.
        /// </summary>
        public void Deserialize(XmlTextReader reader)
        {
            if (this.disposed == true)
            {
                // Undoes the effect of an earlier Dispose so the finalizer runs again for this
                // reloaded object.
                System.GC.ReRegisterForFinalize(this);
                this.disposed = false;
            }

            if (reader[strNameXMLAttr] != null)
            {
                // The saved name goes through the Name setter, so a name already used in the
                // project gets a suffix.
                this.Name = reader[strNameXMLAttr];
            }

            // Requires the parent's TitleLog. Only regions already in Items receive the log here.
            SetLogObjectInternal(ParentBase.TitleLog.ISLLogging);


            int count = -1;
            if(reader[strCountXMLAttr] == null)
            {
                throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLAttributeIsMissing", new object[] { strCountXMLAttr, strRootNode }), null,
                   reader.LineNumber, reader.LinePosition);
            }
            count = int.Parse(reader[strCountXMLAttr], System.Globalization.NumberStyles.Integer);

            // -1 means the attribute is absent and ZOrderBase is left alone. A saved 0 is applied
            // and means automatic. Another value is checked for uniqueness and can throw
            // SLArgumentException.
            int zOrderBase = -1;
            if(reader[strZOrderBaseXMLAttr] != null)
            {
                zOrderBase = int.Parse(reader[strZOrderBaseXMLAttr], System.Globalization.NumberStyles.Integer);
            }
            if(zOrderBase != -1)
            {
                this.ZOrderBase = zOrderBase;
            }

            try
            {
                this.Visible = XmlConvert.ToBoolean(reader[strVisibleXMLAttr]);
            }
            catch
            {
                this.Visible = true;
            }

            int depthLocal = reader.Depth;
            int countOfRegions = 0; 
            while (reader.Read() && reader.Depth != depthLocal)
            {
                // The count goes up even when creating a region fails and the user answers Yes.
                // The count check below therefore compares against what the file lists, not
                // against what was created.
                if (reader.Name == "region")
                {
                    try
                    {
                        this.Items.Add(this.DeserializeRegion(reader));
                    }
                    catch (SLExceptionCreateRegion ex)
                    {
                        if(WarningBox.Show(ex, "Unknown", WarningBox.MessageType.WarningCreation) != DialogResult.Yes)
                        {
                            throw new ProcessedException(ex); 
                        }
                    }
                    countOfRegions++; 
                }
            }

            // Example: count="3" with two region elements throws here, after the two regions have
            // been added. LoadFromStream then clears them.
            if (count != countOfRegions)
            {
                throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.Format(typeof(TitleObjectBase), "XMLAttributeCountWrong", new object[] { strCountXMLAttr, strRootNode }), null,
                    reader.LineNumber, reader.LinePosition);
            }

            // A multi-region object with no file name gets one based on the project's destination
            // file. The extension is replaced by the task extension: show.xml with Name Logo
            // becomes show.Logo.<localized extension>.
            string fileName = TitleProperties.TitlePropertySpecFileName.DestinationFileName; 
            if (fileName != null && fileName != string.Empty && countOfRegions > 1 && this.FileName == string.Empty)
            {
                this._fileName = Path.ChangeExtension(fileName, GetTaskExtension());
            }
        }

        /// <summary>
        /// Updates existing regions from a stream. Errors not yet shown are shown once and rethrown
        /// as ProcessedException, and the reader is always closed.
        /// </summary>
        public void LoadPropertiesFromStream(Stream stream)
        {
            System.Xml.XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(stream); 
                reader.XmlResolver = null;
                try
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element
                            && reader.Name == strRootNode)
                        {
                            this.DeserializeProperties(reader, false);
                            break;
                        }
                    }
                }
               catch (FormatException ex)
                {
                    throw new SLXmlException(this.TitleLog, ex.Message , ex, reader.LineNumber, reader.LinePosition); 
                }
                catch (OverflowException ex)
                {
                   throw new SLXmlException(this.TitleLog, ex.Message , ex, reader.LineNumber, reader.LinePosition); 
               }
            }
            catch (ProcessedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Error.Show(ex);
                throw new ProcessedException(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public void LoadFromStream(Stream stream)
        {
            // Cleared before reading, and again on any failure, so a failed load leaves no
            // regions.
            this.ClearRegions();
            System.Xml.XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(stream); 
                reader.XmlResolver = null;
                try
                {						
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element
                            && reader.Name == strRootNode)
                        {
                            this.Deserialize(reader);
                            break;
                        }
                    }
                    // Also reached when the stream holds no Regions element at all.
                    if (this.Items.Count == 0)
					{
						throw new SLXmlException(this.TitleLog, ExtendedInterface.Localization.LocalizationManager.Inst.GetString(typeof(TitleObjectBase), "BadProjectFile"));
					}
                }
                catch (FormatException ex)
                {
                    throw new SLXmlException(this.TitleLog, ex.Message , ex, reader.LineNumber, reader.LinePosition); 
                }
                catch (OverflowException ex)
                {
                    throw new SLXmlException(this.TitleLog, ex.Message , ex, reader.LineNumber, reader.LinePosition); 
                }
            }
            catch (ProcessedException)
            {
                this.ClearRegions(); 
                throw;
            }
            catch (Exception ex)
            {
                Error.Show(ex);
                this.ClearRegions(); 
                throw new ProcessedException(ex); 
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public void Serialize(XmlWriter xmlWr, bool saveTaskOnly)
        {
            Serialize(xmlWr, this.Items, this.Name, this.ZOrderBase, saveTaskOnly);
        }
        /// <summary>
        /// count is always written. ZOrderBase is written only for full saves, so task files do not
        /// carry it. name is written only when non-empty. Each region then writes its own element.
        /// </summary>
        public static void Serialize(XmlWriter xmlWr, TitleRegionsCollection Items, string name, int zOrderBase, bool saveTaskOnly)
        {
            xmlWr.WriteStartElement(strRootNode);
            xmlWr.WriteAttributeString(strCountXMLAttr, Items.Count.ToString());
            if (!saveTaskOnly)
            {
                xmlWr.WriteAttributeString(strZOrderBaseXMLAttr, zOrderBase.ToString());
            }
            if (name != null && name != string.Empty)
            {
                xmlWr.WriteAttributeString(strNameXMLAttr, name);
            }

            foreach (TitleRegionBase region in Items)
            {
                region.Save(xmlWr, saveTaskOnly);              
            }
            xmlWr.WriteEndElement();
        }

        public void SaveToStream(Stream stream)
        {
            XmlTextWriter writer = null;
            try
            {
                // Encoding.Unicode writes UTF-16. WriteStartDocument(true) marks the document
                // standalone.
                writer = new XmlTextWriter(stream, System.Text.Encoding.Unicode);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 4;
                writer.WriteStartDocument(true);
                this.Serialize(writer, false); 
                writer.WriteEndDocument();
            }
            catch (ProcessedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Other errors are shown, then passed on as already shown.
                Error.Show(ex);
                throw new ProcessedException(ex);
            }
            finally
            {
                if (writer != null) 
                {
                    // Flushing first makes Length cover all written bytes before a MemoryStream's
                    // capacity is cut to fit. Closing the XmlTextWriter also closes the stream.
                    writer.Flush();
                    if(stream is MemoryStream) 
                    {
                        ((MemoryStream)stream).Capacity = (int)stream.Length;
                    }
                    writer.Close();
                }
            }
        }

        public string GetTaskExtension()
        {
            // Example: Name Logo gives Logo.E, where E is the localized TaskNameExtension text.
            string extension = this.Name;

            extension += "."; 
            extension += ExtendedInterface.Localization.LocalizationManager.Inst.GetString(typeof(TitleObjectBase), "TaskNameExtension");

            return extension;
        }

        public static string GetTaskExtensionBase()
        {
            return ExtendedInterface.Localization.LocalizationManager.Inst.GetString(typeof(TitleObjectBase), "TaskNameExtension");
        }

        /// <summary>
        /// Makes the name end with the task extension Name.E, where E is the localized base
        /// extension. With Name Logo: x.Logo.E is kept as is, and clipLogo becomes clipLogo.E. x.E,
        /// or a name with the project extension, becomes x.Logo.E. Any other name, such as x.txt,
        /// becomes x.txt.Logo.E.
        /// </summary>
        public void SaveTask(string fileName)
        {
            if (fileName.EndsWith(GetTaskExtension()) == false)
            {
                if (fileName.EndsWith(this.Name))
                {
                    fileName += "." + TitleObjectBase.GetTaskExtensionBase();
                }
                else if (fileName.EndsWith(TitleObjectBase.GetTaskExtensionBase()) || fileName.EndsWith(TitleProjectBase.GetProjectExtension()))
                {
                    fileName = Path.ChangeExtension(fileName, GetTaskExtension()); 
                }
                else
                {
                    fileName += "." + GetTaskExtension();
                }
            }                  

            // File.Create replaces an existing file. Errors are not shown here and reach the
            // caller, after the writer has been flushed and closed.
            using (FileStream stream = File.Create(fileName))
            {
                XmlTextWriter writer = null;
                try
                {
                    writer = new XmlTextWriter(stream, System.Text.Encoding.Unicode);
                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 4;
                    writer.WriteStartDocument(true);

                    this.Serialize(writer, true); 
                    writer.WriteEndDocument();
                }                
                finally
                {
                    if (writer != null)
                    {
                        writer.Flush();
                        writer.Close();
                    }
                }    
            }
        }

        #region Title Log 
        /// <summary>
        /// Each object has its own log, which is linked to a logging object by
        /// SetLogObjectInternal.
        /// </summary>
        TitleLog _titleLog = new TitleLog();

        public TitleLog TitleLog
        {
            get { return _titleLog; }
        }

        /// <summary>
        /// The log is tagged with the object's current Name, then every current region gets the
        /// same logging object. Regions added later must be given it separately.
        /// </summary>
        public void SetLogObjectInternal(object iUnknown)
        {
            this.TitleLog.SetLogObject(iUnknown, this.Name); 

            foreach (TitleRegionBase regionBase in this.Items)
            {
                regionBase.SetLogObject(this.TitleLog.ISLLogging);
            }
        }

        protected void ClearLogObjectInternal()
        {
            this.TitleLog.ClearLogObject(); 
        }
        #endregion
   }
}
