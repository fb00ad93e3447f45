/*
 * Constants for a throttle drive protocol: one position value and three label lists. Each list is
 * a single string of single-quoted labels joined by commas. Two of the lists also start with a
 * title that ends in '#'.
 */
namespace EmsProtocol_dbw
{


    internal class ProtocolDbwConstants {

        public const int POS_POWERSAVE = 0xAAAA;

        /// <summary>
        /// Thirteen labels, the first of them an empty pair of quotes, with no title before them.
        /// The EXT_ERR_ names beside the entries give the order of the labels.
        /// </summary>
        public const string DESC_TExtErrorCode =
	    "''," +
	    "'Adaptation in progress'," +	//EXT_ERR_ADAPTATION_IN_PROGRESS
	    "'Can not detect motor polarity'," +	//EXT_ERR_NO_MOTOR_POLARITY
	    "'Throttle plate not moving'," +	//EXT_ERR_NO_THROTTLE_MOVEMENT
	    "'Calibration of mid position failed'," +	//EXT_ERR_MID_POS_OUT_OF_RANGE
	    "'Calibration of default position failed'," +//EXT_ERR_DEFAULT_POS_OUT_OF_RANGE
	    "'Calibration of spring force failed'," +	//EXT_ERR_NO_BIAS_POLARITY
	    "'Throttle plate stuck'," +	//EXT_ERR_POSITION_STUCK
	    "'Calibrating min position'," +	//EXT_ERR_CALIBRATING_MIN_POS
	    "'Calibrating max position'," +	//EXT_ERR_CALIBRATING_MAX_POS
	    "'Calibrating mid position'," +	//EXT_ERR_CALIBRATING_MID_POS
	    "'Calibrating spring force up'," +	//EXT_ERR_CALIBRATING_BIAS_UP
	    "'Calibrating spring force down'";	//EXT_ERR_CALIBRATING_BIAS_DOWN


   

        /// <summary>
        /// After the title 'DBW Driver Status' and its '#', eight labels follow, in the order
        /// listed.
        /// </summary>
        public const string DESC_TDbwDriverStatus =
        "DBW Driver Status#"+
        "'Position sensors intermittent',"+
        "'Position sensors fail',"+
        "'Motor open circuit',"+
        "'Configuration OK',"+
        "'Overcurrent',"+
        "'Positioning failed',"+
        "'Adaptation error',"+
        "'Memory fail'";

        /// <summary>
        /// After the title and its '#', four labels follow, in the order listed.
        /// </summary>
        public const string DESC_TDbwSystemStatus =
        "DBW System Status#"+
        "'Connection OK',"+
        "'Pedal sensors intermittent',"+
        "'Pedal sensors fail',"+
        "'Fuel cutoff'";


    }
}
