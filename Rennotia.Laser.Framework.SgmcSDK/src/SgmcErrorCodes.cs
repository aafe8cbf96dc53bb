namespace Rennotia.Laser.Framework.SgmcSDK
{
    /// <summary>
    /// Negative codes are raised on the host side for open and link failures, zero is success, and
    /// positive codes describe the card's reply.
    /// </summary>
    public enum SgmcErrorCodes
    {

        /// <summary>
        /// 打开板卡失败
        /// </summary>
        Error_Open = -2,
        /// <summary>
        /// 与板卡通讯失败
        /// </summary>
        Communication_Error = -1,

        /// <summary>
        /// 执行成功
        /// </summary>
        NoError = 0,

        /// <summary>
        /// 出现未定义错误
        /// </summary>
        Error_Unknow = 1,

        /// <summary>
        /// 轴不处于FB模式
        /// </summary>
        Error_FB = 2,

        /// <summary>
        /// 轴正在运行
        /// </summary>
        Error_AxisIsRunning = 3,

        /// <summary>
        /// 使能轴时，轴已经处于使能状态
        /// </summary>
        Error_AxisIsPowerOn = 4,

        /// <summary>
        /// 轴未准备好
        /// </summary>
        Error_AxisIsNotReady = 5,

        /// <summary>
        /// 运动指令中，找不到指令号
        /// </summary>
        Error_NoFindThisCommand = 6,

        /// <summary>
        /// 轴状态异常
        /// </summary>
        Error_StatusError = 7,

        /// <summary>
        /// These transmit codes have no descriptions; only their fixed values 8, 9 and 10 define
        /// them.
        /// </summary>
        Error_Transmit = 8,

        Error_BeginTransmit = 9,

        Error_EndTransmit = 10
    }
}
