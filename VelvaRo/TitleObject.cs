using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using SLTOOLKITLib;
using ExtendedInterface;
using ExtendedInterface.Localization;
using MELVETROTitleCommon;

namespace VelvaRo
{
	/// <summary>
	/// Summary description for TitleObject.
	/// </summary>
	[ComVisible(false)]
	public class TitleObject: TitleObjectBase, IVelvaRo, IVelvaRo2, IVelvaRo3,  ISLTMTitleCommonAlpha, ISLTMTitleObjectProperties
	{
		#region Static fields

		///<summary>Минимальное допустимое значение SLTitle::Alpha</summary>
		private const int minAlpha = 0;

		///<summary>Максимальное допустимое значение SLTitle::Alpha</summary>
		private const int maxAlpha = 255;

		///<summary>Состояние зацикленности региона: зациклен</summary>
		private const int loopStateTrue = 2;

		///<summary>Состояние зацикленности региона: смешанное</summary>
		private const int loopStateMixed = 1;

		///<summary>Значение, задающее зацикливание региона</summary>
		private const int loopFlagTrue = 1;

		///<summary>Значение, снимающее зацикливание региона</summary>
		private const int loopFlagFalse = 0;

		#endregion

		#region Private fields

		///<summary>Задает параметры видеокадра, на котором будет рисоваться титр.</summary>
		private ISLTitleTarget _iTitleTarget = null;
		///<summary>Предоставляет доступ к внешним ресурсам, таким как a-матты, источники анимации и неподвижных изображений, файлам шрифтов и логотипа.</summary>
		private ISLResourceHolder _iResourceHolder = null;

		private PropertiesForm _form = null;
		#endregion

		#region Constructor, destructor
		///<summary>Конструктор титрового объекта</summary>
		///<param name="parent">Родительский титровой проект</param>
		public TitleObject(TitleProjectMgr parent): base(parent)
		{
		}

		#region Dispose
		/// <summary>
		/// Освобождает ресурсы, занятые объектом
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					// Освобождаем управляемые ресурсы
					if (this.Status == MELVETRORunTimeStatus.eRunning)
					{
						// Only a running title is aborted here, with no fade. The thread then
						// blocks for one second before the engine interfaces are released.
						Abort(0);
						System.Threading.Thread.Sleep(1000);
					}
					if (_form != null)
					{
						// Unhooking Closed first keeps PropertiesForm_Closed from running during
						// Close and disposing the form a second time.
						_form.Closed -= new EventHandler(PropertiesForm_Closed);
						_form.Close();
						_form.Dispose();
                        _form = null;
					}
				}
				// Освобождаем неуправляемые ресурсы
				DisposeTitlingEngine(disposing);
			}
			// Передаем команду Dispose базовому классу.
			base.Dispose(disposing);
		}
		#endregion
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
        #endregion

		#region Overrides
		/// <summary>
		/// Десериализует регион из XML-потока
		/// </summary>
		protected override TitleRegionBase DeserializeRegion(XmlTextReader reader)
		{
			return new TitleRegionRunTime(this, reader);
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Устанавливает систему визуализации титров с картой внешних ресурсов
		/// </summary>
		/// <param name="iTitleTarget">Система визуализации</param>
		/// <param name="iResourceHolder">Карта внешних ресурсов</param>
		public void SetTitlingEngine(ISLTitleTarget iTitleTarget, ISLResourceHolder iResourceHolder)
		{
			// Both interfaces are required; a missing one is reported as NullReferenceException.
			if (iTitleTarget == null || iResourceHolder == null)
			{
				throw new NullReferenceException();
			}

			try
			{
				_iTitleTarget = iTitleTarget;
				_iResourceHolder = iResourceHolder;

				// проверяем размер кадра, с которым можно работать. Должен
				// совпадать с размером в файле проекта
				CTargetParams targetParams = _iTitleTarget.GetTargetParams();

				// The target frame size must match the project size exactly. Otherwise the call
				// fails before any region is initialized.
				if (targetParams.m_DX != this.DX ||
					targetParams.m_DY != this.DY)
				{
					string message = LocalizationManager.Inst.Format(typeof(TitleProjectBase),
						"InvalidTargetParam", new object[]{Environment.NewLine, this.DX, this.DY,
						targetParams.m_DX, targetParams.m_DY});
					throw new ExternalException(message);
				}

				// создаем регионы, передавая им систему визуализации и карту ресурсов
				InitRegions(_iTitleTarget, _iResourceHolder);
			}
			catch (Exception)
			{
				// On any failure the references just stored are released, so the object is left
				// with no engine and the caller gets the original exception.
				DisposeTitlingEngine(true);
				throw;
			}
		}

		#endregion

		#region Private methods
		/// <summary>
		/// Освобождает ресурсы COM, используемые системой визуализации
		/// </summary>
		private void DisposeTitlingEngine(bool disposing)
		{
			// если были созданы объекты, нужно освободить их ресурсы
			// отдаем COM'у команду убить объекты
			try
			{
				// Regions are uninitialized only on an explicit Dispose, not from the finalizer.
				// Errors are swallowed so Dispose still reaches base.Dispose.
				if (disposing)
				{
                    foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
                    {
                        titleRegionRunTime.Uninit();
                    }
                }

			}
			catch
			{
			}
			// The host's objects are released even when a region's Uninit failed.
			try
			{
                if (_iTitleTarget != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(_iTitleTarget);
					_iTitleTarget = null;
				}

                if (_iResourceHolder != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(_iResourceHolder);
					_iResourceHolder = null;
				}
			}
			catch
			{ 
			}
		}
		#endregion

		#region VelvaRo interface members
		/// <summary>
		/// Запускает титр на воспроизведение
		/// <param name="tStart">Время в секундах, когда нужно начать воспроизведение (0 - сразу).</param>
		/// <param name="tDuration">Время в секундах, в течении которого будет происходить плавное включение титра на экран (0 - включить с места).</param>
		/// </summary>
		public void Start(double tStart, double tDuration)
		{
			// A title can only be started from eStopped or ePreparing; any other state throws
			// before any region is touched.
			MELVETRORunTimeStatus status = Status;
			if (status != MELVETRORunTimeStatus.eStopped &&
				status != MELVETRORunTimeStatus.ePreparing)
			{
				throw new COMException(LocalizationManager.Inst.GetString(typeof(TitleObject), "MustBeStopped"));
			}

			try
			{
				// Вычисляем время старта и стоп в кадрах
				int atShot = (int)(tStart * FrameRate);
				int tDur = (int)(tDuration * FrameRate);

				foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
				{
					titleRegionRunTime.Start(atShot, tDur);
				}
			}
			catch (Exception ex)
			{
				// The original exception is kept as InnerException of the COMException.
				throw new COMException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Останавливает воспроизведение титра
		/// </summary>
		/// <param name="tStart">Время в секундах, когда нужно остановить титр</param>
		/// <param name="tDuration">Время в секундах, которе дается на остановку (плавное исчезновение титра с каждого из регионов в отдельности)</param>
		public void Stop(double tStart, double tDuration)
		{
			MELVETRORunTimeStatus currentStatus = Status;
			// Stopping is allowed only while the title is starting or running.
			if (currentStatus != MELVETRORunTimeStatus.eStarting &&
				currentStatus != MELVETRORunTimeStatus.eRunning)
			{
				throw new COMException(LocalizationManager.Inst.GetString(typeof(TitleObject), "MustBeRunning"));
			}

			try
			{
				// Вычисляем время старта и стоп в кадрах
				int atShot = (int)(tStart * FrameRate);
				int tDur = (int)(tDuration * FrameRate);

				// With one region, the object status is that region's status, already checked
				// above, so it is stopped directly.
				if (this.Items.Count == 1)
				{
					// Оптимизация для титра с одним регионом
					TitleRegionRunTime titleRegionRunTime = (TitleRegionRunTime)this.Items[0];
					titleRegionRunTime.Stop(atShot, tDur);
				}
				else
				{
					// Останавливаем запускающиеся и работающие регионы.
					foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
					{
						MELVETRORunTimeStatus status = titleRegionRunTime.Status;
						if (status == MELVETRORunTimeStatus.eStarting ||
							status == MELVETRORunTimeStatus.eRunning)
						{
							titleRegionRunTime.Stop(atShot, tDur);
						}
					}
				}
			}
			catch(Exception ex)
			{
				throw new COMException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Уничтожает титр
		/// </summary>
		/// <param name="tDuration">Время в секундах, за которое нужно уничтожить титр</param>
		public void Abort(double tDuration)
		{
			// Вычисляем время старта и стоп в кадрах
			int tDur = (int)(tDuration * FrameRate);

			// Abort has no state check. A failure on one region is ignored so that every other
			// region still gets the abort.
			foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
			{
				try
				{
					titleRegionRunTime.Abort(tDur);
				}
				catch
				{ 
				}
			}
		}

		/// <summary>
		/// Позволяет получить состояние воспроизведения текущего титра
		/// </summary>
		public MELVETRORunTimeStatus Status
		{
			get
			{
				// По умолчанию - никаких титров
				MELVETRORunTimeStatus status = MELVETRORunTimeStatus.eNone;

				// A title with no regions always reports eNone.
				if (this.Items.Count == 0)
				{
					// Не удается получить доступ к площадкам
					return status;
				}
				try
				{
					// Ищем приоритетный для отображения статус
					status = MELVETRORunTimeStatus.eRunning;
					bool isRunning = false;
					foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
					{
						MELVETRORunTimeStatus regionStatus = titleRegionRunTime.Status;
						// Если нашли более приоритетный статус - используем его
						if (status > regionStatus)
						{
							status = regionStatus;
						}
						isRunning = isRunning || (regionStatus == MELVETRORunTimeStatus.eRunning);

					}
					// A stopped or eNone result is overridden to eRunning while any region is still
					// running.
					if (status == MELVETRORunTimeStatus.eStopped || status == MELVETRORunTimeStatus.eNone)
					{
						// Если хоть что-то крутится - будем чтоперекрыть статус "остановлено",
						// он вылезает, когда останавливается "помеченный" регион.
						if (isRunning)
							status = MELVETRORunTimeStatus.eRunning;
					}
				}
				catch
				{
					// Если нет ни одного - значит ничего не происходит в данный момент на экране и не планируется в ближайшее время
					status = MELVETRORunTimeStatus.eNone;
				}
				return status;
			}
		}

		/// <summary>
		/// Позволяет получить фильтр (расширние) для файла с титрами
		/// </summary>
		public string TaskFileMask
		{
			get { return GetTaskFilter(); }
		}

		/// <summary>
		/// Возвращает имя последнего загруженного файла или пустую строку, если файл не был загружен.
		/// </summary>
		public string TaskFileName
		{
			get { return this.FileName; }
		}

		/// <summary>
		/// Загружает файл с титрами. Используется только для создания источников заголовков.
		/// </summary>
		/// <param name="fileName">Путь к загружаемому файлу. Null означает пустую загрузку.</param>
		public void LoadTask(string fileName)
		{
			// Null is stored as an empty string. This only records the name and loads nothing.
			if (fileName == null)
				fileName = "";
			this.FileName = fileName;
		}

		/// <summary>
		/// Позволяет получить или задать свойство зацикливания заголовка
		/// </summary>
		public bool Loopped
		{
			get
			{
				// true если хоть один true.
				// false если все false
				// mixed если всего понемногу

				int mixStatus = 0;
				foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
				{
					switch(titleRegionRunTime.Loopped)
					{
						case loopStateTrue:
							mixStatus |= 0x4;
							break;
						case loopStateMixed:
							mixStatus |= 0x2;
							break;
						default: // не зациклен
							mixStatus |= 0x1;
							break;
					}
				}
				// Был хоть один mixed либо разные FALSE и TRUE
				return ((mixStatus & 0x2) != 0) || (mixStatus == 0x4);
			}
			set
			{
				// При установке значении пихаем во все регионы.
				foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
				{
					// Regions take flags 1 and 0 here, while they report loop states 2 and 1 on
					// read.
					titleRegionRunTime.Loopped = value ? 
						loopFlagTrue :
						loopFlagFalse;
				}
			}
		}

		/// <summary>
		/// Возвращает длительность кадров, включая кадры зацикленного фрагмента или 0.0 в случае ошибки
		/// </summary>
		/// <param name="fileName">Тестируемый файл</param>
		/// <param name="loop"><b>true</b>, если файл является зацикленным.</param>
		public double GetTaskInfo(string fileName, out bool loop)
		{
            // This wraps GetTaskInfoNew and turns its error outputs into a COMException.
            uint nerr = 0;
            string errMsg = String.Empty;
            loop = false;
			double res = 0;
			try
			{
				res = GetTaskInfoNew(fileName, out loop, out nerr, out errMsg);
			}
			catch (ExternalException ee)
			{
				// This code is reported as 1 rather than as its own value. Any nonzero code still
				// throws below.
				if (ee.ErrorCode == unchecked((int)RegionWarningResult))
				{
					nerr = 1;
				}
				else
				{
					nerr = (uint)ee.ErrorCode;
				}
				errMsg = ee.Message;
			}
			catch (Exception e)
			{
				// Exceptions that carry no HRESULT are reported as E_FAIL.
				nerr = E_FAIL;
				errMsg = e.Message;
			}
			if (nerr != 0)
			{
				// Если не удалось получить данные, выпадает в дотнетный эксепшн.
				throw new COMException(errMsg, (int)nerr);
			}
			return res;
		}

		/// <summary>
		/// Возвращает длительность кадров, включая кадры зацикленного фрагмента или 0.0 в случае ошибки
		/// </summary>
		/// <param name="loop"><b>true</b>, если файл является зацикленным.</param>
		/// <param name="fileName">Тестируемый файл</param>
		/// <param name="hr">HR is Success</param>
		/// <param name="errorMsg">This parameter receives an error message in case of analysis error.</param>
		public double GetTaskInfoNew(string fileName, out bool loop, out uint hr, out string errorMsg)
		{
            // This method never throws: errors are returned through hr and errorMsg, and duration
            // stays 0.
            hr = 0;
            errorMsg = string.Empty;
            loop = false;
			double duration = 0;
			
			try
			{
				if (fileName == null)
				{
					// A null name is reported through the catch below as E_FAIL.
					throw new ArgumentException();
				}
				// Оптимизация для 1 региона
				if (Items.Count == 1)
				{
					// Узнаем тип региона
					TitleRegionRunTime titleRegionRunTime = Items[0] as TitleRegionRunTime;
					if (titleRegionRunTime != null)
					{
						int totalDurationInShots = 0;
						int isLooped = 0;
						try
						{
							titleRegionRunTime.IRunTime.GetTaskInfo(fileName, out isLooped, out totalDurationInShots);
						}
						catch(ExternalException ee)
						{
							if (ee.ErrorCode == unchecked((int)RegionWarningResult))
							{
								hr = 1;
							}
							else
							{
								hr = E_FAIL;
							}
							// After a region error, loop and duration are still computed from the
							// defaults, so they come back as false and 0.
							errorMsg = ee.Message;
						}
						loop = (isLooped != 0);
						// Frames to seconds: 250 frames at a FrameRate of 25 gives 10.0.
						duration = totalDurationInShots / FrameRate;
					}
				}
				else
				{
					//Множественный проект, получаем информацию от регионов.
					CheckAndGetTaskInfo(fileName, out loop, out hr, out errorMsg, out duration);
				}
			}
			catch (Exception e)
			{
				hr = E_FAIL;
				errorMsg = e.Message;
			}
			return duration;
		}

		/// <summary>
		/// Позволяет получить информацию о том, как далеко продвинулось воспроизведение текущего титра
		/// </summary>
		/// <param name="currTime">Время прошедшее с начала показа титра в секундах с момента начала воспроизведения.</param>
		/// <param name="restTime">Для не зацикленного титра время в секундах оставшееся от его окончания, для зацикленного - время от начала текущего цикла.</param>
		/// <param name="allDuration">Для не зацикленного титра - 0. Для зацикленного титра - общее время его воспроизведения в секундах.</param>
		/// <param name="loopped">TRUE - воспроизведение зациклено, FALSE - не зациклено, INVALID - если воспроизведение остановлено или находится в состоянии ожидания.</param>
		public void GetPlayInfo(out double currTime, out double restTime, out double allDuration, out bool loopped)
		{
			// With no regions, every output is 0 and loopped is false.
			currTime = restTime = allDuration = 0;

			double maxRestTime = 0;
			double maxAllDuration = 0;
			loopped = false;
			
			int loopStatus = 0;
			bool isSomeNotLooped = false;
			
			foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
			{
				int currTimeInShots = 0;
				int restTimeInShots = 0;
				int allDurationInShots = 0;
				int loop = 0;
				
				titleRegionRunTime.GetPlayInfo(out currTimeInShots, out restTimeInShots, 
						out allDurationInShots, out loop);

				
				// This is overwritten on each pass, so it ends as the last region's value.
				currTime = currTimeInShots / FrameRate;

				if (loop == loopStateTrue)
				{
					// Looped regions are tracked apart. Their maxima are used only if no region is
					// unlooped.
					maxRestTime = Math.Max(maxRestTime, 
						restTimeInShots / FrameRate);
					maxAllDuration = Math.Max(maxAllDuration, 
						allDurationInShots / FrameRate);
				}
				else
				{
					isSomeNotLooped = true;
					restTime = Math.Max(restTime, 
						restTimeInShots / FrameRate);
					allDuration = Math.Max(allDuration, 
						allDurationInShots / FrameRate);
				}
				switch (loop)
				{
					case loopStateTrue:
						loopStatus |= 0x4;
						break;
					case loopStateMixed:
						loopStatus |= 0x2;
						break;
					default: // не зациклен
						loopStatus |= 0x1;
						break;
				}
			}
			// Same rule as the Loopped getter: any mixed region, or all regions looped.
			loopped = ((loopStatus & 0x2) != 0) || (loopStatus == 0x4);
			if (!isSomeNotLooped)
			{
				restTime = maxRestTime;
				allDuration = maxAllDuration;
			}
		}
		#endregion

		#region ISLTMTitleCommonAlpha members
		/// <summary>
		/// Возвращает и изменяет степень прозрачности титра.
		/// При присвоении прозрачность титра сразу же меняется на заданную.
		/// Для плавного изменения используется метод <see cref="Interpolate"/>.
		/// </summary>
		public int Alpha
		{
			get
			{
				// Берем первый попавшийся регион
				int integralAlpha = maxAlpha;
				foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
				{
					if (titleRegionRunTime.ICommonAlpha != null)
					{
						integralAlpha = titleRegionRunTime.ICommonAlpha.Alpha;
						break;
					}
				}
				return integralAlpha;
			}
			set
			{
				// The range 0 to 255 includes both ends. Regions without the alpha interface are
				// skipped silently.
				if (value < minAlpha || value > maxAlpha)
				{
					string param="Alpha";
					string message=LocalizationManager.Inst.Format(typeof(TitleObject),
						"InvalidRange", new object[]{Environment.NewLine, param,
						minAlpha,maxAlpha,value});
					throw new ArgumentOutOfRangeException(param, value, message);
				}
				// Ставим прозрачность всем областям, поддерживающим SLTitle::Alpha
				foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
				{
					if (titleRegionRunTime.ICommonAlpha != null)
					{
						titleRegionRunTime.ICommonAlpha.Alpha = value;
					}
				}
			}
		}

		/// <summary>
		/// Интерполирует значения прозрачности от одного значения к другому.
		/// </summary>
		/// <param name="tStart">Задает время в секундах, с которого начнется интерполяция прозрачности.</param>
		/// <param name="tDuration">Задает время в секундах, в течении которого прозрачность областей будет интерполирована до значения, указанного в toAlpha.</param>
		/// <param name="toAlpha">Прозрачность, к которой нужно стремиться.</param>
		public void Interpolate(double tStart, double tDuration, int toAlpha)
		{
			if (toAlpha < minAlpha || toAlpha > maxAlpha)
			{
				string param="Alpha";
				string message=LocalizationManager.Inst.Format(typeof(TitleObject),
					"InvalidRange", new object[]{Environment.NewLine, param,
						minAlpha,maxAlpha,toAlpha});
				throw new ArgumentOutOfRangeException(param, toAlpha, message);
			}
			// Both times are truncated to whole frames, as in Start.
			int startInShot = (int)(tStart * FrameRate);
			int tDurInShot = (int)(tDuration * FrameRate);
			// Ставим прозрачность всем областям, поддерживающим SLTitle::Alpha
			foreach (TitleRegionRunTime titleRegionRunTime in this.Items)
			{
				if (titleRegionRunTime.ICommonAlpha != null)
				{
					titleRegionRunTime.ICommonAlpha.Interpolate(startInShot, tDurInShot, toAlpha);
				}
			}
		}
		#endregion

		#region ISLTMTitleObjectProperties members

		/// <summary>
		/// Показывает настроечную модальную форму для титра.
		/// </summary>
		/// <param name="hwnd">Хэндл окна, родительского для окна настроечной формы.</param>
		public void ShowDialog(IntPtr hwnd)
		{
			// While the modeless form is open, the modal request is ignored.
			if (_form != null)
			{
				return;
			}
			// The modal form is disposed on return and never stored in _form.
			using(PropertiesForm form = new PropertiesForm(this))
			{
				form.FormBorderStyle = FormBorderStyle.Sizable;
				form.MinimizeBox = false;
				if (hwnd == IntPtr.Zero)
				{
					form.ShowDialog();
				}
				else
				{
					form.ShowDialog(Control.FromHandle(hwnd));
				}
			}
		}

		/// <summary>
		/// Показывает настроечную немодальную форму для титра.
		/// </summary>
		/// <param name="hwnd">Хэндл окна, родительского для окна настроечной формы.</param>
		public void Show(IntPtr hwnd)
		{
			// The lock pairs with PropertiesForm_Closed, so _form is read and replaced under the
			// same monitor.
			lock (this)
			{
				if (_form == null)
				{
					PropertiesForm form = new PropertiesForm(this);
					form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
					form.Closed += new EventHandler(PropertiesForm_Closed);
					_form = form;
					_form.Show();
				}
				else
				{
					// A second Show brings the existing form forward instead of opening another.
					_form.Activate();
				}
			}
		}

		private void PropertiesForm_Closed(object sender, EventArgs e)
		{
			lock (this)
			{
				if (_form != null)
				{
					_form.Closed -= new EventHandler(PropertiesForm_Closed);
					_form.Dispose();
				}
				// Clearing _form lets the next Show or ShowDialog open a fresh form.
				_form = null;
			}
		}
		#endregion
	}
}
