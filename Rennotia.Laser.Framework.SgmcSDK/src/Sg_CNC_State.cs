/*
 * Defines enums for CNC state, card status, homing progress and jog direction; CNC state values
 * count up from Init at zero, with Error set to -1.
 */
namespace Rennotia.Laser.Framework.SgmcSDK
{
    public enum Sg_CNC_State
    {
        Error = -1,
        Init, //0
        Ready,//1
        Interpolation,//2
        Pause,//3
        Stopping,//4
        Stopped,//5
        Aborting,//6
        Aborted,//7
        /// <summary>
        /// These follow Aborted, so WriteGCodeLine is 8 and ReadGCodeLine is 9.
        /// </summary>
        WriteGCodeLine,    //写入代码行
        ReadGCodeLine,     //读取代码行
    }

    public enum Sg_CardStatus
    {
        Idle,
        Init,
        Setting,
        Running,
        Hold,
        Alarm,
        Emergency,
    }

    public enum Sg_HomingStatus
    {
        Ready,
        Busy,
        Done,
        Error,
    }

    /// <summary>
    /// 点位状态
    /// </summary>
    public enum Sg_Jogmodes
    {
        Backward,
        Forward,
        Stop
    }
}
