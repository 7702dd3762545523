using System.Collections.Generic;

namespace SerialTool
{
    /// <summary>
    /// The radio's data as the pages edit it. A record maps a field id to its bytes, a list holds
    /// one record per entry, and each length table gives the byte count of every field id of its
    /// enum, in the enum's order.
    /// </summary>
    public static class Cps
    {
        public static bool SU = false;
        public static int Radio_Func = (int)Radio_Func_Enum.NORMAL;
        public static string Machine_num = "";
        //true: 名称和短消息用UTF-16编码
        public static bool CODE_TYPE = true;

        public static Dictionary<byte, byte[]> CommonBaseInfo = new Dictionary<byte, byte[]>();
        public static Dictionary<byte, byte[]> DebugDigInfo = new Dictionary<byte, byte[]>();
        public static Dictionary<byte, byte[]> DebugDigInfo_uvf = new Dictionary<byte, byte[]>();

        public static List<Dictionary<byte, byte[]>> CommonZoneList = new List<Dictionary<byte, byte[]>>();
        public static List<Dictionary<byte, byte[]>> RadioDigChInfoList = new List<Dictionary<byte, byte[]>>();
        public static List<Dictionary<byte, byte[]>> RadioAnalogChInfoList = new List<Dictionary<byte, byte[]>>();
        public static List<Dictionary<byte, byte[]>> RadioMiscChInfoList = new List<Dictionary<byte, byte[]>>();
        public static List<Dictionary<byte, byte[]>> CommonScanList = new List<Dictionary<byte, byte[]>>();
        public static List<Dictionary<byte, byte[]>> CommonRxGroupList = new List<Dictionary<byte, byte[]>>();
        public static List<Dictionary<byte, byte[]>> RadioMSGList = new List<Dictionary<byte, byte[]>>();
        public static List<Dictionary<byte, byte[]>> CommonPrivacyList = new List<Dictionary<byte, byte[]>>();

        //数字、模拟和混合信道共用一个最大数
        public static int channel_max_leng = 16;
        public static int zone_max_leng = 16;
        public static int scanlist_max_leng = 16;
        public static int rxgrouplist_max_leng = 16;
        public static int q_msg_max_leng = 10;
        public static int Privacylist_max_leng = 16;
        public static int Callidlist_max_leng = 16;

        // Every name field is a length byte and 32 bytes, 16 UTF-16 characters.
        public static byte[] CommonBaseInfoLenTable = {
            17, 16, 16, 1, 1, 16, 16, 1, 17,                  // RADIO_SN .. RADIO_ALIAS
            1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1,   // RADIO_ZONE .. WAVE3DEBUG_PWRONKEY
            2, 1, 1, 1, 2,                                    // SOUND_OPTION .. BACK_LIGHT_TIMES
            15,                                               // QUICK_CALL, five 3-byte entries
            1, 1, 1, 1 };                                     // FUNCKEY1_LONGPRESS_INDEX ..
        public static byte[] DebugDMRInfoLenTable = { 4, 2, 2, 2, 2, 1, 1, 1, 1, 1, 1, 8, 1 };
        public static byte[] DigChParaLenTable = { 33, 1, 1, 1, 1, 4, 4, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        public static byte[] AnalogChParaLenTable = { 33, 1, 4, 4, 1, 1, 1, 1, 1, 1, 2, 2 };
        public static byte[] MiscChParaLenTable = { 33, 1, 1, 1, 1 };
        public static byte[] CommonZoneLenTable = { 33, 1, 16 };
        public static byte[] CommonScanListLenTable = { 33, 1, 16, 1, 1, 1, 1 };
        public static byte[] CommonRxGroupListLenTable = { 33, 1, 16 };
        public static byte[] CommonMSGLenTable = { 1, 80 };
        public static byte[] CommonPrivacyListLenTable = { 2, 5, 32 };
    }
}
