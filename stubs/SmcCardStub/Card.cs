// A plain stand-in for the motion card (a device that is not rebuilt), for running SmcTool and
// the tests on this machine: the card's state and its reply to each request of SmcEntity.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Rennotia.Laser.Framework.SgmcSDK;

namespace SmcCardStub
{
    internal class Card
    {
        private const string Moving = "Moving";
        private const string Jogging = "Jogging";
        private const string Homing = "Homing";
        private const string PowerOff = "PowerOff";

        private class Axis
        {
            public bool Power;
            public bool Virtual;
            public string Mode = Consts.Value_Axis_DONE;
            public double Position;
            public double Target;
            public double JogDirection;
            public double HomingEnd;
            public int EncoderOffset;
            public double[] MoveSpeed = { 100, 1000, 1000, 10000 };
            public double[] JogSpeed = { 20, 1000, 1000, 10000 };
            public Sg_HomingStatus HomingStatus = Sg_HomingStatus.Ready;
            public Dictionary<string, string> HomingParameter = new Dictionary<string, string>
            {
                { Consts.Value_UsingHome, Consts.Value_Off }, { Consts.Value_HomePos, "0" },
                { Consts.Value_VelocitySlow, "1" }, { Consts.Value_VelocityHigh, "10" },
                { Consts.Value_Acc, "50" }, { Consts.Value_Dec, "50" }, { Consts.Value_Jerk, "1000" },
                { Consts.Value_HomeDirection, "1" }, { Consts.Value_HomingMode, "0" }, { Consts.Value_HomingRefSwitch, "0" },
            };

            public bool Busy
            {
                get { return Mode == Moving || Mode == Jogging || Mode == Homing; }
            }

            public double Velocity
            {
                get { return Mode == Moving ? MoveSpeed[0] * Math.Sign(Target - Position) : Mode == Jogging ? JogSpeed[0] * JogDirection : 0; }
            }

            public Smc_Axis_State StateId
            {
                get
                {
                    if (!Power)
                    {
                        return Smc_Axis_State.power_off;
                    }
                    return Mode == Moving ? Smc_Axis_State.discrete_motion : Mode == Jogging ? Smc_Axis_State.continuous_motion
                         : Mode == Homing ? Smc_Axis_State.homing : Smc_Axis_State.standstill;
                }
            }

            /// <summary>
            /// Ends any motion where the axis is; an unfinished homing counts as failed.
            /// </summary>
            public void Halt(string mode)
            {
                if (HomingStatus == Sg_HomingStatus.Busy)
                {
                    HomingStatus = Sg_HomingStatus.Error;
                }
                Target = Position;
                Mode = mode;
            }
        }

        private class Channel
        {
            public Sg_CNC_State State = Sg_CNC_State.Ready;
            public List<string> Program = new List<string>();
            public bool Transmitting;
            public int ReadIndex;
            public string Override = "1";
            public Stopwatch Run = new Stopwatch();
            public long Duration;
            public long ProcessingTime;
            public string RobotType = "0";
            public string MRobotType = "0";
            public string Md5 = "";
            public Dictionary<string, string> Values = new Dictionary<string, string>();
            public Dictionary<string, string> Map = new Dictionary<string, string>
            {
                { Consts.Value_CncState_GetAxisMapID_X, "0" }, { Consts.Value_CncState_GetAxisMapID_Y, "1" },
                { Consts.Value_CncState_GetAxisMapID_Z, "2" }, { Consts.Value_CncState_GetAxisMapID_A, "3" },
                { Consts.Value_CncState_GetAxisMapID_M_X, "4" }, { Consts.Value_CncState_GetAxisMapID_M_Y, "5" },
                { Consts.Value_CncState_GetAxisMapID_M_Z, "6" }, { Consts.Value_CncState_GetAxisMapID_M_A, "7" },
            };
        }

        private class Gear
        {
            public string Master;
            public string Slave;
            public bool In;
        }

        private readonly object m_Lock = new object();
        private readonly Stopwatch m_Clock = Stopwatch.StartNew();
        private double m_Last;
        private readonly Axis[] m_Axes = Enumerable.Range(0, 8).Select(i => new Axis()).ToArray();
        private readonly Channel[] m_Channels = { new Channel(), new Channel() };
        private readonly Dictionary<int, Gear> m_Gears = new Dictionary<int, Gear>();
        // 数字量：输入、输入强制开关、输入强制值、输出、输出强制开关、输出强制值，各 16 路
        private readonly bool[] m_In = new bool[16], m_InForce = new bool[16], m_InForceValue = new bool[16];
        private readonly bool[] m_Out = new bool[16], m_OutForce = new bool[16], m_OutForceValue = new bool[16];
        // 模拟量输出
        private readonly double[] m_Ao = new double[4], m_AoForceValue = new double[4];
        private readonly bool[] m_AoForce = new bool[4];

        /// <summary>
        /// Answers one request: the keys its caller reads plus Code. A request that does not parse
        /// (bad id, missing key) gets Error_Unknow.
        /// </summary>
        public Dictionary<string, string> Handle(Dictionary<string, string> req)
        {
            var reply = new Dictionary<string, string>();
            SgmcErrorCodes code;
            lock (m_Lock)
            {
                Update();
                try
                {
                    code = Answer(req, reply);
                }
                catch (Exception)
                {
                    reply.Clear();
                    code = SgmcErrorCodes.Error_Unknow;
                }
            }
            reply[Consts.Key_Code] = ((int)code).ToString();
            return reply;
        }

        /// <summary>
        /// Advances moves, jogs, homings and CNC runs to the present time.
        /// </summary>
        private void Update()
        {
            var now = m_Clock.Elapsed.TotalSeconds;
            var dt = now - m_Last;
            m_Last = now;
            foreach (var axis in m_Axes)
            {
                if (axis.Mode == Moving)
                {
                    var step = axis.MoveSpeed[0] * dt;
                    if (Math.Abs(axis.Target - axis.Position) <= step)
                    {
                        axis.Position = axis.Target;
                        axis.Mode = Consts.Value_Axis_DONE;
                    }
                    else
                    {
                        axis.Position += Math.Sign(axis.Target - axis.Position) * step;
                    }
                }
                else if (axis.Mode == Jogging)
                {
                    axis.Position += axis.JogDirection * axis.JogSpeed[0] * dt;
                    axis.Target = axis.Position;
                }
                else if (axis.Mode == Homing && now >= axis.HomingEnd)
                {
                    axis.Position = axis.Target = double.Parse(axis.HomingParameter[Consts.Value_HomePos]);
                    axis.HomingStatus = Sg_HomingStatus.Done;
                    axis.Mode = Consts.Value_Axis_DONE;
                }
            }
            foreach (var channel in m_Channels)
            {
                if (channel.State == Sg_CNC_State.Interpolation && channel.Run.ElapsedMilliseconds >= channel.Duration)
                {
                    channel.Run.Stop();
                    channel.ProcessingTime = channel.Run.ElapsedTicks * 1000000 / Stopwatch.Frequency;
                    channel.State = Sg_CNC_State.Ready;
                }
            }
        }

        private SgmcErrorCodes Answer(Dictionary<string, string> req, Dictionary<string, string> r)
        {
            Axis axis = null;
            if (req.ContainsKey(Consts.Key_AxisId) && req[Consts.Key_AxisId] != Consts.Value_StopAllAxis)
            {
                axis = m_Axes[int.Parse(req[Consts.Key_AxisId])];
            }
            var bit = req.ContainsKey(Consts.Key_IoBitNo) ? int.Parse(req[Consts.Key_IoBitNo]) : 0;
            switch (req[Consts.Key_Header])
            {
                case Consts.Value_Query_Axis_State:
                    r[Consts.Value_Axis_AxisState] = ((int)axis.StateId).ToString();
                    r[Consts.Value_Axis_AxisStateStr] = axis.Power ? axis.Mode : PowerOff;
                    r[Consts.Value_Axis_PowerStateStr] = axis.Power ? Consts.Value_On : Consts.Value_Off;
                    r[Consts.Value_Axis_SetPosition] = axis.Target.ToString();
                    r[Consts.Value_Axis_ActPosition] = axis.Position.ToString();
                    r[Consts.Value_Axis_SetVelocity] = axis.MoveSpeed[0].ToString();
                    r[Consts.Value_Axis_ActVelocity] = axis.Velocity.ToString();
                    r[Consts.Value_Axis_ActAcceleration] = "0";
                    r[Consts.Value_Axis_ActTorque] = "0";
                    r[Consts.Value_Axis_HomingStatus] = ((int)axis.HomingStatus).ToString();
                    r[Consts.Value_Axis_VirtualStatus] = axis.Virtual.ToString();
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Query_Axis_PowerState:
                    r[Consts.Key_AxisEnable] = axis.Power ? Consts.Value_On : Consts.Value_Off;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_PowerOn:
                    if (req[Consts.Key_AxisEnable] == Consts.Value_On)
                    {
                        if (axis.Power)
                        {
                            return SgmcErrorCodes.Error_AxisIsPowerOn;
                        }
                        axis.Power = true;
                    }
                    else
                    {
                        axis.Power = false;
                    }
                    axis.Halt(Consts.Value_Axis_DONE);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_PowerReset:
                    if (!axis.Busy)
                    {
                        axis.Mode = Consts.Value_Axis_DONE;
                    }
                    if (axis.HomingStatus == Sg_HomingStatus.Error)
                    {
                        axis.HomingStatus = Sg_HomingStatus.Ready;
                    }
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_ReInitDrive:
                    axis.Halt(Consts.Value_Axis_DONE);
                    axis.Power = false;
                    axis.Virtual = req[Consts.Key_AxisViatual] == Consts.Value_On;
                    axis.HomingStatus = Sg_HomingStatus.Ready;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_GetAiPos:
                    for (int i = 0; i < m_Axes.Length; i++)
                    {
                        r["A" + i] = m_Axes[i].Position.ToString();
                    }
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_SetMoveSpeed:
                    ReadSpeed(req, axis.MoveSpeed);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_GetMoveSpeed:
                    WriteSpeed(r, axis.MoveSpeed);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_SetJogSpeed:
                    ReadSpeed(req, axis.JogSpeed);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_GetJogSpeed:
                    WriteSpeed(r, axis.JogSpeed);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_MoveAbsolue:
                case Consts.Value_Axis_MoveRelative:
                    if (!axis.Power)
                    {
                        return SgmcErrorCodes.Error_AxisIsNotReady;
                    }
                    var position = double.Parse(req[Consts.Key_AxisMove_Position]);
                    axis.Halt(Moving);
                    axis.Target = req[Consts.Key_Header] == Consts.Value_Axis_MoveAbsolue ? position : axis.Position + position;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_MoveJog:
                    if (!axis.Power)
                    {
                        return SgmcErrorCodes.Error_AxisIsNotReady;
                    }
                    var mode = (Sg_Jogmodes)Enum.Parse(typeof(Sg_Jogmodes), req[Consts.Key_AxisMove_Jogmode]);
                    if (mode == Sg_Jogmodes.Stop)
                    {
                        if (axis.Mode == Jogging)
                        {
                            axis.Halt(Consts.Value_Axis_DONE);
                        }
                        return SgmcErrorCodes.NoError;
                    }
                    axis.Halt(Jogging);
                    axis.JogDirection = mode == Sg_Jogmodes.Forward ? 1 : -1;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_Stop:
                    foreach (var a in axis == null ? m_Axes : new[] { axis })
                    {
                        if (a.Power)
                        {
                            a.Halt(Consts.Value_Axis_Stopped);
                        }
                    }
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_Homing:
                    if (!axis.Power)
                    {
                        return SgmcErrorCodes.Error_AxisIsNotReady;
                    }
                    axis.Halt(Homing);
                    axis.HomingStatus = Sg_HomingStatus.Busy;
                    axis.HomingEnd = m_Last + 0.6;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_HomingStatus:
                    r[Consts.Key_State] = ((int)axis.HomingStatus).ToString();
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_Get_HomingParameter:
                    foreach (var item in axis.HomingParameter)
                    {
                        r[item.Key] = item.Value;
                    }
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_Set_HomingParameter:
                    foreach (var key in axis.HomingParameter.Keys.ToList())
                    {
                        if (req.ContainsKey(key))
                        {
                            axis.HomingParameter[key] = req[key];
                        }
                    }
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_SetPosition:
                    if (axis.Busy)
                    {
                        return SgmcErrorCodes.Error_AxisIsRunning;
                    }
                    axis.Position = axis.Target = double.Parse(req[Consts.Key_AxisPosition]);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_GetAiEncoderIn:
                    var encoder = (int)Math.Round(axis.Position * 1000) - axis.EncoderOffset;
                    r[Consts.Value_IO_WORDOUT] = encoder.ToString();
                    r[Consts.Value_DOUBLEOUTPUT] = (encoder / 1000.0).ToString();
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Axis_AiEncoderReset:
                    axis.EncoderOffset = int.Parse(req[Consts.Key_AxisPosition]);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_ReadDI:
                    r[Consts.Key_State] = Input(bit) ? Consts.Value_On : Consts.Value_Off;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_ReadDO:
                    r[Consts.Key_State] = Output(bit) ? Consts.Value_On : Consts.Value_Off;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_WriteDO:
                    m_Out[bit] = req[Consts.Key_State] == Consts.Value_On;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_WriteDO_Flash:
                    m_Out[bit] = req[Consts.Key_OnOff] == Consts.Value_On;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_SetInputForceSwitch:
                    m_InForce[bit] = req[Consts.Key_OnOff] == Consts.Value_On;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_SetInputForceValue:
                    m_InForceValue[bit] = req[Consts.Key_State] == Consts.Value_On;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_SetOutputForceSwitch:
                    m_OutForce[bit] = req[Consts.Key_OnOff] == Consts.Value_On;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_SetOutputForceValue:
                    m_OutForceValue[bit] = req[Consts.Key_State] == Consts.Value_On;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_ReadAO:
                    r[Consts.Value_IO_WORDOUT] = (m_AoForce[bit] ? m_AoForceValue[bit] : m_Ao[bit]).ToString();
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_WriteAO:
                    m_Ao[bit] = double.Parse(req[Consts.Key_State]);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_SetOutputForceSwitchAO:
                    m_AoForce[bit] = req[Consts.Key_OnOff] == Consts.Value_On;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_IO_SetOutputForceValueAO:
                    m_AoForceValue[bit] = double.Parse(req[Consts.Key_State]);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Query_IOState:
                    WriteIO(r);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Query_CardState:
                    r["CardStatus"] = ((int)CardStatus()).ToString();
                    r["CNC0_Status"] = ((int)m_Channels[0].State).ToString();
                    r["CNC1_Status"] = ((int)m_Channels[1].State).ToString();
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Query_State:
                    r["AxisStatus"] = string.Join(",", m_Axes.Select(a => (int)a.StateId));
                    r["CardStatus"] = ((int)CardStatus()).ToString();
                    r["CNCStatus"] = string.Join(",", m_Channels.Select(c => (int)c.State));
                    for (int i = 0; i < m_Axes.Length; i++)
                    {
                        r["A" + i] = m_Axes[i].Position.ToString();
                    }
                    WriteIO(r);
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Query_CncState:
                    return AnswerCnc(m_Channels[int.Parse(req[Consts.Key_ChannelID])], req, r);
                case Consts.Value_Query_QueryGear:
                    return AnswerGear(int.Parse(req[Consts.Key_GearSlotID]), req, r);
                default:
                    return SgmcErrorCodes.Error_NoFindThisCommand;
            }
        }

        private SgmcErrorCodes AnswerCnc(Channel channel, Dictionary<string, string> req, Dictionary<string, string> r)
        {
            if (!req.ContainsKey(Consts.Key_SubHeader))
            {
                // 变量读写：带 Value 为写，否则为读
                var name = req[Consts.Value_Name];
                if (req.ContainsKey(Consts.Value_Value))
                {
                    channel.Values[name] = req[Consts.Value_Value];
                }
                r[Consts.Value_Value] = channel.Values.ContainsKey(name) ? channel.Values[name] : "";
                return SgmcErrorCodes.NoError;
            }
            switch (req[Consts.Key_SubHeader])
            {
                case Consts.Value_Query_CncState_Info:
                    var running = channel.State == Sg_CNC_State.Interpolation || channel.State == Sg_CNC_State.Pause;
                    r[Consts.Key_CncQueEmpty] = running ? Consts.Value_Off : Consts.Value_On;
                    r[Consts.Key_CncIpoResetState] = running ? Consts.Value_Off : Consts.Value_On;
                    r[Consts.Key_State] = ((int)channel.State).ToString();
                    r["Override"] = channel.Override;
                    r["Lines"] = channel.Program.Count.ToString();
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_BeginTransmit:
                    channel.Program.Clear();
                    channel.Transmitting = true;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_Transmit:
                    if (!channel.Transmitting)
                    {
                        return SgmcErrorCodes.Error_Transmit;
                    }
                    channel.Program.AddRange(req[Consts.Key_State].Replace("\r", "").TrimEnd('\n').Split('\n'));
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_EndTransmit:
                    channel.Transmitting = false;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_BeginRead:
                    channel.ReadIndex = 0;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_ExecuteReadLine:
                    r[Consts.Key_State] = channel.ReadIndex < channel.Program.Count ? channel.Program[channel.ReadIndex++] : "";
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_EndRead:
                case Consts.Value_Command_CncState_BeginTransmit_1:
                case Consts.Value_Command_CncState_EndTransmit_1:
                case Consts.Value_Command_CncState_BeginRead_1:
                case Consts.Value_Command_CncState_EndRead_1:
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_ExecuteInterpolation:
                    // 暂停后再次执行为继续，否则重新开始：300 ms 加每行 1 ms
                    if (channel.State != Sg_CNC_State.Pause)
                    {
                        channel.Run.Reset();
                        channel.Duration = 300 + channel.Program.Count;
                    }
                    channel.Run.Start();
                    channel.State = Sg_CNC_State.Interpolation;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_Pause:
                    if (channel.State == Sg_CNC_State.Interpolation)
                    {
                        channel.Run.Stop();
                        channel.State = Sg_CNC_State.Pause;
                    }
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_StopInterpolation:
                    channel.Run.Stop();
                    channel.State = Sg_CNC_State.Stopped;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_Reset:
                    channel.Run.Reset();
                    channel.State = Sg_CNC_State.Ready;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_CncState_SetOverride:
                    channel.Override = double.Parse(req["Override"]).ToString();
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Query_ProcessingTime:
                    r[Consts.Value_Query_ProcessingTime_Str] = channel.ProcessingTime.ToString();
                    return SgmcErrorCodes.NoError;
                case Consts.Value_CncState_RobotType:
                    r[Consts.Value_CncState_RobotType_CNegoType] = channel.RobotType;
                    r[Consts.Value_CncState_RobotType_MRobot] = channel.MRobotType;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_CncState_Set_RobotType:
                    channel.RobotType = int.Parse(req[Consts.Value_CncState_RobotType_CNegoType]).ToString();
                    return SgmcErrorCodes.NoError;
                case Consts.Value_CncState_GetAxisMapID:
                    foreach (var item in channel.Map)
                    {
                        r[item.Key] = item.Value;
                    }
                    return SgmcErrorCodes.NoError;
                case Consts.Value_CncState_SetAxisMapID:
                    foreach (var key in channel.Map.Keys.ToList())
                    {
                        if (req.ContainsKey(key))
                        {
                            channel.Map[key] = int.Parse(req[key]).ToString();
                        }
                    }
                    return SgmcErrorCodes.NoError;
                case Consts.Value_CncState_SetGcodeMD5:
                    channel.Md5 = req[Consts.Value_CncState_SetGcodeMD5_Val];
                    return SgmcErrorCodes.NoError;
                case Consts.Value_CncState_GetGcodeMD5:
                    r[Consts.Value_CncState_GetGcodeMD5_Val] = channel.Md5;
                    return SgmcErrorCodes.NoError;
                default:
                    return SgmcErrorCodes.Error_NoFindThisCommand;
            }
        }

        private SgmcErrorCodes AnswerGear(int slot, Dictionary<string, string> req, Dictionary<string, string> r)
        {
            Gear gear;
            m_Gears.TryGetValue(slot, out gear);
            switch (req[Consts.Key_SubHeader])
            {
                case Consts.Value_Command_GearSetParamter:
                    m_Gears[slot] = new Gear { Master = req[Consts.Key_GearMasterID], Slave = req[Consts.Key_GearSlaveID] };
                    return SgmcErrorCodes.NoError;
                case Consts.Value_Command_GearIn:
                case Consts.Value_Command_GearOut:
                    if (gear == null)
                    {
                        return SgmcErrorCodes.Error_StatusError;
                    }
                    gear.In = req[Consts.Key_SubHeader] == Consts.Value_Command_GearIn;
                    return SgmcErrorCodes.NoError;
                case Consts.Value_State:
                    r[Consts.Key_GearSlotID] = slot.ToString();
                    r[Consts.Key_GearMasterID] = gear?.Master ?? "";
                    r[Consts.Key_GearSlaveID] = gear?.Slave ?? "";
                    r["InGear"] = gear != null && gear.In ? Consts.Value_On : Consts.Value_Off;
                    return SgmcErrorCodes.NoError;
                default:
                    return SgmcErrorCodes.Error_NoFindThisCommand;
            }
        }

        private Sg_CardStatus CardStatus()
        {
            var busy = m_Axes.Any(a => a.Busy) || m_Channels.Any(c => c.State == Sg_CNC_State.Interpolation);
            return busy ? Sg_CardStatus.Running : Sg_CardStatus.Idle;
        }

        private static void ReadSpeed(Dictionary<string, string> req, double[] speed)
        {
            speed[0] = double.Parse(req[Consts.Key_SpeedOP_Velocity]);
            speed[1] = double.Parse(req[Consts.Key_SpeedOP_Acceleration]);
            speed[2] = double.Parse(req[Consts.Key_SpeedOP_Deceleration]);
            speed[3] = double.Parse(req[Consts.Key_SpeedOP_Jerk]);
        }

        private static void WriteSpeed(Dictionary<string, string> r, double[] speed)
        {
            r[Consts.Key_SpeedOP_Velocity] = speed[0].ToString();
            r[Consts.Key_SpeedOP_Acceleration] = speed[1].ToString();
            r[Consts.Key_SpeedOP_Deceleration] = speed[2].ToString();
            r[Consts.Key_SpeedOP_Jerk] = speed[3].ToString();
        }

        /// <summary>
        /// One '0'/'1' per channel, channel 0 first; a forced channel reports its force value.
        /// </summary>
        private void WriteIO(Dictionary<string, string> r)
        {
            r[Consts.Value_Digit_IOInput_Status] = Bits(Input);
            r[Consts.Value_Digit_IOInput_ForceSwitch] = Bits(i => m_InForce[i]);
            r[Consts.Value_Digit_IOInput_ForceValue] = Bits(i => m_InForceValue[i]);
            r[Consts.Value_Digit_IOOutput_Status] = Bits(Output);
            r[Consts.Value_Digit_IOOutput_ForceSwitch] = Bits(i => m_OutForce[i]);
            r[Consts.Value_Digit_IOOutput_ForceValue] = Bits(i => m_OutForceValue[i]);
        }

        /// <summary>
        /// 通道的有效状态：强制开关打开时为强制值
        /// </summary>
        private bool Input(int i)
        {
            return m_InForce[i] ? m_InForceValue[i] : m_In[i];
        }

        private bool Output(int i)
        {
            return m_OutForce[i] ? m_OutForceValue[i] : m_Out[i];
        }

        private static string Bits(Func<int, bool> bit)
        {
            return new string(Enumerable.Range(0, 16).Select(i => bit(i) ? '1' : '0').ToArray());
        }
    }
}
