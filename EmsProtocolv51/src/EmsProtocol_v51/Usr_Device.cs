/*
 * Declares numbering for inputs, analog input functions and automatic-transmission selector,
 * solenoid and state codes. The byte-based enums can sit directly in the packed parameter structs,
 * and each Count member equals the length of a matching fixed table.
 */
namespace EmsProtocol_v51
{
	#region Входы

	/// <summary>
	/// Values run 0 to 5, one per input in declaration order. The byte base lets
	/// ParamStruct.DigitalInputInversionMask take a single byte of the packed layout.
	/// </summary>
	public enum TDigitalInputInversionMask : byte
	{
		Dno = 0x00,
		Dh1 = 0x01,
		Dh2 = 0x02,
		Dh3 = 0x03,
		Dh4 = 0x04,
		Dh5 = 0x05
	}

	public enum TAnalogInputNames
	{
		aiAn1, // = 0,
		aiAn2, // = 1,
		aiAn3, // = 2,
		aiAn4, // = 3,
		aiAn5, // = 4,
		aiAn6, // = 5,
		aiAn7, // = 6,
		aiAn8, // = 7,
		aiAn9, // = 8,
		aiAn10, // = 9,
		/// <summary>
		/// aiCount (10) is the number of inputs rather than an input, and it matches the ten-byte
		/// AnalogFunc array in ParamStruct2.
		/// </summary>
		aiCount // = 10
	}//TAnalogInputNames

	public enum TAnalogFunctionList
	{
		afOff, // = 0,
		afAcPressure, // = 1,
		afTps2, // = 2,
		afBackPressure, // = 3,
		afFuelTemperature, // = 4,
		afTableSwitch, // = 5,
		afAutoStart, // = 6,
		afMapSensor, // = 7,
		afOilTemperature, // = 8,
		afClt, // = 9,
		afIat, // = 10,
		afAfsSensor, // = 11,
		afOilPressure, // = 12,
		afBoostLimiter, // = 13,
		afATTemperature, // = 14,
		afFuelLevel, // = 15,
		afEgrPos, // = 16,
		afFuelP1, // = 17,
		afFuelP2, // = 18,
		afCount // = 19
	}//TAnalogFunctionList

	#endregion

	#region ПКП

	public enum TATRangeSelector
	{
		atrsN, // = 0,
		atrsR, // = 1,
		atrsD, // = 2,
		atrs3, // = 3,
		atrs2, // = 4,
		atrs1, // = 5,
		atrsS, // = 6,
		atrsM // = 7
	}//TATRangeSelector

	public enum TATSolenoid
	{
		atslnN, // = 0,
		atslnR, // = 1,
		atsln1, // = 2,
		atsln2, // = 3,
		atsln3, // = 4,
		atsln4, // = 5,
		atsln5, // = 6,
		atsln6, // = 7,
		/// <summary>
		/// atslnCount (8) equals the eight-entry ATGearSolenoids array in ParamStruct7.
		/// </summary>
		atslnCount // = 8
	}//TATSolenoid

	public enum TATState : byte
	{
		PartLock = 0,
		FullLock = 1,
		Shifting = 2,
		Retard = 3,
		/// <summary>
		/// Holding value 4 here keeps Selector at 5.
		/// </summary>
		__free = 4,
		Selector = 5
	}//TATState

	#endregion

}
