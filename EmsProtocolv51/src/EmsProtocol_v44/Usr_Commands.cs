using System;
using System.Runtime.InteropServices;



namespace EmsProtocol_v44
{
	#region Low_Version
	/// <summary>
	/// Запрос версии 
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqReadVersion
	{
		public byte Length;

		public byte Type;
	}//TReqReadVersion

	/// <summary>
	/// Ответ на запрос версии 
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResReadVersion
	{
		public byte Length;

		public byte Type;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public byte[] Version;

		public TChipId ChipId;
	}//TResReadVersion

	/// <summary>
	/// Запрос на переход хвоста с вершины и возврат настроек
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqTestMode
	{
		public byte Length;

		public byte Type;

		public byte TestMode;

		public byte TestArgument;
	}//TReqTestMode
	#endregion

	#region DBW высокого уровня
	/// <summary>
	/// Запрос на запись настроек для ДПДЗ
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqWriteDbw
	{
		public byte Length;

		public byte Type;

		public byte CmdId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
		public byte[] Data;
	}//TReqWriteDbw

	/// <summary>
	/// Ответ на запись настроек для ДПДЗ
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResWriteDbw
	{
		public byte Length;

		public byte Type;

		public byte CmdId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
		public byte[] Data;
	}//TResWriteDbw

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResReadDbw
	{
		public byte Length;

		public byte Type;

		public byte CmdId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
		public byte[] Data;
	}//TResReadDbw
	#endregion

	#region Param_Table
	/// <summary>
	/// Запрос на запись информации
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqWriteInfo
	{
		public byte Length;

		public byte Type;

		public byte InfoId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
		public byte[] Data;
	}//TReqWriteInfo

	/// <summary>
	/// Ответ на запись информации
	///	!!!без ответа на неудачу, иначе вычитка начала ИНФ
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResWriteInfo
	{
		public byte Length;

		public byte Type;

		public byte InfoId;
	}//TResWriteInfo


	/// <summary>
	/// Ответ на чтение информации
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResReadInfo
	{
		public byte Length;

		public byte Type;

		public byte InfoId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
		public byte[] Data;
	}//TResReadInfo

	/// <summary>
	/// Запрос на запись параметра
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqWriteParam
	{
		public byte Length;

		public byte Type;

		public byte ParamId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
		public byte[] Data;
	}//TReqWriteParam

	/// <summary>
	/// Ответ на запись параметра
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResWriteParam
	{
		public byte Length;

		public byte Type;

		public byte ParamId;
	}//TResWriteParam

	/// <summary>
	/// Ответ на чтение параметра
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResReadParam
	{
		public byte Length;

		public byte Type;

		public byte ParamId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
		public byte[] Data;
	}//TResReadParam
	#endregion

	#region Таблицы
	/// <summary>
	/// Запрос на запись табличной ячейки
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqWriteTable
	{
		public byte Length;

		public byte Type;

		public byte BlockId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]		
		public byte[] Data;
	}//TReqWriteTable

	/// <summary>
	/// Ответ на запись табличной ячейки
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResWriteTable
	{
		public byte Length;

		public byte Type;

		public byte BlockId;
	}//TResWriteTable

	/// <summary>
	/// Запрос на чтение табличной ячейки
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqReadTable
	{
		public byte Length;

		public byte Type;

		public byte BlockId;
	}//TReqReadTable

	/// <summary>
	/// Ответ на чтение табличной ячейки
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResReadTable
	{
		public byte Length;

		public byte Type;

		public byte BlockId;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[] Data;
	}//TResReadTable

	/// <summary>
	/// ID таблиц конфигурации
	/// </summary>
	public enum eTableId
	{
		GridRpm8IdleAngle = 0, //[][8] Группа Ignition
		GridRpm16, //[][16]
		GridRpm12, //[][12]
		GridRpmBoost, //[][6]
		DefaultAirTCorr, //[2][10] Группа Temperatures
		SensorCltConv, //[2][8]
		SensorIatConv, //[2][8]
		SensorFuelTConv, //[2][8]
		SensorOilTConv, //[2][8]
		SensorThrottle100kpa, //[2][8]
		InjVe3d, //[2][16][16] Группа Injection
		InjLambdaMult3d, //[2][16][16]
		sInjAngle3d, //[2][16][16]
		InjLag, //[2][10]
		InjTransientByRpm, //[2][16][16]
		InjFlowCorr, //[2][8]
		InjCltCorr, //[2][8]
		sInjChargeTCorr, //[2][8]
		sInjPerCylCorr, //[2][4]
		sInjFuelTCorr, //[2][4]
		sInjFuelPCorr, //[2][8]
		sInjFuelPLagCorr, //[2][8]
		sInjAngleChargeTCorr3d, //[2][6][6]
		InjPreliminary, //[2][16]
		sIgnAngle3d, //[2][16][16] Группа Ignition
		sIgnIdleAngle, //[2][8]
		sIgnCltCorr, //[2][8]
		sIgnChargeTCorr, //[2][8]
		sIgnAccelCorrByRpm, //[2][6]
		sIgnPerCylCorr, //[2][4]
		sIgnPerGearCorr, //[2][6]
		sIgnStartAngle, //[2][6]
		DwellByVolt, //[][8]
		DwellByRpm, //[][8]
		KnockGain, //[][8]
		BoostBaseDuty, //[][6] Группа Boost
		BoostTargetByRpm, //[][16]
		BoostTargetLimitByTps, //[][16]
		sBoostBaseDutyPerGearCorr, //[][6]
		sBoostBaseDutyIatCorr, //[2][8]
		BoostTargetLimitPerGear, //[2][6]
		BoostBaseDuty3d, //[2][16][16]
		DbwMaxPosLimitByRpm, //[][16] Группа DBW
		DbwMinPosLimitByRpm, //[][16]
		DbwRpmLimit, //[][20]
		DbwBoostLimit3d, //[2][16][16]
		IdleRpm, //[2][10] Группа Idle
		sMethanolInjCorr, //[2][8] Группа Common
		sMethanolAngleCorr, //[2][8]
		FlexFuelInjCorr, //[2][8]
		sFlexFuelAngleCorr, //[2][8]
		OutputPwmTable3d, //[2][16][16]
		AtShiftPoints3d, //[][16][16] ПКП
		AtOilTConv, //[][8] Группа ПБК
		AtLinePressureByLoad, //[2][16] Группа ПБК
		AtLinePressureByTemp, //[][6] Группа ПБК
		ProtectionRpmLimitPerGear, //[][6] Группа Protection
		EgrPos3d, //[][16][16] Группа Common
		TablesCount
	}

	#endregion

	#region Low_Diag

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqWriteLock
	{
		public byte Length;

		public byte Type;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public byte[] Password1;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public byte[] Password2;
	}//TReqWriteLock

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResWriteLock
	{
		public byte Length;

		public byte Type;

		public byte DescId;
	}//TResWriteLock

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TReqReadLock
	{
		public byte Length;

		public byte Type;
	}//TReqReadLock

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TResReadLock
	{
		public byte Length;

		public byte Type;

		public byte LockStatus;
	}//TResReadLock
	
	#endregion
}
