namespace Rennotia.Laser.Framework.SgmcSDK._00_DUT
{
    /// <summary>
    /// 轴运行方向
    /// </summary>
    public enum Smc_Direction
    {
        /// <summary>
        /// 最快运行速度模式[需要参考具体SMC355K型号对应的规格书,才能知晓参数含义]
        /// </summary>
        fastest = 3,
        /// <summary>
        /// 按照当前运行方向
        /// </summary>
        current = 2,
        /// <summary>
        /// 正方向
        /// </summary>
        positive = 1,
        /// <summary>
        /// 最近方向[需要参考具体SMC355K型号对应的规格书,才能知晓参数含义]
        /// </summary>
        shortest = 0,
        /// <summary>
        /// 负方向
        /// </summary>
        negative = -1,
    }

    /// <summary>
    /// 零位运动的模式
    /// </summary>
    public enum Smc_Homing_Mode
    {
        /// <summary>
        /// 快整定-零位信号反切换-慢整定-等待电机停稳
        /// </summary>
        FAST_BSLOW_S_STOP = 0,
        /// <summary>
        /// 快整定-零位信号反切换-慢整定-立即退出
        /// </summary>
        FAST_BSLOW_STOP_S = 1,
        /// <summary>
        /// 快整定-零位信号反切换-慢整定-定位极限信号出现-慢整定-等待电机停稳
        /// </summary>
        FAST_BSLOW_I_S_STOP = 2,
        /// <summary>
        /// 快整定-零位信号捕获-慢整定-等待电机停稳
        /// </summary>
        FAST_SLOW_S_STOP = 4,
        /// <summary>
        /// 快整定-零位信号捕获-慢整定-立即退出
        /// </summary>
        FAST_SLOW_STOP_S = 5,
        /// <summary>
        /// 快整定-定位极限信号出现-慢整定-零位信号捕获-慢整定-等待电机停稳
        /// </summary>
        FAST_SLOW_I_S_STOP = 6,
    }
}
