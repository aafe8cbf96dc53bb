/*
 * Exercises SmcEntity.Instance directly against a fresh CardServer. xUnit creates a new class
 * instance for every test, so the constructor opens a connection and Dispose closes it, stops the
 * card and runs m_Undo. The entity and its cache are shared between tests, so the constructor
 * writes a marker and waits for it to show up before any test reads cached values. Ok and Until
 * turn SDK return codes and polled conditions into assertions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Rennotia.Laser.Framework.SgmcSDK;
using Rennotia.Laser.Framework.SgmcSDK._00_DUT;
using SmcCardStub;
using Xunit;

namespace SmcTool.Tests
{
    // SDK axis, homing, IO, CNC and gear calls and the connection rules, through SmcEntity.Instance
    // against a card stand-in
    public sealed class SmcEntityTests : IDisposable
    {
        /// <summary>
        /// Field initializers run for each test, so every test gets its own started card.
        /// </summary>
        private readonly CardServer m_Card = TestCard.Start();
        private readonly SmcEntity m_Smc = SmcEntity.Instance;
        /// <summary>
        /// A test replaces this to remove handlers it adds to the shared entity. By default it does
        /// nothing.
        /// </summary>
        private Action m_Undo = () => { };

        public SmcEntityTests()
        {
            // The result is not checked here; OpenSucceedsOnceAndIOStatusFailsWithoutReply relies
            // on this open having succeeded.
            m_Smc.Smc_Open("127.0.0.1", m_Card.Port, 1000);
            // The cache outlives a connection: wait until it holds this card's data (axis 7 at Port)
            Ok(m_Smc.Smc_Set_Position(7, m_Card.Port));
            // Example: on port 5123, axis 7 is set to 5123 and polled through the cached getter.
            // Until it reads 5123, the cache may still hold an earlier card's data.
            Until(() => { var p = 0.0; m_Smc.Smc_Get_ActPosition(7, ref p); return p == m_Card.Port; });
        }

        public void Dispose()
        {
            if (m_Smc.IsOpen)
            {
                m_Smc.Smc_Close();
            }
            m_Card.Stop();
            // This runs last; in CncOverUdp it removes the OnCncFinished handler so later tests'
            // events do not reach it.
            m_Undo();
        }

        private static void Ok(params SgmcErrorCodes[] codes)
        {
            // Every argument call has already run before any check, so a failed earlier call does
            // not skip later ones.
            Assert.All(codes, c => Assert.Equal(SgmcErrorCodes.NoError, c));
        }

        private static void Until(Func<bool> condition)
        {
            Assert.True(Ui.WaitFor(condition));
        }

        private double[] AllPos()
        {
            var a = new double[8];
            Ok(m_Smc.Smc_GetAllAxisPos(ref a[0], ref a[1], ref a[2], ref a[3], ref a[4], ref a[5], ref a[6], ref a[7]));
            return a;
        }

        [Fact]
        public void AxisCalls()
        {
            // Axis 0 is not yet enabled, so the move is refused. Enabling it a second time returns
            // Error_AxisIsPowerOn.
            Assert.Equal(SgmcErrorCodes.Error_AxisIsNotReady, m_Smc.Smc_MoveAbsolute(0, 10));
            Ok(m_Smc.Smc_Axis_Enable(0));
            Assert.Equal(SgmcErrorCodes.Error_AxisIsPowerOn, m_Smc.Smc_Axis_Enable(0));
            var s = new double[8];
            Ok(m_Smc.Smc_Set_MoveSpeed(0, 100, 500, 600, 7000), m_Smc.Smc_Set_JogSpeed(0, 40, 400, 401, 4000),
               m_Smc.Smc_Get_MoveSpeed(0, ref s[0], ref s[1], ref s[2], ref s[3]), m_Smc.Smc_Get_JogSpeed(0, ref s[4], ref s[5], ref s[6], ref s[7]));
            Assert.Equal(new double[] { 100, 500, 600, 7000, 40, 400, 401, 4000 }, s);

            // 50 at 100/s: the wait really waits about 0.5 s
            var watch = Stopwatch.StartNew();
            // Moving 50 at speed 100 takes about 500 ms. The 450 ms lower bound shows the wait
            // blocks until the axis stops.
            Ok(m_Smc.Smc_MoveRelative(0, 50));
            Assert.True(m_Smc.Ext_WaittingForAxisStopped(0, 5000));
            Assert.InRange(watch.ElapsedMilliseconds, 450, 3000);

            var info = new Dictionary<string, string>();
            // A move toward 1000 is stopped immediately, so the axis ends in the Stopped state
            // rather than Done.
            Ok(m_Smc.Smc_MoveAbsolute(0, 1000), m_Smc.Smc_Stop(0, 0));
            Assert.True(m_Smc.Ext_RealTimeWaitForAxisStop(0, 2000));
            Ok(m_Smc.Smc_GetAxisInfo(0, ref info));
            Assert.Equal(Consts.Value_Axis_Stopped, info[Consts.Value_Axis_AxisStateStr]);
            // The backward jog is confirmed as continuous motion before Emg_Stop halts it.
            Ok(m_Smc.Smc_MoveJog(0, Sg_Jogmodes.Backward));
            Until(() => m_Smc.GetAxisStateID(0) == Smc_Axis_State.continuous_motion);
            Ok(m_Smc.Smc_Emg_Stop());
            Assert.True(m_Smc.Ext_RealTimeWaitForAxisStop(0, 2000));
            Ok(m_Smc.Smc_Set_Position(0, 5));
            // Axis 0 reads 5, axes 1 to 6 read 0, and axis 7 still holds the port marker.
            Assert.Equal(new double[] { 5, 0, 0, 0, 0, 0, 0, m_Card.Port }, AllPos());

            // cached getters follow power off, reinit as virtual axis and reset
            Ok(m_Smc.Smc_Axis_Disable(0), m_Smc.Smc_Axis_ReinitDrive(1, true), m_Smc.Smc_Axis_Reset(1));
            string state = "", power = "";
            var isVirtual = false;
            // This is polled because cached values lag the card. It ends only when axis 0 reports
            // power Off and axis 1 reports virtual.
            Until(() => m_Smc.GetAxisInfo(0, ref state, ref power, ref s[0], ref s[1], ref s[2], ref s[3], ref s[4]) == 0
                        && m_Smc.Smc_Get_VirtualStatus(1, ref isVirtual) == 0 && power == Consts.Value_Off && isVirtual);
            Assert.Equal(new double[] { 5, 5, 100, 0, 0 }, s.Take(5));
        }

        [Fact]
        public void Homing()
        {
            var set = new Sg_HomingParameter { UsingHoming = true, fHomePosition = 3, fJerk = 8, nDirection = Smc_Direction.negative, nHomingMode = Smc_Homing_Mode.FAST_SLOW_S_STOP };
            var got = new Sg_HomingParameter();
            Ok(m_Smc.Smc_SetHomingParameter(2, set), m_Smc.Smc_GetHomingParameter(2, ref got));
            // Every public property of the homing parameters must read back as written for axis 2.
            Assert.All(typeof(Sg_HomingParameter).GetProperties(), p => Assert.Equal(p.GetValue(set), p.GetValue(got)));

            // a disabled axis refuses, and the group stops with the code's name
            Assert.Equal("Error_AxisIsNotReady", Assert.Throws<ApplicationException>(() => m_Smc.Smc_HomeByGroup("0")).Message);
            for (ushort axis = 0; axis < 3; axis++)
            {
                Ok(m_Smc.Smc_Axis_Enable(axis), m_Smc.Smc_Set_Position(axis, 9));
            }
            var watch = Stopwatch.StartNew();
            // "0,1;2" homes group 0,1 and then axis 2. At least 1200 ms elapses for the two in
            // sequence, and the call returns only when homing has finished. Axis 2 ends at its
            // fHomePosition 3, and axes 0 and 1 end at 0.
            m_Smc.Smc_HomeByGroup("0,1;2");
            Assert.True(watch.ElapsedMilliseconds >= 1200, "groups one after the other");
            var status = Sg_HomingStatus.Ready;
            Ok(m_Smc.Smc_Get_Home_Result(2, ref status));
            Assert.Equal(Sg_HomingStatus.Done, status);
            Assert.Equal(new double[] { 0, 0, 3 }, AllPos().Take(3));
        }

        [Fact]
        public void DigitalAnalogIOAndEncoder()
        {
            var on = new ushort[4];
            // Arguments run left to right. DI 2 reads 0 before forcing and 1 after the switch and
            // value are forced. DO 3 (written), DO 5 (flashed) and DO 4 (forced) are on.
            Ok(m_Smc.Smc_IO_WriteDO(3, 1), m_Smc.Smc_IO_WriteDO_Flash(5, 1), m_Smc.Smc_IO_ReadDI(2, ref on[0]),
               m_Smc.Smc_IO_SetForceSwitch_DI(2, 1), m_Smc.Smc_IO_SetForceValue_DI(2, 1), m_Smc.Smc_IO_SetForceValue_DO(4, 1),
               m_Smc.Smc_IO_SetForceSwitch_DO(4, 1), m_Smc.Smc_IO_ReadDI(2, ref on[1]), m_Smc.Smc_IO_ReadDO(3, ref on[2]), m_Smc.Smc_IO_ReadDO(5, ref on[3]));
            Assert.Equal(new ushort[] { 0, 1, 1, 1 }, on);
            // status texts: one char per channel, channel 0 first
            var io = new string[7];
            // In "0001110000000000", characters 3, 4 and 5 are DO 3, DO 4 and DO 5.
            Until(() => m_Smc.GetDigitIOStatus(ref io[0], ref io[1], ref io[2], ref io[3], ref io[4], ref io[5]) == 0 && io[3] == "0001110000000000");
            Ok(m_Smc.Smc_IO_GetDigitIOStatus(ref io[6]));
            // The 26 characters are the 8-character "Ilatch1:" prefix, 16 channel characters and "
            // ;".
            Assert.Equal(new[] { "0010000000000000", "0000100000000000", "Ilatch1:0010000000000000 ;" }, new[] { io[0], io[4], io[6].Substring(0, 26) });
            Assert.True(io[0] == io[1] && io[1] == io[2] && io[4] == io[5]);

            // analog out: the force value wins while forced; encoder = position * 1000 - offset
            var value = new double[3];
            var raw = 0;
            // AO 0 reads the written 2.5 until the forced value 7 is switched on. On the encoder,
            // position 1.5 times 1000 minus offset 500 gives raw 1000.
            Ok(m_Smc.Smc_IO_WriteAO(0, 2.5), m_Smc.Smc_IO_ReadAO(0, ref value[0]), m_Smc.Smc_IO_SetForceValue_AO(0, 7), m_Smc.Smc_IO_SetForceSwitch_AO(0, 1),
               m_Smc.Smc_IO_ReadAO(0, ref value[1]), m_Smc.Smc_Set_Position(2, 1.5), m_Smc.Smc_SetEncoderOffset(2, 500), m_Smc.Smc_GetEncoderIn(2, ref raw, ref value[2]));
            Assert.Equal(new[] { 2.5, 7, 1 }, value);
            Assert.Equal(1000, raw);
        }

        [Fact]
        public void CncOverUdp()
        {
            var finished = new TaskCompletionSource<Smc_CNC_EventArgs>();
            // TrySetResult ignores a second finish event, such as one from the later interpolation
            // run.
            EventHandler<Smc_CNC_EventArgs> onFinished = (s, e) => finished.TrySetResult(e);
            m_Smc.OnCncFinished += onFinished;
            m_Undo = () => m_Smc.OnCncFinished -= onFinished;
            var lines = new List<string>();
            Ok(m_Smc.Smc_CNC_BeginTransmit(0), m_Smc.Smc_CNC_Transmit(0, "G0 X1\nG1 X2\n"), m_Smc.Smc_CNC_Transmit(0, "M30"),
               m_Smc.Smc_CNC_EndTransmit(0), m_Smc.Smc_CNC_BeginRead(0));
            // code starts as a non-empty value. Each line read is added after the call, and the
            // empty string that ends the program is added before the loop stops.
            for (var code = "-"; code != ""; lines.Add(code))
            {
                Ok(m_Smc.Smc_CNC_ExecuteReadLine(0, ref code));
            }
            Ok(m_Smc.Smc_CNC_EndRead(0));
            Assert.Equal(new[] { "G0 X1", "G1 X2", "M30", "" }, lines);

            // the card runs 300 ms + 1 ms per line
            Ok(m_Smc.Smc_CNC_ExecuteInterpolation(0));
            Assert.True(finished.Task.Wait(10000), "OnCncFinished");
            // 303000 is the lower bound for 300 ms plus 3 lines, in the units ProcessingTime uses.
            Assert.InRange(finished.Task.Result.ProcessingTime, 303000, 5000000);

            Sg_CardStatus card = 0;
            Sg_CNC_State cnc0 = 0, cnc1 = 0;
            // Each call refreshes card, cnc0 and cnc1, and compares only channel 0's state.
            Func<Sg_CNC_State, bool> cncIs = s => m_Smc.Smc_GetCardStatus(ref card, ref cnc0, ref cnc1) == 0 && cnc0 == s;
            var info = new Dictionary<string, string>();
            // With override 0.5 the run is paused; GetInfo must then report "0.5".
            Ok(m_Smc.Smc_CNC_SetOverride(0, 0.5f), m_Smc.Smc_CNC_ExecuteInterpolation(0), m_Smc.Smc_CNC_Pause(0));
            Until(() => cncIs(Sg_CNC_State.Pause) && m_Smc.CheckIpoDone(0));
            Ok(m_Smc.Smc_CNC_GetInfo(0, ref info), m_Smc.Smc_CNC_StopInterpolation(0));
            Assert.Equal("0.5", info["Override"]);
            Until(() => cncIs(Sg_CNC_State.Stopped));
            Ok(m_Smc.Smc_CNC_Reset(0));
            // After Stop and Reset, both channels return to Ready and CheckIpoDone turns false.
            Until(() => cncIs(Sg_CNC_State.Ready) && cnc1 == Sg_CNC_State.Ready && !m_Smc.CheckIpoDone(0));

            var m = new int[10];
            string md5 = "", value = "";
            // The robot type reads back as 3 and 0. The map returns the four IDs set (3, 2, 1, 0)
            // followed by 4, 5, 6 and 7 for the other slots.
            Ok(m_Smc.Smc_SetRobotType(0, 3), m_Smc.Sgmc_CNC_SetAxisMapID(0, 3, 2, 1, 0), m_Smc.Sgmc_CNC_SetGCodeMD5(0, "d41d8cd9"),
               m_Smc.Smc_WriteValue(0, "Count", "12"), m_Smc.Smc_CNC_GetRobotType(0, ref m[0], ref m[1]),
               m_Smc.Smc_CNC_GetAxisMapID(0, ref m[2], ref m[3], ref m[4], ref m[5], ref m[6], ref m[7], ref m[8], ref m[9]),
               m_Smc.Sgmc_CNC_GetGCodeMD5(0, ref md5), m_Smc.Smc_ReadValue(0, "Count", ref value));
            Assert.Equal(new[] { 3, 0, 3, 2, 1, 0, 4, 5, 6, 7 }, m);
            Assert.Equal(new[] { "d41d8cd9", "12" }, new[] { md5, value });
        }

        [Fact]
        public void GearCalls()
        {
            Dictionary<string, string> gearedIn = null, gearedOut = null;
            // Gear 1 is set with master 0 and slave 2. InGear reads On after GearIn and Off after
            // GearOut.
            Ok(m_Smc.Smc_Gear_SetParameter(1, 0, 2), m_Smc.Smc_Gear_GearIn(1), m_Smc.Smc_Gear_GetStatus(1, ref gearedIn),
               m_Smc.Smc_Gear_GearOut(1), m_Smc.Smc_Gear_GetStatus(1, ref gearedOut));
            Assert.Equal(new[] { "0", "2", Consts.Value_On, Consts.Value_Off },
                         new[] { gearedIn[Consts.Key_GearMasterID], gearedIn[Consts.Key_GearSlaveID], gearedIn["InGear"], gearedOut["InGear"] });
        }

        [Fact]
        public void OpenSucceedsOnceAndIOStatusFailsWithoutReply()
        {
            // The constructor already opened a connection, so a second open returns Error_Open,
            // while close then open succeeds.
            Assert.Equal(SgmcErrorCodes.Error_Open, m_Smc.Smc_Open("127.0.0.1", m_Card.Port, 1000));
            Ok(m_Smc.Smc_Close(), m_Smc.Smc_Open("127.0.0.1", m_Card.Port, 1000));

            m_Card.Stop();
            var status = "unchanged";
            // With no card replying, the call returns Communication_Error and leaves the ref
            // string untouched.
            Assert.Equal(SgmcErrorCodes.Communication_Error, m_Smc.Smc_IO_GetDigitIOStatus(ref status));
            Assert.Equal("unchanged", status);
        }
    }
}
