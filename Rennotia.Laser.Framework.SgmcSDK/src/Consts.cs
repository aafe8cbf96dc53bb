/*
 * Request builders and reply parsers both use these names, so a change here changes the text on
 * the wire in both directions. Each message field is a Key_ name paired with a header, subheader
 * or value string from the Value_ groups. Reply fields are looked up by the same constants. The
 * const members are copied into every calling assembly at compile time, so those assemblies must
 * be rebuilt after an edit. The SSH settings at the end are static fields instead, read at each
 * use and changeable at run time.
 */
namespace Rennotia.Laser.Framework.SgmcSDK
{
    /// <summary>
    /// 板卡通讯协议（key=value;）的报文头、子报文头、键和值，以及 SSH 传输的主机、账号和路径
    /// </summary>
    public static class Consts
    {
        // 键
        public const string Key_Header = "Header";
        /// <summary>
        /// Key_Header and Key_SubHeader take the header and subheader strings from the groups below
        /// as their values. The remaining Key_ names label individual fields.
        /// </summary>
        public const string Key_SubHeader = "SubHeader";
        public const string Key_Code = "Code";
        public const string Key_State = "State";
        public const string Key_OnOff = "OnOff";
        public const string Key_AxisId = "AxisId";
        public const string Key_AxisEnable = "AxisEnable";
        /// <summary>
        /// The wire text here is AxisVirtual, which differs from the member name and from the reply
        /// key Value_Axis_VirtualStatus ("Virtual"). Search traffic by value, not by member name.
        /// </summary>
        public const string Key_AxisViatual = "AxisVirtual";
        public const string Key_AxisPosition = "AxisPosition";
        /// <summary>
        /// The move keys carry no Axis prefix on the wire: MovePosition and JogMode.
        /// </summary>
        public const string Key_AxisMove_Position = "MovePosition";
        public const string Key_AxisMove_Jogmode = "JogMode";
        public const string Key_SpeedOP_Velocity = "Velocity";
        public const string Key_SpeedOP_Acceleration = "Acceleration";
        public const string Key_SpeedOP_Deceleration = "Deceleration";
        public const string Key_SpeedOP_Jerk = "Jerk";
        public const string Key_ChannelID = "ChannelId";
        public const string Key_CncQueEmpty = "QueEmpty";
        public const string Key_CncIpoResetState = "IpoResetState";
        public const string Key_IoBitNo = "BitNo";
        public const string Key_GearSlotID = "GearSlot";
        public const string Key_GearMasterID = "GearMaster";
        public const string Key_GearSlaveID = "GearSlave";

        /// <summary>
        /// Switch states travel as the text On and Off, not as numbers or booleans.
        /// </summary>
        public const string Value_On = "On";
        public const string Value_Off = "Off";

        // 查询报文头
        public const string Value_Query_State = "QueryState";
        public const string Value_Query_CardState = "QueryCardState";
        public const string Value_Query_Axis_State = "QueryAxisState";
        public const string Value_Query_Axis_PowerState = "QueryAxisPower";
        public const string Value_Query_IOState = "QueryIOState";
        /// <summary>
        /// Unlike the other query headers, these two have no Query prefix: Cnc and Gear. A search
        /// of traffic for "Query" misses them.
        /// </summary>
        public const string Value_Query_CncState = "Cnc";
        public const string Value_Query_QueryGear = "Gear";

        // 轴报文头
        public const string Value_Axis_PowerOn = "AxisPower";
        public const string Value_Axis_PowerReset = "AxisReset";
        public const string Value_Axis_ReInitDrive = "AxisReInitDrive";
        public const string Value_Axis_GetAiPos = "GetAllPosition";
        public const string Value_Axis_SetMoveSpeed = "SetMoveSpeed";
        public const string Value_Axis_GetMoveSpeed = "GetMoveSpeed";
        public const string Value_Axis_SetJogSpeed = "SetJogSpeed";
        public const string Value_Axis_GetJogSpeed = "GetJogSpeed";
        public const string Value_Axis_MoveAbsolue = "MoveAbsolute";
        public const string Value_Axis_MoveRelative = "MoveRelative";
        public const string Value_Axis_MoveJog = "MoveJog";
        public const string Value_Axis_Stop = "Stop";
        public const string Value_Axis_Homing = "Homing";
        public const string Value_Axis_Get_HomingParameter = "GetHomingParameter";
        public const string Value_Axis_Set_HomingParameter = "SetHomingParameter";
        public const string Value_Axis_GetAiEncoderIn = "GetEncoder";
        public const string Value_Axis_AiEncoderReset = "SetEncoderOffset";
        /// <summary>
        /// Value_StopAllAxis is the text All rather than an axis number.
        /// </summary>
        public const string Value_StopAllAxis = "All";
        /// <summary>
        /// These two numbers are stored as strings, so they are written into a message verbatim.
        /// Culture-dependent number formatting never touches them.
        /// </summary>
        public const string Value_DecelerationQuick = "10000";
        public const string Value_JerkQuick = "100000";

        // 轴状态应答的键（SetPosition、HomingStatus 同时也是报文头）
        public const string Value_Axis_SetPosition = "SetPosition";
        /// <summary>
        /// SetPosition and HomingStatus are used both as reply keys and as request headers. The
        /// same string therefore means different things depending on where it appears.
        /// </summary>
        public const string Value_Axis_HomingStatus = "HomingStatus";
        /// <summary>
        /// The member names and values are shifted against each other. Value_Axis_AxisState sends
        /// AxisStateId, while Value_Axis_AxisStateStr sends AxisState. Choose by the wire value.
        /// </summary>
        public const string Value_Axis_AxisState = "AxisStateId";
        public const string Value_Axis_AxisStateStr = "AxisState";
        public const string Value_Axis_PowerStateStr = "PowerState";
        public const string Value_Axis_ActPosition = "ActPosition";
        public const string Value_Axis_SetVelocity = "SetVelocity";
        public const string Value_Axis_ActVelocity = "ActVelocity";
        public const string Value_Axis_ActAcceleration = "ActAcceleration";
        public const string Value_Axis_ActTorque = "ActTorque";
        public const string Value_Axis_VirtualStatus = "Virtual";
        /// <summary>
        /// Done, Stopped and StopFailed are result values that a reply field can carry, not keys.
        /// </summary>
        public const string Value_Axis_DONE = "Done";
        public const string Value_Axis_Stopped = "Stopped";
        public const string Value_Axis_StopFailed = "StopFailed";

        // 回零参数
        public const string Value_UsingHome = "UsingHome";
        public const string Value_HomePos = "HomePosition";
        public const string Value_VelocitySlow = "VelocitySlow";
        public const string Value_VelocityHigh = "VelocityHigh";
        /// <summary>
        /// Acc, Dec and Jerk have generic member names, but their wire values carry a Home prefix.
        /// They do not collide with the SpeedOP keys Acceleration, Deceleration and Jerk.
        /// </summary>
        public const string Value_Acc = "HomeAcc";
        public const string Value_Dec = "HomeDec";
        public const string Value_Jerk = "HomeJerk";
        public const string Value_HomeDirection = "HomeDirection";
        public const string Value_HomingMode = "HomingMode";
        public const string Value_HomingRefSwitch = "HomingRefSwitch";

        // IO
        public const string Value_IO_ReadDI = "ReadDI";
        public const string Value_IO_ReadDO = "ReadDO";
        public const string Value_IO_WriteDO = "WriteDO";
        /// <summary>
        /// WriteDOFlash is a separate header from WriteDO, not an option of it.
        /// </summary>
        public const string Value_IO_WriteDO_Flash = "WriteDOFlash";
        public const string Value_IO_SetInputForceSwitch = "SetDIForceSwitch";
        public const string Value_IO_SetInputForceValue = "SetDIForceValue";
        public const string Value_IO_SetOutputForceSwitch = "SetDOForceSwitch";
        public const string Value_IO_SetOutputForceValue = "SetDOForceValue";
        public const string Value_IO_ReadAO = "ReadAO";
        public const string Value_IO_WriteAO = "WriteAO";
        public const string Value_IO_SetOutputForceSwitchAO = "SetAOForceSwitch";
        public const string Value_IO_SetOutputForceValueAO = "SetAOForceValue";
        public const string Value_IO_WORDOUT = "WordOut";
        public const string Value_DOUBLEOUTPUT = "DoubleOut";
        /// <summary>
        /// These six reply keys give, for inputs and outputs alike, the status, the force switch
        /// and the force value.
        /// </summary>
        public const string Value_Digit_IOInput_Status = "InputStatus";
        public const string Value_Digit_IOInput_ForceSwitch = "InputForceSwitch";
        public const string Value_Digit_IOInput_ForceValue = "InputForceValue";
        public const string Value_Digit_IOOutput_Status = "OutputStatus";
        public const string Value_Digit_IOOutput_ForceSwitch = "OutputForceSwitch";
        public const string Value_Digit_IOOutput_ForceValue = "OutputForceValue";

        // CNC 子报文头和键
        public const string Value_Query_CncState_Info = "Info";
        public const string Value_Command_CncState_BeginTransmit = "BeginTransmit";
        public const string Value_Command_CncState_Transmit = "Transmit";
        public const string Value_Command_CncState_EndTransmit = "EndTransmit";
        /// <summary>
        /// The 1-suffixed transmit and read headers are distinct strings on the wire, not aliases
        /// of the unsuffixed ones.
        /// </summary>
        public const string Value_Command_CncState_BeginTransmit_1 = "BeginTransmit1";
        public const string Value_Command_CncState_EndTransmit_1 = "EndTransmit1";
        public const string Value_Command_CncState_BeginRead = "BeginRead";
        public const string Value_Command_CncState_ExecuteReadLine = "ReadLine";
        public const string Value_Command_CncState_EndRead = "EndRead";
        public const string Value_Command_CncState_BeginRead_1 = "BeginRead1";
        public const string Value_Command_CncState_EndRead_1 = "EndRead1";
        public const string Value_Command_CncState_ExecuteInterpolation = "ExecuteInterpolation";
        public const string Value_Command_CncState_StopInterpolation = "StopInterpolation";
        public const string Value_Command_CncState_Pause = "Pause";
        public const string Value_Command_CncState_Reset = "Reset";
        public const string Value_Command_CncState_SetOverride = "SetOverride";
        public const string Value_Query_ProcessingTime = "ProcessingTime";
        public const string Value_Query_ProcessingTime_Str = "ProcessingTimeUs";
        public const string Value_CncState_RobotType = "RobotType";
        public const string Value_CncState_Set_RobotType = "SetRobotType";
        public const string Value_CncState_RobotType_CNegoType = "CNegoType";
        public const string Value_CncState_RobotType_MRobot = "MRobotType";
        public const string Value_CncState_GetAxisMapID = "GetAxisMap";
        public const string Value_CncState_SetAxisMapID = "SetAxisMap";
        /// <summary>
        /// Axis map keys come in two sets, MapX to MapA and MapMX to MapMA. A get or set of the
        /// axis map is read or written field by field through them.
        /// </summary>
        public const string Value_CncState_GetAxisMapID_X = "MapX";
        public const string Value_CncState_GetAxisMapID_Y = "MapY";
        public const string Value_CncState_GetAxisMapID_Z = "MapZ";
        public const string Value_CncState_GetAxisMapID_A = "MapA";
        public const string Value_CncState_GetAxisMapID_M_X = "MapMX";
        public const string Value_CncState_GetAxisMapID_M_Y = "MapMY";
        public const string Value_CncState_GetAxisMapID_M_Z = "MapMZ";
        public const string Value_CncState_GetAxisMapID_M_A = "MapMA";
        public const string Value_CncState_SetGcodeMD5 = "SetMD5";
        public const string Value_CncState_GetGcodeMD5 = "GetMD5";
        /// <summary>
        /// Both MD5 constants hold the same text, so a set request and a get reply use one
        /// identical key.
        /// </summary>
        public const string Value_CncState_SetGcodeMD5_Val = "MD5";
        public const string Value_CncState_GetGcodeMD5_Val = "MD5";
        /// <summary>
        /// Name and Value are generic field keys, not tied to a single header.
        /// </summary>
        public const string Value_Name = "Name";
        public const string Value_Value = "Value";

        // 电子齿轮
        public const string Value_Command_GearSetParamter = "SetParameter";
        public const string Value_Command_GearIn = "GearIn";
        public const string Value_Command_GearOut = "GearOut";
        /// <summary>
        /// Value_State sends Status, while Key_State sends State. The two are different keys on the
        /// wire.
        /// </summary>
        public const string Value_State = "Status";

        // SSH：控制器地址、账号、程序存放目录和行缓冲文件（运行时可改指本机）
        public static string FilePath_CNCCode = "172.16.1.99";
        public static string Ssh_UserName = "service";
        public static string Ssh_Passworld = "<password>";
        /// <summary>
        /// FileName_LineBuff's path starts with this directory. If one of the two is repointed, the
        /// other has to be changed to match.
        /// </summary>
        public static string FileName_CmdCode = "/opt/MelmenexRTE/PlcLogic/SMC/0";
        public static string FileName_LineBuff = "/opt/MelmenexRTE/PlcLogic/SMC/0/Channel-0.cnc";
    }
}
