using System;
using System.Runtime.InteropServices;


namespace EmsProtocol_v51
{
	#region Low_VersionPacket
	/// <summary>
	/// Пакет - по умолчанию для входящих команд
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TCommonPacket
	{
		public byte Length;
		public byte Type;
		public byte Arg1;
		public byte Arg2;
	}//TCommonPacket

	#endregion

}
