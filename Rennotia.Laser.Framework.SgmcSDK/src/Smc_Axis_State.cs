namespace Rennotia.Laser.Framework.SgmcSDK
{
    /// <summary>
    /// Unknow is -1 so that the card's states keep their explicit values 0 to 7; keep these numbers
    /// fixed when adding members.
    /// </summary>
    public enum Smc_Axis_State
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknow = -1,

        /// <summary>
        /// 轴未使能
        /// </summary>
        power_off = 0,

        /// <summary>
        /// 轴处于错误停止状态
        /// </summary>
        errorstop = 1,

        /// <summary>
        /// 轴正处于在停止中
        /// </summary>
        stopping = 2,

        /// <summary>
        /// 轴有驱动但停止状态
        /// </summary>
        standstill = 3,

        /// <summary>
        /// 轴点位运动中
        /// </summary>
        discrete_motion = 4,

        /// <summary>
        /// 轴处于点动运动中
        /// </summary>
        continuous_motion = 5,

        /// <summary>
        /// 轴处于同步跟随运动中
        /// </summary>
        synchronized_motion = 6,

        /// <summary>
        /// 轴处于回零中
        /// </summary>
        homing = 7,
    }
}
