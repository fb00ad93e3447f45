/*
 * Numbers the DBW commands 0 to 5 in declaration order, and dbwcmdCount, 6, counts them.
 */
namespace EmsProtocol_v51
{
	#region DBW уровня задачи

	public enum TDbwCmd
	{
		dbwcmdReadSettings, // = 0,
		dbwcmdWriteSettings,// = 1,
		dbwcmdCalibrateAll,// = 2,
		dbwcmdReadExtStatus,// = 3,
		dbwcmdBootStart,// = 4,
		dbwcmdBootWriteBlock,// = 5,
		dbwcmdCount// = 6
	}//TDbwCmd;

	#endregion

}
