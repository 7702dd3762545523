/*
 * Defines a contract for views and the numeric constants shared across the tool: type codes for
 * parameter and list blocks, work modes, command identifiers, and field indexes for each screen.
 * Most index enums number their members implicitly from zero, so a member's value is its position,
 * and inserting a member shifts every later value. The short enums near the end add no new
 * numbers. Each of their members copies the value of a member in a base enum, so a screen can name
 * the fields it touches without restating the whole layout.
 */
using System.Windows.Forms;

namespace SerialTool
{
    /// <summary>
    /// Contract for a view; each of its three methods takes no arguments and returns nothing, so
    /// whatever they move between a form and its data must go through state held by the
    /// implementing class.
    /// </summary>
    internal interface IViewData
    {
        void DataToView();
        void ViewToData();
        void LoadLanguageText();
    }

    /// <summary>
    /// Type codes with explicit byte-sized values: the parameter blocks run from 0xf0 to 0xfe with
    /// no member at 0xfb, and the list blocks sit apart from 0xE0 to 0xE7. Because every value is
    /// written out, reordering members changes nothing, but editing a value changes the code
    /// itself.
    /// </summary>
    public enum ParameterType
    {
        // 0xf0~0xff 参数区
        COMMONBASE_TYPE = 0xf0,         // DC9008, DT2500
        COMMONDPMRBASE_TYPE = 0xf1,     //DC9008
        COMMONDMRBASE_TYPE = 0xf2,      // DC9008, DT2500
        CHANNELDPMR_TYPE = 0xf3,        //DC9008
        CHANNELDMR_TYPE = 0xf4,         // DC9008, DT2500
        CHANNELANALOG_TYPE = 0xf5,      // DCC9008
        CHANNELMISC_TYPE = 0xf6,        // DC9008
        DEBUGANALOGBASEINFO_TYPE = 0xf7,// DC9008
        DEBUGDPMRINFO_TYPE = 0xf8,      // DC9008
        DEBUGDMRINFO_TYPE = 0xf9,    // DC9008, DT2500
        RSP_TYPE = 0xfa,            //fgp返回SYS status 0：成功 1：无信道要求UGI
        MBINFO_TYPE = 0xfc,          // ISP参数 自定义协议
        DEBUGANALOGBASEINFO_UVF_TYPE = 0xfd,// DCC9008
        DEBUGDMRINFO_UVF_TYPE = 0xfe,   // DT2500
        //目前暂时不读写，用的都是mb协议对应的命令字
        Q_MSG_LIST = 0xE6,
        ZONELIST = 0xE0,
        SCANLIST = 0xE1,
        DPMR_CALLIDLIST = 0xE2,
        DPMR_GROUPLIST = 0xE3,
        DMR_CALLIDLIST = 0xE4,
        DMR_GROUPLIST = 0xE5,
        DMR_PRIVACYLIST = 0xE7,
    }
    public enum CPS_Work_Mode
    {
        CPS_READ = 0,
        CPS_WRITE = 1,
        CPS_ISP = 2,
        CPS_ATS = 3,
    }
    public enum ProtocolEnum
    {
        DPMR = 0,
        DMR = 1,
        ANALOG = 2,
        MISC = 3,
    }
    public enum Radio_Func_Enum
    {
        NORMAL = 0,
        DISAPLY = 1,
        CUSTOMIZATION = 2,
    }
    /// <summary>
    /// Command identifiers; CC through PWR_LEVEL count up from zero to 8, then numbering jumps at
    /// PWR_SAVE, so no member has a value from 9 to 47.
    /// </summary>
    public enum CmdIdEnum
    {
        CC = 0,
        CALL_ID,
        OWN_ID,
        FREQ_RX,
        FREQ_TX,
        CH_TYPE,
        SUBAUDIO,
        ENCRYPT,
        PWR_LEVEL,
        /// <summary>
        /// Fixing this at 0x30 sets every later member by counting on from 48: RSSI_OFFSET is 49,
        /// WIDE_THRESHOLD 50, and so on up to ANALOG_THRESHOLD at 74. Adding a member anywhere in
        /// this run renumbers all the members after it.
        /// </summary>
        PWR_SAVE = 0x30,          //省电模式：0：连续工作  1：半双工省电， 2：全双工省电
        RSSI_OFFSET,
        WIDE_THRESHOLD,           //宽窄带切换电平门限用400M
        NARROW_THRESHOLD,         //宽窄带切换电平门限用350M
        DC_OFFSET,
        FORCE_AGC,                //强制压缩器增益
        DIGITAL_MOD_LEFT_GAIN,
        DIGITAL_MOD_RIGHT_GAIN,
        BPF_VREF,                 //CD9008用20个字节表示码，DT2500用2个字节表示频率
        CODEC_MOD_LEFT_GAIN,
        CODEC_MOD_RIGHT_GAIN,
        CODEC_MOD_DEMOD_GAIN,
        CODEC_MOD_SPK_GAIN,
        CODEC_MOD_MIC_GAIN,
        DIGITAL_DEMOD_GAIN,
        DIGITAL_MOD_GIAN,
        DIGITAL_SPEAKING_GAIN,
        DIGITAL_MIC_GAIN,
        PA_HL_VALUE,               //发射功率编码
        PA_LL_VALUE,               //发射功率编码
        ANALOG_CFG,               //模拟参数设置
        UART_DEBUG_EN,
        ANALOG_AFTER_LIM,
        ANALOG_CTCSS_GAIN,
        ANALOG_DCS_GAIN,
        FREQ_RANGE,               //频率范围编
        ANALOG_THRESHOLD,
    }
    //通用参数设置界面索引
    public enum CommonBaseInfo_Enum
    {
        /// <summary>
        /// Indexes for the general settings screen, counted from zero in order: RADIO_SN is 0,
        /// RADIO_ALIAS 8, SOUND_OPTION 25 and BACK_LIGHT_TIMES 29, across 35 members in all.
        /// </summary>
        RADIO_SN = 0,
        MACH_NAME,
        MACH_NUMBER,
        MACH_TYPE,
        FREQ_AREA,
        BASEBAND_VER,
        HOST_VER,
        BASE_OPTION,
        RADIO_ALIAS,
        RADIO_ZONE,
        PWRSAVE_MODE,
        PWRSAVE_WAITETIME,
        VOX_LEVEL,
        UG_RP_TIMES,
        UART_DEBUG_SEL,
        FUNCKEY1_INDEX,
        FUNCKEY2_INDEX,
        FUNCKEY3_INDEX,
        FUNCKEY4_INDEX,
        HPIUD_PWRONKEY,
        SYSTEMUD_PWRONKEY,
        BERTEST_PWRONKEY,
        WAVE1DEBUG_PWRONKEY,
        WAVE2DEBUG_PWRONKEY,
        WAVE3DEBUG_PWRONKEY,
        SOUND_OPTION,
        LOWPWR_SOUND_TIMES,
        UG_SOUND_TIMES,
        LED_OPTION,
        BACK_LIGHT_TIMES,
        QUICK_CALL,
        /// <summary>
        /// The long-press entries come after QUICK_CALL rather than next to the short-press ones at
        /// 15 to 18. They therefore take 31 to 34, and every earlier index keeps its value.
        /// </summary>
        FUNCKEY1_LONGPRESS_INDEX,
        FUNCKEY2_LONGPRESS_INDEX,
        FUNCKEY3_LONGPRESS_INDEX,
        FUNCKEY4_LONGPRESS_INDEX,
    }
    /// <summary>
    /// Shares its first eight names and values with CommonDPMRBaseInfo_Enum, from OWN_ID at 0
    /// through VOICE_DELAY at 7. From 8 on the two enums differ; here FID is 8, and the run ends
    /// with ACK_PRE_NUM at 11.
    /// </summary>
    public enum CommonDMRBaseInfo_Enum
    {
        OWN_ID = 0,
        GROUPCALL_HANGTIME,
        INDIVCALL_HANGTIME,
        CONNECT_WAIT_TIME,
        CONNECT_RE_TX_TIMES,
        CONF_SMSG_WAIT_TIME,
        CONF_SMSG_RE_TX_TIMES,
        VOICE_DELAY,
        FID,
        VLCH_NUM,
        CONF_PRE_NUM,
        ACK_PRE_NUM,
    }
    /// <summary>
    /// Here index 8 is TX_WAIT_TIME and 9 is TX_PRE_TIME, so an index of 8 or more names a
    /// different field than it does in the DMR enum.
    /// </summary>
    public enum CommonDPMRBaseInfo_Enum
    {
        OWN_ID = 0,
        GROUPCALL_HANGTIME,
        INDIVCALL_HANGTIME,
        CONNECT_WAIT_TIME,
        CONNECT_RE_TX_TIMES,
        CONF_SMSG_WAIT_TIME,
        CONF_SMSG_RE_TX_TIMES,
        VOICE_DELAY,
        TX_WAIT_TIME,
        TX_PRE_TIME,
    }
    public enum CommonCallIdList_Enum
    {
        CALLIDLIST_ALIAS = 0,
        CALLIDLIST_CALLFORMAT,
        CALLIDLIST_ID,
    }
    public enum CommonRxGroupList_Enum
    {
        RXGROUPLIST_ALIAS = 0,
        RXGROUPLIST_LEN,
        RXGROUPLIST_IDINDEX_info,
    }
    public enum CommonPrivacyList_Enum
    {
        PRIVACYLIST_BASIC = 0,
        PRIVACYLIST_ARC4,
        PRIVACYLIST_AES256,
    }
    public enum CommonMSGList_Enum
    {
        MSG_LEN = 0,
        MSG_INFO,
    }
    //通用扫描表界面索引
    public enum CommonScanList_Enum
    {
        SCANLIST_ALIAS = 0,
        SCANLIST_CH_LEN,
        SCANLIST_CH_INFO,
        SCAN_TX_MODE,//发射优先级
        SCAN_STAY_TIME,//驻留时间
        SCAN_FUNCTION_OPTION,
        SCAN_DIG_CHTYPE,//加密类型(用片选来代替)
    }

    public enum CommonZone_Enum
    {
        ZONE_ALIAS = 0,
        ZONE_CH_LEN,
        ZONE_CH_INFO,
    }
    //下列信道信息界面索引
    public enum DigParaCH_Enum
    {
        /// <summary>
        /// Digital channel field indexes, counted from zero. A name shared with the analog enum
        /// need not share its value: RX_FREQ is 5 here but 2 in AalogParaCH_Enum, and ScanList_NUM
        /// is 15 here but 8 there.
        /// </summary>
        CH_ALIAS = 0,
        VOC_SEL,
        DIG_FUNC_OPTION,
        RX_CC,
        TX_CC,
        RX_FREQ,
        TX_FREQ,
        CALLIDLIST_NUM,
        GROUPLIST_NUM,
        TX_ADMIT,
        PWR_LEVEL,
        TX_TIMEOUT,
        TX_RESUME_TIME,
        EncryptKey,//集中加密密钥（用片选来代替）
        DIGUrgencyListNUM,//dpmr急呼表序号
        ScanList_NUM,//dpmr扫描序列号
    }

    /// <summary>
    /// Analog channel field indexes from 0 to 11, numbered by position like the digital ones.
    /// </summary>
    public enum AalogParaCH_Enum
    {
        CH_ALIAS = 0,
        ANA_FUNC_OPTION,
        RX_FREQ,
        TX_FREQ,
        TX_ADMIT,
        PWR_LEVEL,
        TX_TIMEOUT,
        TX_RESUME_TIME,
        ScanList_NUM,//模拟扫描序列号
        SQ_LEVEL,//模拟噪声门限
        RX_Subaudio,
        TX_Subaudio,
    }

    public enum MiscCHParaCH_Enum
    {
        /// <summary>
        /// Mixed channel field indexes from 0 to 4, numbered by position.
        /// </summary>
        CH_ALIAS = 0,
        DIGCH_NUM,//数字信道序号
        ANACH_NUM,//模拟信道序号
        Misc_Ch_Hang_Time,//穿插表挂起时间
        Misc_Ch_Func_Option,
    }

    //FGP返回状态值
    public enum RespResult_Enum
    {
        /// <summary>
        /// Gives names to the two status values listed beside RSP_TYPE in ParameterType.
        /// </summary>
        RSP_OK = 0,
        RSP_NO_CHANNEL = 1,
    }

    //调试参数界面索引
    public enum DebugAnalogInfo_Enum//DPMR,DMR
    {
        /// <summary>
        /// Debug field indexes numbered by position from 0 to 26. As the notes say, several members
        /// hold different content per protocol, so the index stays fixed while the meaning of the
        /// stored value changes.
        /// </summary>
        Debug_Para_Option = 0,//连续按8键调试信息
        Analog_Configure,//公共特性
        COMPANDER_CONFIG,//模拟信道配置
        Codec_ModLeftGain,//模拟Mod左声道增益
        Codec_ModRightGain,//模拟Mod右声道增益
        Codec_DemodGain,//模拟DEMOD增益
        Codec_SpeakGain,//模拟SPK增益
        Codec_MicGain,//模拟MIC增益
        Codec_MicAGCGain,//模拟MIC压缩器增益
        SQ_HI_Level,//静噪打开门限
        SQ_LOW_Level,//静噪保持门限
        PA_High_Level,//功放级
        PA_Low_Level,//功放级
        DC_OFFSET,//电苹偏移 dmr发射 dpmr用来存dat_gain
        DIG_ModRightGain,//数字ModRight增益
        DIG_ModLefttGain,//数字ModLeft增益
        APC_SW_OPEN_TIME,//功率开关打开时间
        APC_SW_CLOSE_TIME,//功率开关关闭时间
        TX_CTL_OPEN_TIME,//射频通路打开时间
        TX_CTL_CLOSE_TIME,//射频通路关闭时间
        VOX_LEVEL_LOW_GAIN,//VOX低增益dmr中存pa_ctl_delay
        VOX_LEVEL_HIGH_GAIN,//VOX高增益功率检测量化值低电平阈值
        Analog_Detection_Time,//模拟时间检测时间(dmr中表示外部功率寄存器时间)
        Digital_ModGain,//数字模式发射电平
        BPF_Value,//调制器0-2000带通电压
        After_limit_gain,//模拟AF限幅增益
        /// <summary>
        /// Placed last, so it is 26 rather than lying between PA_High_Level at 11 and PA_Low_Level
        /// at 12; moving it up would shift every later index.
        /// </summary>
        PA_Middle_Level,//中功放级
    }

    /// <summary>
    /// Eleven members, 0 to 10, identical in name and value to the first eleven members of
    /// DebugDMRInfo_Enum.
    /// </summary>
    public enum DebugDPMRInfo_Enum//DPMR,DMR
    {
        DIGITAL_OOBE_SET = 0,
        Digital_ModGain,//数字模式发射电平
        Digital_DemodGain,//数字模式接收解调电平
        Digital_SpeakGain,//数字模式扬声器电平
        Digital_MicGain,//数字模式MIC电平
        Codec_ModLeftGain,//模拟MOD 左通道增益
        Codec_ModRightGain,//模拟MOD 右通道增益
        Codec_DemodGain,
        Codec_SpeakGain,//模拟扬声器增益
        Codec_MicGain,//模拟Mic增益
        Codec_MicAGCGain,//模拟Mic AGC增益
    }

    /// <summary>
    /// Extends the same layout with DMR_Offset at 11 and DMR_VerifyNum at 12; DebugDig aliases all
    /// thirteen members.
    /// </summary>
    public enum DebugDMRInfo_Enum//DT2500
    {
        DIGITAL_OOBE_SET = 0,
        Digital_ModGain,//数字模式发射电平
        Digital_DemodGain,//数字模式接收解调电平
        Digital_SpeakGain,//数字模式扬声器电平
        Digital_MicGain,//数字模式MIC电平
        Codec_ModLeftGain,//模拟MOD 左通道增益
        Codec_ModRightGain,//模拟MOD 右通道增益
        Codec_DemodGain,
        Codec_SpeakGain,//模拟扬声器增益
        Codec_MicGain,//模拟Mic增益
        Codec_MicAGCGain,//模拟Mic AGC增益
        DMR_Offset,//分频比分子部分
        DMR_VerifyNum,//分频比分母部分
    }

    //mb协议mbinfo参数
    public enum MbinfoEnum
    {
        IP_ADDR = 0,//ip地址
        POC_ID,
        POC_PSW,
        APN_ID,
        APN_PSW,
        USER_PARA,//自定义参数
    }


    /// <summary>
    /// Explicit values 0 to 9; according to its note, value 6 alone spans two separate bands.
    /// </summary>
    public enum Freq_Range_Enum  //频率范围(供自定义协议使用)
    {
        Freq_400MHz_470MHz = 0,    //频率范围400MHz-470MHz
        Freq_350MHz_390MHz = 1,    //频率范围350MHz-390MHz
        Freq_400MHz_440MHz = 2,    //频率范围400MHz-440MHz
        Freq_136MHz_174MHz = 3,    //频率范围136MHz-174MHz
        Freq_350MHz_430MHz = 4,     //频率范围350MHz-430MHz
        Freq_450MHz_520MHz = 5,     //频率范围450MHz-520MHz
        Freq_136MHz_470MHz_UVF = 6,  //频率范围136-174, 400-470双段
        Freq_400MHz_480MHz = 7,   //频率范围400MHz-480MHz
        Freq_400MHz_500MHz = 8,   //频率范围400MHz-500MHz
        Freq_400MHz_510MHz = 9    //频率范围400MHz-510MHz
    }
    /// <summary>
    /// Three control states with explicit values 0, 1 and 2.
    /// </summary>
    public enum CTLCmd_Enum
    {
        CTL_START = 0,
        CTL_SUCESS_END = 1,
        CTL_FAIL_AEND = 2,
    }
    
    //poweron界面的拨盘枚举
    public enum PwrOnKeyIndex_Enum
    {
        /// <summary>
        /// The four keys take 0 to 3 and the sixteen channel positions follow, so PWRON_CHn has the
        /// value n plus 3; for example, PWRON_CH1 is 4 and PWRON_CH16 is 19.
        /// </summary>
        PWRON_KEY1 = 0,
        PWRON_KEY2,
        PWRON_KEY3,
        PWRON_KEY4,
        PWRON_CH1,
        PWRON_CH2,
        PWRON_CH3,
        PWRON_CH4,
        PWRON_CH5,
        PWRON_CH6,
        PWRON_CH7,
        PWRON_CH8,
        PWRON_CH9,
        PWRON_CH10,
        PWRON_CH11,
        PWRON_CH12,
        PWRON_CH13,
        PWRON_CH14,
        PWRON_CH15,
        PWRON_CH16,
    }

    //以下索引与上面的枚举同值, 供各界面使用
    public enum OtherOperationTable
    {
        /// <summary>
        /// Each member copies a CommonBaseInfo_Enum value: 25 here, with the rest at 26 through 29.
        /// A cast to int therefore gives the same index as the base member, and the two stay in
        /// step if the base enum is renumbered.
        /// </summary>
        P_SLIENCE_CTRL = CommonBaseInfo_Enum.SOUND_OPTION,
        P_LOWPWRSOUND_TIME = CommonBaseInfo_Enum.LOWPWR_SOUND_TIMES,
        P_UGSOUND_TIME = CommonBaseInfo_Enum.UG_SOUND_TIMES,
        P_LED_CTRL = CommonBaseInfo_Enum.LED_OPTION,
        P_BACKLIGHT = CommonBaseInfo_Enum.BACK_LIGHT_TIMES,
    }

    public enum DebugDig
    {
        /// <summary>
        /// Aliases every DebugDMRInfo_Enum member one to one, from OOBE_HI_LOW at 0 to
        /// DMR_VERIFY_NUM at 12; RF_TIMING takes DMR_Offset's value, 11, under a different name.
        /// </summary>
        OOBE_HI_LOW = DebugDMRInfo_Enum.DIGITAL_OOBE_SET,
        Digital_DMR_MOD = DebugDMRInfo_Enum.Digital_ModGain,
        Digital_DMR_DEMOD = DebugDMRInfo_Enum.Digital_DemodGain,
        Digital_SPEEK = DebugDMRInfo_Enum.Digital_SpeakGain,
        Digital_MIC = DebugDMRInfo_Enum.Digital_MicGain,
        Codec_LEFT_GAIN = DebugDMRInfo_Enum.Codec_ModLeftGain,
        Codec_RIGHT_GAIN = DebugDMRInfo_Enum.Codec_ModRightGain,
        Codec_DEMOD_GAIN = DebugDMRInfo_Enum.Codec_DemodGain,
        Codec_SPEAK_GAIN = DebugDMRInfo_Enum.Codec_SpeakGain,
        Codec_MIC_GAIN = DebugDMRInfo_Enum.Codec_MicGain,
        Codec_MIC_AGC_GAIN = DebugDMRInfo_Enum.Codec_MicAGCGain,
        RF_TIMING = DebugDMRInfo_Enum.DMR_Offset,
        DMR_VERIFY_NUM = DebugDMRInfo_Enum.DMR_VerifyNum,
    }

    public enum DigChParaIndex
    {
        /// <summary>
        /// Taken from the digital layout: CHANNELNAME is 0, RXGROUPLIST 8 and SCAN 15.
        /// </summary>
        CHANNELNAME = DigParaCH_Enum.CH_ALIAS,
        RXGROUPLIST = DigParaCH_Enum.GROUPLIST_NUM,
        SCAN = DigParaCH_Enum.ScanList_NUM,
    }

    public enum AnalogChParaIndex
    {
        /// <summary>
        /// SCAN is 8 here, not 15 as in DigChParaIndex, because it follows the analog layout.
        /// </summary>
        CHANNELNAME = AalogParaCH_Enum.CH_ALIAS,
        SCAN = AalogParaCH_Enum.ScanList_NUM,
    }

    public enum MiscChParaIndex
    {
        CHANNELNAME = MiscCHParaCH_Enum.CH_ALIAS,
    }

    /// <summary>
    /// This enum and the two after it each alias only the alias field of their base enum, so every
    /// one of their members has the value 0.
    /// </summary>
    public enum ZoneParaIndex
    {
        ZONENAME = CommonZone_Enum.ZONE_ALIAS,
    }

    public enum RxGroupListParaIndex
    {
        NAME = CommonRxGroupList_Enum.RXGROUPLIST_ALIAS,
    }

    public enum ScanListParaIndex
    {
        NAME = CommonScanList_Enum.SCANLIST_ALIAS,
    }
}
