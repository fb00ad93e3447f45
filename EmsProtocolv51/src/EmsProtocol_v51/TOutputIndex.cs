/*
 * Index two groups of six outputs each, both counted from 0.
 */
namespace EmsProtocol_v51 {
    public enum TOutputIndex1 : int
    {
        oid1_A,     //  0
        oid1_B,     //  1
        oid1_C,     //  2
        oid1_D,     //  3
        oid1_L1,    //  4
        oid1_L2,    //  5

        /// <summary>
        /// oid1_Count and oid2_Count both equal 6, one past the last valid index of their group.
        /// </summary>
        oid1_Count, //  6
    }

    public enum TOutputIndex2 : int
    {
        oid2_H1,   //  0
        oid2_H2,   //  1
        oid2_X1,   //  2
        oid2_X2,   //  3
        oid2_X3,   //  4
        oid2_X4,   //  5

        oid2_Count,//  6
    }
}
