/*
 * Describes a parameter block marshaled field by field in declaration order with one-byte packing,
 * mixing signed and unsigned bytes, 16-bit values and nested structures with no gaps between them.
 */
namespace EmsProtocol_v43;

using System.Runtime.InteropServices;
using EmsProtocol_v44;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ParamStructDouble
{
    public sbyte InjCorrMult;
    public sbyte InjCorrAdd;
    public byte IgnExtRetardLightLoad;
    public byte IgnExtRetardFullLoad;
    public byte __IdleColdStartAddPos;
    public sbyte OpenLoopClt;
    public byte OpenLoopMapHi;
    public byte OpenLoopMapLo;
    public sbyte _free;
    public byte InjPerCylCorrByMap0;
    public byte InjPerCylCorrByMap100;
    public byte IgnPerCylCorrByMap0;
    public byte IgnPerCylCorrByMap100;
    public byte CrankColdEnrich;
    public sbyte CrankInjCorr;
    public byte AfterStartEnrichLevel;
    public byte _TransientMapSlope;
    public sbyte _free1;
    /// <summary>
    /// No padding precedes this ushort: the 18 single-byte fields above put it at offset 18, and it
    /// spans two bytes.
    /// </summary>
    public ushort InjectorSize;
    public byte MinInjTime;
    public byte LambdaLimitValue;
    public sbyte LambdaLimitTemp;
    public byte MethanolTargetLambda;
    public OptionStructDouble OptionD;

    public byte BoostIatLimitMin;
    public byte BoostIatLimitMax;

    public byte FuelLevel0;
    public byte FuelLevel100;
    /// <summary>
    /// Stored as four inline bytes between FuelLevel100 and EgtEnrich in the marshaled layout.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] free;
    public sbyte EgtEnrich;
    public byte EgtEnrichRangeLo;
    public byte EgtEnrichRangeHi;
    public byte BoostDbwLimit0;
    public byte BoostDbwLimit100;

    public byte CutOffOverboost;
    public byte CutOffLambdaError;
    public byte CutOffLambdaPressure;
    public byte CutOffInjDuty;

    public byte AfterStartEnrichDuration;
    public TTransient Transient;

    public ushort FuelPMul;
    /// <summary>
    /// Signed 16-bit, unlike the unsigned words around it, so it can hold -32768 to 32767.
    /// </summary>
    public short FuelPAdd;
    public byte FuelPAvg;
    public ushort FuelWorkingPressure;
    public ushort FuelPhhTreshold;
}
