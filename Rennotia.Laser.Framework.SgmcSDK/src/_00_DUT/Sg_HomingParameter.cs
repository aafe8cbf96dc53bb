namespace Rennotia.Laser.Framework.SgmcSDK._00_DUT
{
    /// <summary>
    /// Homing settings. The defaults are slow 1, fast 10, acceleration and deceleration 50, jerk
    /// 1000, positive direction and position 0. nHomingMode has no initializer, so it takes the
    /// enum's zero value.
    /// </summary>
    public class Sg_HomingParameter
    {
        /// <summary>
        /// Homing is off unless set explicitly.
        /// </summary>
        public bool UsingHoming { get; set; } = false;
        /// <summary>
        /// 目标原点位置
        /// </summary>
        public float fHomePosition { get; set; } = 0;

        /// <summary>
        /// 速度慢
        /// </summary>
        public float fVelocitySlow { get; set; } = 1;
        /// <summary>
        /// 速度快
        /// </summary>
        public float fVelocityFast { get; set; } = 10;
        /// <summary>
        /// 加速度
        /// </summary>
        public float fAcceleration { get; set; } = 50;

        /// <summary>
        /// 减速度
        /// </summary>
        public float fDeceleration { get; set; } = 50;

        /// <summary>
        /// 急动度
        /// </summary>
        public float fJerk { get; set; } = 1000;

        /// <summary>
        /// 原点参考信号
        /// </summary>
        public int nHomingRefSwitch { get; set; } = 0;
        /// <summary>
        /// 方向
        /// </summary>
        public Smc_Direction nDirection { get; set; } = Smc_Direction.positive;

        /// <summary>
        /// 原点模式
        /// </summary>
        public Smc_Homing_Mode nHomingMode { get; set; }

    }
}
