using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Xml;

using LogotypeLib;
	
using ExtendedInterface;
using MELVETROTitleCommon;
using MELVETROTitleCommon.TitleProperties;
	
namespace VelvaRo
{
	/// <summary>
	/// Наследник класса регионов из плагина Common редактора, расширенный функциями рантайма.
	/// </summary>
	[ComVisible(false)]
	public class TitleRegionRunTime: MELVETROTitleCommon.TitleRegionBase
	{
		/// <summary>
		/// Regions are only built from XML here, through TitleObject.DeserializeRegion.
		/// </summary>
		public TitleRegionRunTime(VelvaRo.TitleObject parent, XmlTextReader reader) : base(false, parent, reader)
		{
		}

		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			if (!disposed)
			{
			}
			base.Dispose(disposing);
		}

		~TitleRegionRunTime()
		{
			Dispose(false);
		}

		#endregion

		#region IVelvaRo

		/// <summary>
		/// Maps the raw integer from IRunTime.Status onto the enum. Any value other than the six
		/// listed comes back as eNone.
		/// </summary>
		public MELVETRORunTimeStatus Status
		{
			get
			{
				MELVETRORunTimeStatus status = MELVETRORunTimeStatus.eNone;
				MELVETRORunTimeStatus runTimeStatus = (MELVETRORunTimeStatus)IRunTime.Status;
				if (runTimeStatus != MELVETRORunTimeStatus.eNone)
				{
					if (runTimeStatus != MELVETRORunTimeStatus.eStopping)
					{
						if (runTimeStatus != MELVETRORunTimeStatus.ePreparing)
						{
							if (runTimeStatus != MELVETRORunTimeStatus.eStopped)
							{
								if (runTimeStatus != MELVETRORunTimeStatus.eStarting)
								{
									if (runTimeStatus != MELVETRORunTimeStatus.eRunning)
									{
										return status;
									}
									return MELVETRORunTimeStatus.eRunning;
								}
								return MELVETRORunTimeStatus.eStarting;
							}
							return MELVETRORunTimeStatus.eStopped;
						}
						return MELVETRORunTimeStatus.ePreparing;
					}
					return MELVETRORunTimeStatus.eStopping;
				}
				return MELVETRORunTimeStatus.eNone;
			}
		}

		/// <summary>
		/// Both arguments are in frames and go to IRunTime unchanged. TitleObject converts from
		/// seconds before calling.
		/// </summary>
		public void Start([In] int atShot, [In] int tDuration)
		{
			IRunTime.Start(atShot, tDuration);
		}

		public void Stop([In] int atShot, [In] int tDuration)
		{
			IRunTime.Stop(atShot, tDuration);
		}

		public void Abort([In] int tDuration)
		{
			IRunTime.Abort(tDuration);
		}

		public string FileMask
		{
			get { return IRunTime.GetFileMask(); }
		}

		public void LoadTask(string file)
		{
			IRunTime.LoadTask(file);
		}

		public string TaskName
		{
			get { return IRunTime.TaskName; }
		}

		/// <summary>
		/// Read values are the loop states used by TitleObject: 2 looped, 1 mixed, anything else
		/// not looped. TitleObject writes 1 or 0.
		/// </summary>
		public int Loopped
		{
			get { return IRunTime.Loopped; }
			set { IRunTime.Loopped = value; }
		}

		public void GetPlayInfo(out Int32 currTime, out Int32 restTime, out Int32 allDuration, out Int32 loopped)
		{
			IRunTime.GetPlayInfo(out currTime, out restTime, out allDuration, out loopped);
		}
		#endregion
		#region Property changing

		#region Events declaration
		/// <summary>
		/// Делегат для события изменения свойства
		/// </summary>
		public delegate void PropertyChangedHandle(PropertyChangedEventArgs e);
		/// <summary>
		/// Делегат для события изменения информации о свойстве.
		/// </summary>
		public delegate void PropertyInfoChangedHandle(PropertyChangedEventArgs e);
		#endregion

		#region Event description implementation
		/// <summary>
		/// Обработчики события изменения свойства
		/// </summary>
		private PropertyChangedHandle _propertyChanged;

		/// <summary>
		/// Событие изменения свойства
		/// </summary>
		public event PropertyChangedHandle PropertyChangedEvent
		{
			// Synchronized locks on the instance, so adding and removing handlers on one region
			// are serialized.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_propertyChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_propertyChanged -= value;
			}
		}

		/// <summary>
		/// Обработчики события изменения информации о свойстве
		/// </summary>
		private PropertyInfoChangedHandle _propertyInfoChanged;

		/// <summary>
		/// Событие изменения информации о свойстве
		/// </summary>
		public event PropertyInfoChangedHandle PropertyInfoChangedEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_propertyInfoChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_propertyInfoChanged -= value;
			}
		}
		#endregion

		/// <summary>
		/// Класс для передачи аргумента при событии изменения свойства
		/// </summary>
		public class PropertyChangedEventArgs : EventArgs
		{
			/// Регион, свойство которого изменяется
			private TitleRegionBase _region;
			/// Индекс свойства
			private int _propertyIndex;

			/// <summary>
			/// Возвращает регион, свойство которого изменяется
			/// </summary>
			public TitleRegionBase region
			{
				get { return _region; }
			}

			/// <summary>
			/// Позволяет получить индекс изменяемого свойства
			/// </summary>
			public int propertyIndex
			{
				get { return _propertyIndex; }
			}

			///<summary>
			///Конструктор, создающий новый объект PropertyChangedEventArgs.
			///</summary>
			///<param name="region">Регион, свойство которого было изменено.</param>
			///<param name="propertyIndex">Индекс измененного свойства.</param>
			public PropertyChangedEventArgs(TitleRegionBase region, int propertyIndex)
			{
				_region = region;
				_propertyIndex = propertyIndex;
			}
		}

		/// <summary>
		/// Метод вызывается при изменении значения свойства с указанным индексом
		/// </summary>
		public override void OnPropertyValueChanged(int index)
		{
			// Если есть обработчики события - дернуть
			if (_propertyChanged != null)
			{
				// BeginInvoke runs the handler on a thread-pool thread and returns without waiting
				// for it. It needs a delegate with exactly one target, so each subscriber is invoked
				// on its own.
				foreach (PropertyChangedHandle handler in _propertyChanged.GetInvocationList())
					handler.BeginInvoke(new TitleRegionRunTime.PropertyChangedEventArgs(this, index), null, null);
			}
		}

		/// <summary>
		/// Метод вызывается при изменении информации свойства с указанным индексом
		/// </summary>
		public override void OnPropertyInfoChanged(int index)
		{
			// Обновляем описание свойства
			if (index < Design.PropertyCount)
			{
				// The property spec is rebuilt only for indices that the design knows. The event
				// is still raised for any index.
				MELVETROPropertyInfo info = Design.GetPropertyInfo(index);
				TitlePropertySpec newValue = TitlePropertySpec.Create(this, info);
				Properties.Properties[index] = newValue;
			}

			if (_propertyInfoChanged != null)
			{
				foreach (PropertyInfoChangedHandle handler in _propertyInfoChanged.GetInvocationList())
					handler.BeginInvoke(new TitleRegionRunTime.PropertyChangedEventArgs(this, index), null, null);
			}
		}
		#endregion

	}
}
