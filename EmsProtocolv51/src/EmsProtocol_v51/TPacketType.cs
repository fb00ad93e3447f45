namespace EmsProtocol_v51 {
    public enum TPacketType : int
    {
        REQ_INFO               = 0x00,/* 0x00 REQ_INFO */
        RES_INFO               = 0x01,/* 0x01 RES_INFO */
        REQ_READ_PARAM         = 0x10,/* 0x10 REQ_ParamReadFirst */
        RES_READ_PARAM         = 0x11,/* 0x11 RES_ParamReadFirst */

        REQ_WRITE_PARAM        = 0x20,/* 0x20 PcmParamWriteFirst */
        RES_WRITE_PARAM        = 0x21,/* 0x21 RES_ParamWriteFirst */
        REQ_READ_TABLE         = 0x30,/* 0x30 RES_TableReadFirst */
        RES_READ_TABLE         = 0x31,/* 0x31 RES_TableReadFirst */

        REQ_WRITE_TABLE        = 0x40,/* 0x40 PcmTableWrite */
        RES_WRITE_TABLE        = 0x41,/* 0x41 RES_TableWrite */
        REQ_READ_INFO          = 0x90,/* 0x90 PcmInfoTestCmd */
        RES_READ_INFO          = 0x91,/* 0x91 RES_InfoTestCmd */

        REQ_WRITE_INFO         = 0x92,/* 0x92 PcmInfoCmdWrite */
        RES_WRITE_INFO         = 0x93,/* 0x93 RES_InfoCmdWrite */
        REQ_READ_LOCK          = 0x94,/* 0x94 PcmIsLocked */
        RES_READ_LOCK          = 0x95,/* 0x95 RES_IsLocked */

        REQ_WRITE_LOCK         = 0x96,/* 0x96 PcmUnLock */
        RES_WRITE_LOCK         = 0x97,/* 0x97 RES_UnLock */
        REQ_TEST_MODE          = 0xA0,/* 0xA0 MemBlockWriteFirst */
        RES_TEST_MODE          = 0xA1,/* 0xA1 RES_MemBlockWriteFirst */

        REQ_READ_DBW           = 0xB0,/* 0xB0 PcmParamWriteFirst */
        RES_READ_DBW           = 0xB1,/* 0xB1 RES_ParamWriteFirst */
        REQ_WRITE_DBW          = 0xB2,/* 0xB2 PcmParamWriteFirst */
        RES_WRITE_DBW          = 0xB3,/* 0xB3 RES_ParamWriteFirst */

        REQ_VERSION            = 0xF0,/* 0xF0 REQ_VERSION */
        RES_VERSION            = 0xF1,/* 0xF1 RES_VERSION */

        REQ_BOOT               = 0xFE,/* 0xFE REQ_BOOT */
        RES_ERROR              = 0xFF,/* 0xFF RES_ERROR */

        REQ_FWD_PACKET         = 0xC0,/* 0xC0 REQ_FWD */
        REQ_SET_LOGGER_CLOCK   = 0xAE /* 0xAE Set Real Time clock from PC1632 */
    }
}
