namespace tempbase2.Consts
{
    /// <summary>
    /// 仪器工作模式 ( 0 = 实时模式   1= 记录模式  2= 持续模式 )
    /// </summary>
    public enum DeviceModel
    {
        RealTime = 0,
        RecordModel = 1,
        HoldModel = 2
    }

    /// <summary>
    /// 仪器工作能力，与 DeviceModel 同值
    /// </summary>
    public enum DeviceWorkType
    {
        REALTIME_MODE = 0,
        LOGGER_MODE = 1,
        BOTH_MODE = 2
    }

    /// <summary>
    /// 仪器当前状态 0 待机 1 启动 2 记录 3 记录完成 4 暂停 5 结束
    /// </summary>
    public enum DeviceState
    {
        Standby = 0,
        Wait = 1,
        Recording = 2,
        Completed = 3,
        Pause = 4,
        Stopped = 5
    }

    /// <summary>
    /// 通道数
    /// </summary>
    public enum DeviceChannelval
    {
        SINGLE_CH = 1,
        DOUBLE_CH = 2
    }

    /// <summary>
    /// USB 记录仪型号码（设备读出的 ModelValue）。代码自己的型号判断给出的码：
    /// RC51 = 51（"case 51"）；C19/C19_2 = 4116/4372（TemLog20/20H，isRC51Black 把它们算作 RC51，
    /// 配置与 RC51/C17 相同）；C30 = 0xD008（唯一可选内置/外置探头的温湿度型号）；
    /// C21 = 21（M1）；C21_V2 = 267（S1：用 IsRC11plusAndRC21Fixed 和固定时区数）；C22/C23 = 22/23（M2）；
    /// RC_5/RC_5_PLUS = 0xB001/0xB101（S2 单/双通道）；C11M_PLUS = 0x2101（XS，isImceProduct 里余下的兼容型号）。
    /// 其余型号的码在代码里看不到，取互不相同的占位值 101 起。
    /// </summary>
    public enum ModelNo
    {
        RC51 = 51,
        C17 = 101,
        C19 = 4116,
        C19_2 = 4372,
        C19M = 104,
        RC_4 = 105,
        C18_PLUS_RH = 106,
        C18 = 107,
        C18_PLUS = 108,
        C18K = 109,
        C18K_PLUS = 110,
        C18_PLUS_105 = 111,
        RCW_800_RH = 112,
        C18_105 = 113,
        C18_F_PLUS_105 = 114,
        C18_PLUS_RH_105 = 115,
        RCW_80 = 116,
        C18_F = 117,
        C18_F_PLUS = 118,
        C18_F_V2 = 119,
        C18_LT85 = 120,
        C18_F_PLUS_RH_105 = 121,
        C20 = 122,
        C20_F = 123,
        C20_PLUS = 124,
        C20_F_PLUS = 125,
        C30 = 53256,
        C18_NAMED = 127,
        C20_LT85 = 128,
        C20_V2 = 129,
        C20_PLUS_V2 = 130,
        C20_F_V2 = 131,
        C20_F_PLUS_V2 = 132,
        C20_LT196 = 133,
        C18_LT196 = 134,
        C20_LT85_V2 = 135,
        C20_LT196_V2 = 136,
        C40 = 137,
        C40_PLUS = 138,
        C40_F = 139,
        C40_F_PLUS = 140,
        C50 = 141,
        C21 = 21,
        C21_V2 = 267,
        C22 = 22,
        C23 = 23,
        RC_5 = 45057,
        RC_5_PLUS = 45313,
        C11M_PLUS = 8449,
    }
}
