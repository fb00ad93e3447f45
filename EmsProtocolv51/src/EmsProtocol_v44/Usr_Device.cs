namespace EmsProtocol_v44
{
	#region Состояния
	/// <summary> Уровень задачи </summary>
	public enum TRunlevel { RL_INIT, RL_STOP, RL_PUSK, RL_IDLE, RL_MAIN };

	#endregion

	#region Входы
	public enum TTriggerInputNames
	{
		tiDno, // = 0,
		tiDh1, // = 1,
		tiDh2, // = 2,
		tiDh3, // = 3,
		tiDh4, // = 4,
		tiDh5, // = 5,
		tiReserved2, // = 6,
		tiCount// = 7
	}//TTriggerInputNames;

	public enum TTriggerFunctionList
	{
		tfOff, // = 0,
		tfVvt1, // = 1,
		tfVvt2, // = 2,
		tfVvt1b, // = 3,
		tfVvt2b, // = 4,
		tfSpeed11, // = 5,
		tfSpeed12, // = 6,
		tfSpeed21, // = 7,
		tfSpeed22, // = 8,
		tfFlexFuel, // = 9,
		tfCount// = 10
	}; //TTriggerFunctionList

	#endregion

	#region Тестовый режим
	public enum TTestMode
	{
		tmOff, // = 0,

		/// <summary>4 импульса - 20 точек</summary>
		tmStartAngle, // = 1,

		/// <summary>Разогретось, выключить ОБЛ, выдавать 50% опережения</summary>
		tmForcedAngle, // = 2,

		/// <summary>Только искра - выход зажигания зажигалки</summary>
		tmSpark, // = 3,

		/// <summary>Щупанина [x] - 16 точек</summary>
		tmAutoOscillations,

		tmAnalyzer,

		tmInjector,

		tmTach,

		/// <summary>50% - 200Hz</summary>
		tmInjPwm,

		tmIdleRpm
	}//TTestMode
	#endregion

	#region Протокол транзиентов

	/// <summary>
	/// Элемент обогащения/обеднения для протокла транзиентов
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
	public struct TTransientItem
	{
				/// <summary>
		/// byte 0 - 10.0ms 
		/// </summary>
		public byte Duration;

				/// <summary>
		/// byte 1
		/// starting level
		/// формат беззнаковый
		/// 0x00 - минус 100%, 0x80 - 0%, 0xFF - 100%
		/// resolution 100%/128
		/// </summary>
		public byte Level;

				/// <summary>
		/// byte 2
		/// Расчетный коэффициент Tcorr = TempCorr / 128
		/// former: Temperature coefficient / 128
		/// </summary>
		public byte TempCorr;

	}//TTransientItem


	/// <summary>
	/// Часть транзиентов по одной оси (fast/slow) - обогащения и обеднения
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
	public struct TTransientPart
	{
		/// <summary>
		/// byte 0 - 10.0ms 
		/// </summary>
		public TTransientItem Enrich;

		/// <summary>
		/// byte 3 - 10.0ms 
		/// </summary>
		public TTransientItem Enlean;

	}//TTransientPart

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
	public struct TTransient
	{
		public TTransientPart Fast;
		public TTransientPart Slow;
		
		public byte Deadband;
		public byte __MapSlope; //Deprecated
	}//TTransient

	#endregion

	#region VVT

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
	public struct TVvtSettings
	{
		public sbyte EnableTemp;
		public byte EnableDelay;
	}//StructVvt

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
	public struct TVvtChannelSettings
	{
		public byte Kp;
		public byte Ki;
		public byte Kd;

		public sbyte AngleAdj;
		public byte DetectionWindowA; //14749 //it used as byte only
		public byte DetectionWindowB; //5678 //it used as byte only
		 
		public byte VeCorrLevel;
		public byte AngleCorrLevel;
	}//StructVvtChannel
	#endregion
}
