/*
 * Groups three nested structures and one byte into a parameter block marshaled in declaration
 * order without padding.
 */
namespace EmsProtocol_v43;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ParamStruct8
{
    public TOptionGas OptionGas;
    public byte AirChargeBlendSpeed;
    public TEgr Egr;
    public TPwm3D Pwm3D;
}
