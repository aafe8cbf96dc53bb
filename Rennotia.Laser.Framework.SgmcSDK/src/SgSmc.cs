/*
 * Wraps a motion controller reached over UDP in a request/reply object and gives it a blocking
 * call interface. Each command is built as a key/value dictionary, serialized by PairsHelper, and
 * sent through one SyncUdpClient; an empty reply dictionary is the shared failure signal. Smc_Open
 * starts two background loops. One repeatedly polls axes, card, CNC channels, I/O and general
 * status into an SgmcDataParameter cache. The other watches that cache for the end of a CNC run.
 * Many Smc_Get* readers answer from the cache without a round trip, while commands and the
 * remaining queries go to the device live.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rennotia.Laser.Framework.Utility;
using Rennotia.Laser.Framework.SgmcSDK._00_DUT;
using System.Diagnostics;
using System.Net.Sockets;
using System.Windows.Forms;


namespace Rennotia.Laser.Framework.SgmcSDK
{
    /// <summary>
    /// One connection to one controller. Instance is the shared object, but the constructor is
    /// public, so separate instances each keep their own socket, cache and loops.
    /// </summary>
    public class SmcEntity
    {
        /// <summary>
        /// Created when the type is first used. HomeByGroup sends its commands through this
        /// instance rather than through the object it is called on.
        /// </summary>
        public static SmcEntity Instance { get; } = new SmcEntity();

        /// <summary>
        /// Turns a returned code into an exception. Any code whose numeric value is nonzero throws
        /// ApplicationException with the enum member's name as its message, and a zero code returns
        /// quietly. HomeByGroup wraps each device call with it.
        /// </summary>
        public static void Throw(SgmcErrorCodes code)
        {
            if(code != 0)
            {
                throw new ApplicationException(code.ToString());
            }
        }

        /// <summary>
        /// Hooks the class's own open, close and error events so that _communication_flag follows
        /// them. Outside subscribers are added after these handlers and run after them.
        /// </summary>
        public SmcEntity()
        {
            OnOpened += SmcEntity_OnOpened;
            OnClosed += SmcEntity_OnClosed;
            OnErorr += SmcEntity_OnErorr;

        }
        /// <summary>
        /// Holds the socket for exactly one request/reply pair at a time. The polling loop, the CNC
        /// watcher and callers' threads share one udpClient, and interleaved sends could pair a
        /// reply with the wrong request. Smc_ReOpen and Smc_Close also take it, so the client is
        /// never swapped or closed during an exchange.
        /// </summary>
        private SemaphoreSlim _lock = new SemaphoreSlim(1);

        /// <summary>
        /// True after OnOpened. It becomes false on OnClosed or OnErorr, so it reflects the last
        /// event raised, not a live check of the socket.
        /// </summary>
        public bool _communication_flag = false;

        private void SmcEntity_OnErorr(object sender, int e)
        {
            _communication_flag = false;
        }

        private void SmcEntity_OnClosed(object sender, bool e)
        {
            _communication_flag = false;
        }

        private void SmcEntity_OnOpened(object sender, bool e)
        {
            _communication_flag = true;
        }
        /// <summary>
        /// Set by CheckCncState and true for only one 100 ms pass, the pass right after channel 0
        /// moves from Interpolation to Ready. The next pass resets it to false, so a reader polling
        /// slower than that can miss it.
        /// </summary>
        public bool CncIsFinished = false;
        /// <summary>
        /// Cache of the last replies from the polling loop, keyed by axis, CNC channel and I/O
        /// group. OnCommHandle writes it and the cache-based getters read it, so their values are
        /// only as fresh as the last pass.
        /// </summary>
        SgmcDataParameter dataParameter = new SgmcDataParameter();
        /// <summary>
        /// Runs OnCommHandle; its running state is what IsOpen reports and what Smc_Open checks to
        /// refuse a second open.
        /// </summary>
        AutoTask plcCommTask = new AutoTask();
        /// <summary>
        /// Runs CheckCncState alongside the polling task; both are started by Smc_Open and stopped
        /// by Smc_Close.
        /// </summary>
        AutoTask plcCncStatusTask = new AutoTask();
        /// <summary>
        /// Null until Smc_Open, replaced by Smc_ReOpen. Sent dereferences it, so sending before
        /// Smc_Open fails with a NullReferenceException, not an empty reply.
        /// </summary>
        SyncUdpClient udpClient = null;
        public string Ip { get; private set; }
        public int Port { get; private set; }
        /// <summary>
        /// Timeout argument passed to every new SyncUdpClient; Smc_Open replaces the 1000 default
        /// with its own parameter.
        /// </summary>
        public int Overtime { get; private set; } = 1000;
        /// <summary>
        /// Raised from the CNC watcher's thread, not the caller's, carrying channel 0 and the
        /// processing time read at that moment.
        /// </summary>
        public event EventHandler<Smc_CNC_EventArgs> OnCncFinished;
        /// <summary>
        /// The only raise in this class passes 0 as the argument, from the polling loop when an
        /// axis query fails.
        /// </summary>
        public event EventHandler<int> OnErorr;
        public event EventHandler<bool> OnOpened;
        public event EventHandler<bool> OnClosed;

        /// <summary>
        /// Synchronous exchange: serialize the pairs, send and wait for the text reply, parse it
        /// back into pairs. Only a SocketException is caught. In that case the connection is closed
        /// through Smc_Close and an empty dictionary is returned, which every caller treats as a
        /// communication error. The inner finally releases the semaphore before the outer catch
        /// runs, so Smc_Close can take it again without deadlocking. Other exceptions, such as
        /// parse errors, reach the caller.
        /// </summary>
        public Dictionary<string, string> Sent(Dictionary<string, string> datas)
        {
            try
            {
                _lock.Wait();
                try
                {
                    var sendData = PairsHelper.PairsToString(datas);
                    var text = udpClient.Sent(sendData);
                    var rekdata = PairsHelper.PairsFromString(text);
                    return rekdata;
                }
                finally
                {
                    _lock.Release();
                }
            }catch(SocketException ex)
            {
                Smc_Close();
                Debug.Write(ex.Message + " errorcode:" + ex.ErrorCode);
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Awaitable form of Sent that shares the same semaphore, so sync and async exchanges still
        /// never overlap. On a SocketException it only writes a debug line and returns an empty
        /// dictionary; it leaves the connection open.
        /// </summary>
        public async Task<Dictionary<string, string>> Sent_Async(Dictionary<string, string> datas)
        {
            try
            {
                await _lock.WaitAsync();
                try
                {
                    var sendData = PairsHelper.PairsToString(datas);
                    var text = await udpClient.SentAsync(sendData);
                    var rekdata = PairsHelper.PairsFromString(text);
                    return rekdata;
                }
                finally
                {
                    _lock.Release();
                }
            }
            catch(SocketException ex)
            {
                Debug.Write(ex.Message + " errorcode:" + ex.ErrorCode);
                return new Dictionary<string, string>();
            }
        }

        private void SetEndPoint(string ip, int port)
        {
            Ip = ip;
            Port = port;
        }

        /// <summary>
        /// Async polling helper: asks for one axis's state and, on a non-empty reply, stores the
        /// whole reply in the cache under that axis id. The boolean only tells whether a reply
        /// arrived.
        /// </summary>
        private async Task<bool> Plc_GetAxisInfo_Async(int axisId)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_Axis_State);
            req.Add(Consts.Key_AxisId, axisId.ToString());
            var rek = await this.Sent_Async(req);

            if (rek.Count() > 0)
            {
                this.dataParameter.SetAxisData(axisId, rek);
                return true;
            }
            return false;

        }

        /// <summary>
        /// Async form of Plc_GetCardStatus; the reply replaces the cached card status only when it
        /// is non-empty.
        /// </summary>
        private async Task<bool> Plc_GetCardStatus_Async()
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CardState);
            var rek = await Sent_Async(req);
            if (rek.Count() > 0)
            {
                dataParameter.SetCardStatus(rek);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Polls the card status for the cache. Smc_GetCardStatus and, through it, CheckCncState
        /// read this entry, so CNC state changes are seen only after this call refreshes them.
        /// </summary>
        private bool Plc_GetCardStatus()
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CardState);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                dataParameter.SetCardStatus(rek);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Async form of Plc_CNC_GetInfo for one channel.
        /// </summary>
        private async Task<bool> Plc_CNC_GetInfo_Async(int channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Query_CncState_Info);
            var rek = await this.Sent_Async(req);
            if (rek.Count() > 0)
            {
                this.dataParameter.SetCncInfo(channel, rek);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fetches the info record for one CNC channel and caches it under that channel.
        /// CheckIpoDone and Smc_CNC_GetInfo read it later without contacting the device.
        /// </summary>
        private bool Plc_CNC_GetInfo(int channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Query_CncState_Info);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                this.dataParameter.SetCncInfo(channel, rek);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Polling helper used by OnCommHandle for each axis id. A false return there ends the
        /// whole polling loop, unlike the other helpers.
        /// </summary>
        private bool Plc_GetAxisInfo(int axisId)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_Axis_State);
            req.Add(Consts.Key_AxisId, axisId.ToString());
            var rek = this.Sent(req);

            if (rek.Count() > 0)
            {
                this.dataParameter.SetAxisData(axisId, rek);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Async I/O poll. The request carries no group number, so the same reply is stored under
        /// whatever groupID is given.
        /// </summary>
        private async Task<bool> Plc_GetDigitIOStatus_Async(int groupID = 0)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_IOState);
            var rek = await this.Sent_Async(req);
            if (rek.Count() > 0)
            {
                this.dataParameter.SetIOStatus(groupID, rek);
                return true;
            }
            return false;

        }

        /// <summary>
        /// Same as the async form: the group index only picks the cache slot. With several I/O
        /// groups, each slot receives the same device-wide reply.
        /// </summary>
        private bool Plc_GetDigitIOStatus(int groupID = 0)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_IOState);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                this.dataParameter.SetIOStatus(groupID, rek);
                return true;
            }
            return false;

        }

        /// <summary>
        /// Async general-status poll; groupID is not sent or used for storage.
        /// </summary>
        private async Task<bool> Plc_NormalStatus_Async(int groupID = 0)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_State);
            var rek = await Sent_Async(req);
            if (rek.Count() > 0)
            {
                dataParameter.SetStatus(rek);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fetches the combined status record, which holds axis, card and CNC states, eight axis
        /// values A0 to A7 and the I/O words, and caches it as one entry read by GetNormalStatus.
        /// </summary>
        private bool Plc_GetNormalStatus(int groupID = 0)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_State);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                dataParameter.SetStatus(rek);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the six I/O strings from the cached group entry. Each indexer throws
        /// KeyNotFoundException if its key is missing from a non-empty reply. On no cache or an
        /// empty entry it returns Communication_Error and leaves the outputs untouched.
        /// </summary>
        public SgmcErrorCodes GetDigitIOStatus(ref string InputStatus, ref string InputForceSwitch, ref string InputForceValue,
                                               ref string OutputStatus, ref string OutputForceSwitch, ref string OutputForceValue, int groupid = 0)
        {
            var rek = this.dataParameter.GetIOStatus(groupid);
            if (rek != null && rek.Count > 0)
            {
                InputStatus = rek["InputStatus"];
                InputForceSwitch = rek["InputForceSwitch"];
                InputForceValue = rek["InputForceValue"];
                OutputStatus = rek["OutputStatus"];
                OutputForceSwitch = rek["OutputForceSwitch"];
                OutputForceValue = rek["OutputForceValue"];
                return SgmcErrorCodes.NoError;
            }

            return SgmcErrorCodes.Communication_Error;

        }

        /// <summary>
        /// Unpacks the cached combined status. All keys must be present and A0 to A7 must parse as
        /// doubles under the current culture, otherwise KeyNotFoundException or FormatException is
        /// thrown after some outputs have already been written.
        /// </summary>
        public SgmcErrorCodes GetNormalStatus(ref string AxisStatus, ref string CardStatus, ref string CNCStatus, ref double A0, ref double A1, ref double A2, ref double A3, ref double A4, ref double A5, ref double A6, ref double A7,
            ref string InputStatus, ref string InputForceSwitch, ref string InputForceValue,
            ref string OutputStatus, ref string OutputForceSwitch, ref string OutputForceValue)
        {
            var rek = this.dataParameter.GetStatus();
            if (rek != null && rek.Count > 0)
            {
                AxisStatus = rek["AxisStatus"];
                CardStatus = rek["CardStatus"];
                CNCStatus = rek["CNCStatus"];
                A0 = double.Parse(rek["A0"]);
                A1 = double.Parse(rek["A1"]);
                A2 = double.Parse(rek["A2"]);
                A3 = double.Parse(rek["A3"]);
                A4 = double.Parse(rek["A4"]);
                A5 = double.Parse(rek["A5"]);
                A6 = double.Parse(rek["A6"]);
                A7 = double.Parse(rek["A7"]);
                InputStatus = rek["InputStatus"];
                InputForceSwitch = rek["InputForceSwitch"];
                InputForceValue = rek["InputForceValue"];
                OutputStatus = rek["OutputStatus"];
                OutputForceSwitch = rek["OutputForceSwitch"];
                OutputForceValue = rek["OutputForceValue"];
                return SgmcErrorCodes.NoError;
            }

            return SgmcErrorCodes.Communication_Error;

        }

        /// <summary>
        /// Live I/O query, unlike GetDigitIOStatus. Each output is written only if its key is in
        /// the reply, so absent fields keep the caller's values. The result is still NoError as
        /// long as any reply came back.
        /// </summary>
        public SgmcErrorCodes Plc_GetDigitIOStatus(ref string InputStatus, ref string InputForceSwitch, ref string InputForceValue,
                                               ref string OutputStatus, ref string OutputForceSwitch, ref string OutputForceValue)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_IOState);
            var rek = this.Sent(req);
            if (rek != null && rek.Count > 0)
            {
                if (rek.ContainsKey(Consts.Value_Digit_IOInput_Status))
                {
                    InputStatus = rek[Consts.Value_Digit_IOInput_Status];
                }
                if (rek.ContainsKey(Consts.Value_Digit_IOInput_ForceSwitch))
                {
                    InputForceSwitch = rek[Consts.Value_Digit_IOInput_ForceSwitch];
                }
                if (rek.ContainsKey(Consts.Value_Digit_IOInput_ForceValue))
                {
                    InputForceValue = rek[Consts.Value_Digit_IOInput_ForceValue];
                }
                if (rek.ContainsKey(Consts.Value_Digit_IOOutput_Status))
                {
                    OutputStatus = rek[Consts.Value_Digit_IOOutput_Status];
                }
                if (rek.ContainsKey(Consts.Value_Digit_IOOutput_ForceSwitch))
                {
                    OutputForceSwitch = rek[Consts.Value_Digit_IOOutput_ForceSwitch];
                }
                if (rek.ContainsKey(Consts.Value_Digit_IOOutput_ForceValue))
                {
                    OutputForceValue = rek[Consts.Value_Digit_IOOutput_ForceValue];
                }
                return SgmcErrorCodes.NoError;
            }

            return SgmcErrorCodes.Communication_Error;

        }

        /// <summary>
        /// AxisStateString
        /// </summary>
        private string GetAxisState(int axisId)
        {
            // Returns the cached state text for an axis, or an empty string when there is no entry
            // or no state key. Smc_Check_Done then sees an empty string as not done.
            var rek = this.dataParameter.GetAxisData(axisId);
            if (rek != null && rek.Count > 0)
            {
                if (rek.ContainsKey(Consts.Value_Axis_AxisStateStr))
                {
                    return rek[Consts.Value_Axis_AxisStateStr];
                }
            }
            return "";
        }
        /// <summary>
        /// AxisStateid
        /// </summary>
        public Smc_Axis_State GetAxisStateID(int axisId)
        {
            // Parses the cached numeric state and casts it to Smc_Axis_State without range
            // checking, so an unlisted number yields an unnamed enum value. An absent entry or key
            // gives Unknow, while a non-numeric value throws FormatException.
            var rek = this.dataParameter.GetAxisData(axisId);
            if (rek != null && rek.Count > 0)
            {
                if (rek.ContainsKey(Consts.Value_Axis_AxisState))
                {
                    return (Smc_Axis_State)int.Parse(rek[Consts.Value_Axis_AxisState]);
                }
            }
            return Smc_Axis_State.Unknow;
        }

        /// <summary>
        /// Copies whichever fields the cached axis entry holds. It returns NoError in every case,
        /// including when no entry exists, so an unchanged output cannot be told apart from a
        /// device value equal to the input.
        /// </summary>
        public SgmcErrorCodes GetAxisInfo(int axisId, ref string AxisState, ref string PowerState,
                                          ref double SetPosition, ref double ActPosition, ref double SetVelocity,
                                          ref double ActVelocity, ref double ActAcceleration)
        {
            var rek = this.dataParameter.GetAxisData(axisId);
            if (rek != null && rek.Count > 0)
            {
                if (rek.ContainsKey(Consts.Value_Axis_AxisStateStr))
                {
                    AxisState = rek[Consts.Value_Axis_AxisStateStr];
                }
                if (rek.ContainsKey(Consts.Value_Axis_PowerStateStr))
                {
                    PowerState = rek[Consts.Value_Axis_PowerStateStr];
                }
                if (rek.ContainsKey(Consts.Value_Axis_SetPosition))
                {
                    SetPosition = double.Parse(rek[Consts.Value_Axis_SetPosition]);
                }
                if (rek.ContainsKey(Consts.Value_Axis_ActPosition))
                {
                    ActPosition = double.Parse(rek[Consts.Value_Axis_ActPosition]);
                }
                if (rek.ContainsKey(Consts.Value_Axis_SetVelocity))
                {
                    SetVelocity = double.Parse(rek[Consts.Value_Axis_SetVelocity]);
                }
                if (rek.ContainsKey(Consts.Value_Axis_ActVelocity))
                {
                    ActVelocity = double.Parse(rek[Consts.Value_Axis_ActVelocity]);
                }
                if (rek.ContainsKey(Consts.Value_Axis_ActAcceleration))
                {
                    ActAcceleration = double.Parse(rek[Consts.Value_Axis_ActAcceleration]);
                }
            }

            return SgmcErrorCodes.NoError;
        }

        /// <summary>
        /// Live power query. Only a reply equal to Value_On gives 1; any other value gives 0; a
        /// reply without the enable key leaves status unchanged but still returns NoError.
        /// Smc_Get_PowerStatus reads the cache and uses the opposite default.
        /// </summary>
        private SgmcErrorCodes GetPowerStatus(int axisId, ref int status)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_Axis_PowerState);
            req.Add(Consts.Key_AxisId, axisId.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                if (rek.ContainsKey(Consts.Key_AxisEnable))
                {
                    if (rek[Consts.Key_AxisEnable] == Consts.Value_On)
                    {
                        status = 1;
                    }
                    else
                    {
                        status = 0;
                    }
                }
                return SgmcErrorCodes.NoError;
            }

            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Answers from a constant with no device exchange.
        /// </summary>
        public SgmcErrorCodes Smc_GetDllVersion(ref string version)
        {
            version = "SeDll_V1.0";
            return SgmcErrorCodes.NoError;
        }

        /// <summary>
        /// Replaces the socket with a new one for the stored Ip, Port and Overtime, holding the
        /// semaphore so no exchange is mid-flight. It does not start or stop the background tasks
        /// and raises no event. It depends on Smc_Open having stored the endpoint first.
        /// </summary>
        public SgmcErrorCodes Smc_ReOpen()
        {
            _lock.Wait();
            udpClient?.Close();
            udpClient = new SyncUdpClient(Ip, Port, Overtime);
            _lock.Release();
            return SgmcErrorCodes.NoError;
        }

        /// <summary>
        /// Open sequence. The endpoint and timeout are stored, the socket is created, OnOpened is
        /// raised, and then both loops start. The socket must exist before the loops start, because
        /// their first pass calls Sent at once. A second call while the polling task still runs
        /// returns Error_Open without touching the current connection.
        /// </summary>
        public SgmcErrorCodes Smc_Open(string ipAdress, int ipPort, int overtime = 1000)
        {
            Debug.Write("Smc_Open");
            if (plcCommTask.IsRunning)
            {
                return SgmcErrorCodes.Error_Open;
            }
            else
            {
                SetEndPoint(ipAdress, ipPort);
                this.Overtime = overtime;
                udpClient = new SyncUdpClient(Ip, Port, Overtime);
                OnOpened?.Invoke(this, true);
                plcCommTask.Run(OnCommHandle);
                plcCncStatusTask.Run(CheckCncState);
                return SgmcErrorCodes.NoError;
            }

        }

        /// <summary>
        /// Stops both loops before closing the socket, so neither issues a request on a closed
        /// client. The close, the Stop status and OnClosed then happen under the semaphore, after
        /// any exchange in progress has finished. Sent calls this on a socket error, and
        /// OnCommHandle queues it after a fatal poll error.
        /// </summary>
        public SgmcErrorCodes Smc_Close()
        {
            plcCncStatusTask.Stop();
            plcCommTask.Stop();

            _lock.Wait();
            try
            {
                udpClient.Close();
                Status = CommunicationStatuses.Stop;
                OnClosed?.Invoke(this, false);
                return SgmcErrorCodes.NoError;
            }
            finally
            {
                _lock.Release();
            }

        }

        /// <summary>
        /// Pattern shared by the command methods below: build the request, send it, and return the
        /// device's Code field cast to SgmcErrorCodes. An empty reply means Communication_Error. A
        /// reply without Code throws KeyNotFoundException, and a non-numeric Code throws
        /// FormatException.
        /// </summary>
        public SgmcErrorCodes Smc_Axis_Enable(ushort axis)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_PowerOn);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Key_AxisEnable, Consts.Value_On);
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// The virtual flag is sent as Value_On when true and Value_Off otherwise.
        /// </summary>
        public SgmcErrorCodes Smc_Axis_ReinitDrive(ushort axis, bool viatual = false)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_ReInitDrive);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Key_AxisViatual, viatual ? Consts.Value_On : Consts.Value_Off);
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Uses the same header as Smc_Axis_Enable; only the enable value differs, Value_Off
        /// instead of Value_On.
        /// </summary>
        public SgmcErrorCodes Smc_Axis_Disable(ushort axis)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_PowerOn);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Key_AxisEnable, Consts.Value_Off);
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_Axis_Reset(ushort axis)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_PowerReset);
            req.Add(Consts.Key_AxisId, axis.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Live query of the eight axis values A0 to A7, all of which must be present. Code is
        /// parsed as ushort here, so a negative code or one above 65535 throws OverflowException
        /// instead of being cast.
        /// </summary>
        public SgmcErrorCodes Smc_GetAllAxisPos(ref double A0, ref double A1, ref double A2, ref double A3, ref double A4, ref double A5, ref double A6, ref double A7)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_GetAiPos);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                A0 = double.Parse(rek["A0"]);
                A1 = double.Parse(rek["A1"]);
                A2 = double.Parse(rek["A2"]);
                A3 = double.Parse(rek["A3"]);
                A4 = double.Parse(rek["A4"]);
                A5 = double.Parse(rek["A5"]);
                A6 = double.Parse(rek["A6"]);
                A7 = double.Parse(rek["A7"]);
                int errorCode = ushort.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// The doubles are sent through ToString under the current culture, so the decimal
        /// separator follows the PC's regional settings.
        /// </summary>
        public SgmcErrorCodes Smc_Set_MoveSpeed(ushort axis, double vel, double acc, double dec, double jerk)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_SetMoveSpeed);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Key_SpeedOP_Velocity, vel.ToString());
            req.Add(Consts.Key_SpeedOP_Acceleration, acc.ToString());
            req.Add(Consts.Key_SpeedOP_Deceleration, dec.ToString());
            req.Add(Consts.Key_SpeedOP_Jerk, jerk.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Reads back the four move-speed values by the same keys Smc_Set_MoveSpeed writes. All
        /// four plus Code must be present, and Code is parsed as ushort.
        /// </summary>
        public SgmcErrorCodes Smc_Get_MoveSpeed(ushort axis, ref double vel, ref double acc, ref double dec, ref double jerk)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_GetMoveSpeed);
            req.Add(Consts.Key_AxisId, axis.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                vel = double.Parse(rek[Consts.Key_SpeedOP_Velocity]);
                acc = double.Parse(rek[Consts.Key_SpeedOP_Acceleration]);
                dec = double.Parse(rek[Consts.Key_SpeedOP_Deceleration]);
                jerk = double.Parse(rek[Consts.Key_SpeedOP_Jerk]);
                int errorCode = ushort.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Same request shape as Smc_Set_MoveSpeed under the jog-speed header.
        /// </summary>
        public SgmcErrorCodes Smc_Set_JogSpeed(ushort axis, double vel, double acc, double dec, double jerk)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_SetJogSpeed);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Key_SpeedOP_Velocity, vel.ToString());
            req.Add(Consts.Key_SpeedOP_Acceleration, acc.ToString());
            req.Add(Consts.Key_SpeedOP_Deceleration, dec.ToString());
            req.Add(Consts.Key_SpeedOP_Jerk, jerk.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Jog-speed counterpart of Smc_Get_MoveSpeed, except that Code is parsed as int here.
        /// </summary>
        public SgmcErrorCodes Smc_Get_JogSpeed(ushort axis, ref double vel, ref double acc, ref double dec, ref double jerk)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_GetJogSpeed);
            req.Add(Consts.Key_AxisId, axis.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                vel = double.Parse(rek[Consts.Key_SpeedOP_Velocity]);
                acc = double.Parse(rek[Consts.Key_SpeedOP_Acceleration]);
                dec = double.Parse(rek[Consts.Key_SpeedOP_Deceleration]);
                jerk = double.Parse(rek[Consts.Key_SpeedOP_Jerk]);
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// The absolute target goes under Key_AxisMove_Position, the key Smc_MoveRelative also uses
        /// for its distance; only the header differs.
        /// </summary>
        public SgmcErrorCodes Smc_MoveAbsolute(ushort axis, double position)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_MoveAbsolue);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Key_AxisMove_Position, position.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_MoveRelative(ushort axis, double distance)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_MoveRelative);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Key_AxisMove_Position, distance.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// The jog mode is sent through Enum.ToString. A defined value goes out as its member name,
        /// for example a member named Positive is sent as "Positive", and an undefined value goes
        /// out as its number.
        /// </summary>
        public SgmcErrorCodes Smc_MoveJog(ushort axis, Sg_Jogmodes jog_mode)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_MoveJog);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Key_AxisMove_Jogmode, jog_mode.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Decides from the cached state text, so the answer lags the device by up to one polling
        /// pass. Done is 1 for DONE, Stopped or StopFailed, so a failed stop also counts as
        /// finished. An empty state, meaning no cache, gives 0. The result is always NoError.
        /// </summary>
        public SgmcErrorCodes Smc_Check_Done(ushort axis, ref ushort done)
        {
            var state = GetAxisState(axis);
            if (state == Consts.Value_Axis_DONE |
                state == Consts.Value_Axis_Stopped |
                state == Consts.Value_Axis_StopFailed)
            {
                done = 1;
            }
            else
            {
                done = 0;
            }
            return SgmcErrorCodes.NoError;
        }

        /// <summary>
        /// Stop_mode 0 sends deceleration 1000 and jerk 10000. Any nonzero stop_mode sends 10000
        /// and 100000, ten times both values.
        /// </summary>
        public SgmcErrorCodes Smc_Stop(ushort axis, ushort stop_mode)
        {
            double dec = 1000;
            double jerk = 10000;
            if (stop_mode > 0)
            {
                dec = 10000;
                jerk = 100000;
            }
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_Stop);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Key_SpeedOP_Deceleration, dec.ToString());
            req.Add(Consts.Key_SpeedOP_Jerk, jerk.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Same stop header as Smc_Stop, but the axis id is the all-axes constant and the
        /// deceleration and jerk come from the quick-stop constants instead of the computed pair.
        /// </summary>
        public SgmcErrorCodes Smc_Emg_Stop()
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_Stop);
            req.Add(Consts.Key_AxisId, Consts.Value_StopAllAxis);
            req.Add(Consts.Key_SpeedOP_Deceleration, Consts.Value_DecelerationQuick);
            req.Add(Consts.Key_SpeedOP_Jerk, Consts.Value_JerkQuick);
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Starts homing on one axis and returns at once with the device's code; completion is
        /// polled through Smc_Get_Home_Result.
        /// </summary>
        public SgmcErrorCodes Smc_Home_Move(ushort axis)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_Homing);
            req.Add(Consts.Key_AxisId, axis.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Sends the same homing request as Smc_Home_Move.
        /// </summary>
        public SgmcErrorCodes Smc_Homing_Move(ushort axis)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_Homing);
            req.Add(Consts.Key_AxisId, axis.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Live homing query. The State field is cast to Sg_HomingStatus without range checking,
        /// and HomeByGroup relies on it for its Done and Error checks.
        /// </summary>
        public SgmcErrorCodes Smc_Get_Home_Result(ushort axis, ref Sg_HomingStatus homingStatus)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_HomingStatus);
            req.Add(Consts.Key_AxisId, axis.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                homingStatus = (Sg_HomingStatus)int.Parse(rek[Consts.Key_State]);
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Parses groups separated by ';' and axis ids separated by ','. For example "0,1;2" homes
        /// axes 0 and 1 together, waits until both are done, pauses 100 ms, then homes axis 2. An
        /// empty segment, including one after a trailing ';', makes ushort.Parse throw
        /// FormatException before any axis moves. Blocks until every group finishes or an exception
        /// is thrown.
        /// </summary>
        public void Smc_HomeByGroup(string info)
        {
            var axisGroup = new List<List<ushort>>();
            var linelist = info.Split(';').ToList();
            foreach (var line in linelist)
            {
                var axislist = new List<ushort>();
                var words = line.Split(',').ToList();
                foreach (var word in words)
                {
                    ushort id = ushort.Parse(word);
                    axislist.Add(id);
                }

                axisGroup.Add(axislist);
            }
            // One list is reused for every group. Clearing after each HomeByGroup call is possible
            // because that call has fully finished with the list by then.
            List<ushort> axis = new List<ushort>();
            foreach (var glist in axisGroup)
            {
                foreach (var g in glist)
                {
                    axis.Add(g);
                }

                this.HomeByGroup(axis);
                Thread.Sleep(100);
                axis.Clear();
            }
        }

        /// <summary>
        /// Starts every axis in the group with 100 ms between starts, then polls each axis's live
        /// homing result with 10 ms gaps and waits 100 ms between rounds. With two axes a round
        /// lasts about 2 x 10 + 100 ms plus the round trips. Any nonzero device code throws through
        /// Throw, and an Error state throws at once. There is no timeout, so an axis that never
        /// reaches Done keeps this loop running.
        /// </summary>
        private void HomeByGroup(List<ushort> axis)
        {
            for (ushort i = 0; i < axis.Count; i++)
            {
                SmcEntity.Throw(SmcEntity.Instance.Smc_Home_Move(axis[i]));
                DelayMs(100);
            }
            while (true)
            {
                bool allDone = true;
                for (ushort i = 0; i < axis.Count; i++)
                {
                    var homingstate = Sg_HomingStatus.Ready;
                    SmcEntity.Throw(SmcEntity.Instance.Smc_Get_Home_Result(axis[i], ref homingstate));
                    if (homingstate == Sg_HomingStatus.Error)
                    {
                        throw new Exception(string.Format("回零失败，轴存在错误: 轴{0}", axis[i]));
                    }
                    if (homingstate != Sg_HomingStatus.Done)
                    {
                        allDone = false;
                    }
                    DelayMs(10);
                }

                if (allDone)
                {
                    return;
                }

                DelayMs(100);
            }
        }

        /// <summary>
        /// Busy-waits while pumping the Windows Forms message queue, so a UI thread stays
        /// responsive during homing. It occupies the CPU for the whole delay, and any UI events
        /// handled inside it run during the wait.
        /// </summary>
        private static void DelayMs(int milliSecond)
        {
            int tickCount = Environment.TickCount;
            while (Math.Abs(Environment.TickCount - tickCount) < milliSecond)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sends the new position value for the axis under Key_AxisPosition, the key
        /// Smc_SetEncoderOffset also uses.
        /// </summary>
        public SgmcErrorCodes Smc_Set_Position(ushort axis, double pos)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_SetPosition);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Key_AxisPosition, pos.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Pattern shared by the cached readers below. The value comes from the last polled axis
        /// entry and the result is NoError even with no entry, leaving the output unchanged. A
        /// present entry without the key throws KeyNotFoundException.
        /// </summary>
        public SgmcErrorCodes Smc_Get_ActPosition(ushort axis, ref double pos)
        {
            var rek = this.dataParameter.GetAxisData(axis);
            if (rek != null && rek.Count > 0)
            {
                pos = double.Parse(rek[Consts.Value_Axis_ActPosition]);
            }
            return SgmcErrorCodes.NoError;

        }
        public SgmcErrorCodes Smc_Get_TargetPosition(ushort axis, ref double pos)
        {
            var rek = this.dataParameter.GetAxisData(axis);
            if (rek != null && rek.Count > 0)
            {
                pos = double.Parse(rek[Consts.Value_Axis_SetPosition]);
            }
            return SgmcErrorCodes.NoError;
        }

        public SgmcErrorCodes Smc_Get_ActVelocity(ushort axis, ref double speed)
        {
            var rek = this.dataParameter.GetAxisData(axis);
            if (rek != null && rek.Count > 0)
            {
                speed = double.Parse(rek[Consts.Value_Axis_ActVelocity]);
            }
            return SgmcErrorCodes.NoError;

        }

        public SgmcErrorCodes Smc_Get_TargetVelocity(ushort axis, ref double speed)
        {
            var rek = this.dataParameter.GetAxisData(axis);
            if (rek != null && rek.Count > 0)
            {
                speed = double.Parse(rek[Consts.Value_Axis_SetVelocity]);
            }
            return SgmcErrorCodes.NoError;

        }

        public SgmcErrorCodes Smc_Get_ActAcceleration(ushort axis, ref double actacc)
        {
            var rek = this.dataParameter.GetAxisData(axis);
            if (rek != null && rek.Count > 0)
            {
                actacc = double.Parse(rek[Consts.Value_Axis_ActAcceleration]);
            }
            return SgmcErrorCodes.NoError;

        }

        public SgmcErrorCodes Smc_Get_ActTorque(ushort axis, ref double acttorque)
        {
            var rek = this.dataParameter.GetAxisData(axis);
            if (rek != null && rek.Count > 0)
            {
                acttorque = double.Parse(rek[Consts.Value_Axis_ActTorque]);
            }
            return SgmcErrorCodes.NoError;
        }

        public SgmcErrorCodes Smc_Get_HomingStatus(ushort axis, ref Sg_HomingStatus homingStatus)
        {
            var rek = this.dataParameter.GetAxisData(axis);
            if (rek != null && rek.Count > 0)
            {
                homingStatus = (Sg_HomingStatus)int.Parse(rek[Consts.Value_Axis_HomingStatus]);
            }
            return SgmcErrorCodes.NoError;

        }

        /// <summary>
        /// Bool.Parse accepts only "True" or "False" in any letter case. A numeric flag such as "1"
        /// throws FormatException.
        /// </summary>
        public SgmcErrorCodes Smc_Get_VirtualStatus(ushort axis, ref bool virtualStatus)
        {
            var rek = this.dataParameter.GetAxisData(axis);
            if (rek != null && rek.Count > 0)
            {
                virtualStatus = bool.Parse(rek[Consts.Value_Axis_VirtualStatus]);
            }
            return SgmcErrorCodes.NoError;

        }

        /// <summary>
        /// Unlike the neighbouring cached readers, this one reports Communication_Error when the
        /// axis has no cached entry.
        /// </summary>
        public SgmcErrorCodes Smc_GetAxisState(ushort axis, ref string axisState)
        {
            var rek = this.dataParameter.GetAxisData(axis);
            if (rek != null && rek.Count > 0)
            {
                axisState = rek[Consts.Value_Axis_AxisStateStr];

                return SgmcErrorCodes.NoError;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Any cached power text other than Value_Off gives 1, so an unexpected value reads as
        /// powered. A missing key leaves state unchanged but still returns NoError.
        /// </summary>
        public SgmcErrorCodes Smc_Get_PowerStatus(ushort axis, ref ushort state)
        {
            var rek = this.dataParameter.GetAxisData(axis);
            if (rek != null && rek.Count > 0)
            {
                if (rek.ContainsKey(Consts.Value_Axis_PowerStateStr))
                {
                    if (rek[Consts.Value_Axis_PowerStateStr] == Consts.Value_Off)
                    {
                        state = 0;
                    }
                    else
                    {
                        state = 1;
                    }
                }
                return SgmcErrorCodes.NoError;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Fills the caller's parameter object field by field from a live reply; every key must be
        /// present. Enum.Parse accepts either a member name or a number string for direction and
        /// homing mode, so both reply styles work. The floats are parsed under the current culture.
        /// </summary>
        public SgmcErrorCodes Smc_GetHomingParameter(ushort axis, ref Sg_HomingParameter parameter)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_Get_HomingParameter);
            req.Add(Consts.Key_AxisId, axis.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                parameter.UsingHoming = rek[Consts.Value_UsingHome] != Consts.Value_Off;
                parameter.fHomePosition = float.Parse(rek[Consts.Value_HomePos]);
                parameter.fVelocitySlow = float.Parse(rek[Consts.Value_VelocitySlow]);
                parameter.fVelocityFast = float.Parse(rek[Consts.Value_VelocityHigh]);
                parameter.fAcceleration = float.Parse(rek[Consts.Value_Acc]);
                parameter.fDeceleration = float.Parse(rek[Consts.Value_Dec]);
                parameter.fJerk = float.Parse(rek[Consts.Value_Jerk]);
                parameter.nDirection = (Smc_Direction)Enum.Parse(typeof(Smc_Direction), rek[Consts.Value_HomeDirection]);
                parameter.nHomingMode = (Smc_Homing_Mode)Enum.Parse(typeof(Smc_Homing_Mode), rek[Consts.Value_HomingMode]);
                parameter.nHomingRefSwitch = int.Parse(rek[Consts.Value_HomingRefSwitch]);
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Mirror of Smc_GetHomingParameter using the same keys. The two enums are sent as their
        /// integer values, which Enum.Parse on the read side also accepts.
        /// </summary>
        public SgmcErrorCodes Smc_SetHomingParameter(ushort axis, Sg_HomingParameter parameter)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_Set_HomingParameter);
            req.Add(Consts.Key_AxisId, axis.ToString());
            req.Add(Consts.Value_UsingHome, parameter.UsingHoming ? Consts.Value_On : Consts.Value_Off);
            req.Add(Consts.Value_HomePos, parameter.fHomePosition.ToString());
            req.Add(Consts.Value_VelocitySlow, parameter.fVelocitySlow.ToString());
            req.Add(Consts.Value_VelocityHigh, parameter.fVelocityFast.ToString());
            req.Add(Consts.Value_Acc, parameter.fAcceleration.ToString());
            req.Add(Consts.Value_Dec, parameter.fDeceleration.ToString());
            req.Add(Consts.Value_Jerk, parameter.fJerk.ToString());
            req.Add(Consts.Value_HomeDirection, ((int)parameter.nDirection).ToString());
            req.Add(Consts.Value_HomingMode, ((int)parameter.nHomingMode).ToString());
            req.Add(Consts.Value_HomingRefSwitch, parameter.nHomingRefSwitch.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Any nonzero value counts as on; for example 2 maps to Value_On, just as 1 does.
        /// </summary>
        private string OnOffToString(ushort on_off)
        {
            if (on_off != 0)
            {
                return Consts.Value_On;
            }
            return Consts.Value_Off;
        }

        /// <summary>
        /// Only an exact match with Value_On gives 1. Any other text, including a different letter
        /// case, gives 0.
        /// </summary>
        private ushort StringToOnOff(string str)
        {
            if (str == Consts.Value_On)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Live read of one output bit; the State field is reduced to 0 or 1 by StringToOnOff.
        /// </summary>
        public SgmcErrorCodes Smc_IO_ReadDO(ushort bitno, ref ushort on_off)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_ReadDO);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                on_off = StringToOnOff(rek[Consts.Key_State]);
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// The level goes under Key_State here, while the flash and force-switch commands send
        /// theirs under Key_OnOff.
        /// </summary>
        public SgmcErrorCodes Smc_IO_WriteDO(ushort bitno, ushort on_off)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_WriteDO);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            req.Add(Consts.Key_State, OnOffToString(on_off));
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;

        }

        public SgmcErrorCodes Smc_IO_WriteDO_Flash(ushort bitno, ushort on_off)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_WriteDO_Flash);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            req.Add(Consts.Key_OnOff, OnOffToString(on_off));
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_IO_ReadDI(ushort bitno, ref ushort on_off)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_ReadDI);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                on_off = StringToOnOff(rek[Consts.Key_State]);
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_IO_SetForceSwitch_DI(ushort bitno, ushort on_off)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_SetInputForceSwitch);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            req.Add(Consts.Key_OnOff, OnOffToString(on_off));
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_IO_SetForceValue_DI(ushort bitno, ushort on_off)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_SetInputForceValue);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            req.Add(Consts.Key_State, OnOffToString(on_off));
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_IO_SetForceSwitch_DO(ushort bitno, ushort on_off)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_SetOutputForceSwitch);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            req.Add(Consts.Key_OnOff, OnOffToString(on_off));
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_IO_SetForceValue_DO(ushort bitno, ushort on_off)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_SetOutputForceValue);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            req.Add(Consts.Key_State, OnOffToString(on_off));
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Live query packed into one text. The six fields go out in the order input status, input
        /// force switch, input force value, output status, output force switch and output force
        /// value, behind the fixed labels of the format string. Fields absent from the reply appear
        /// as empty text. On error status is left unchanged.
        /// </summary>
        public SgmcErrorCodes Smc_IO_GetDigitIOStatus(ref string status)
        {
            var InputStatus = "";
            var InputForceSwitch = "";
            var InputForceValue = "";
            var OutputStatus = "";
            var OutputForceSwitch = "";
            var OutputForceValue = "";
            var result = Plc_GetDigitIOStatus(ref InputStatus, ref InputForceSwitch, ref InputForceValue,
                                            ref OutputStatus, ref OutputForceSwitch, ref OutputForceValue);
            if (result == SgmcErrorCodes.NoError)
            {
                status = string.Format("Ilatch1:{0} ;Ilatch2:{1} ;LIMIT+:{2} ;LIMIT-:{3} ;Olatch1:{4} ;Olatch2:{5} ;",
                                                InputStatus, InputForceSwitch, InputForceValue, OutputStatus,
                                                OutputForceSwitch, OutputForceValue);
            }
            return result;
        }


        /// <summary>
        /// Blocks the calling thread on the cached state from Smc_Check_Done. The first 200 ms
        /// pause comes before the clock starts, so the total wait can reach about overtime + 200
        /// ms. It also gives the polling loop time to refresh a state cached before a just-sent
        /// move. An overtime of 0 or less waits with no limit, and false means the time ran out.
        /// </summary>
        public bool Ext_WaittingForAxisStopped(int axisId, int overtime = 0)
        {
            Thread.Sleep(200);
            int startTime = Environment.TickCount;
            while (true)
            {
                Thread.Sleep(10);
                ushort done = 0;
                Smc_Check_Done((ushort)axisId, ref done);
                if (done == 1)
                {
                    return true;
                }
                if (overtime > 0 && (Math.Abs(Environment.TickCount - startTime) > overtime))
                {
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// The CNC commands below all use the CNC-state header with the channel id and select the
        /// action by sub-header, returning the device's Code.
        /// </summary>
        public SgmcErrorCodes Smc_CNC_BeginTransmit(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_BeginTransmit);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_CNC_EndTransmit(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_EndTransmit);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Sends one block of program text in the State field of a single datagram.
        /// </summary>
        public SgmcErrorCodes Smc_CNC_Transmit(ushort channel, string code)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_Transmit);
            req.Add(Consts.Key_State, code);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_CNC_BeginTransmit_1(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_BeginTransmit_1);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_CNC_EndTransmit_1(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_EndTransmit_1);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Sends the program by file instead of UDP. The local file at filepath is written to the
        /// controller over SSH, using connection settings and target names from Consts. Nothing is
        /// returned and no code is checked.
        /// </summary>
        public void Smc_CNC_Transmit_1(string filepath)
        {
            SshClientEntity.Instance.WriteFile(Consts.FilePath_CNCCode, 2224, Consts.Ssh_UserName, Consts.Ssh_Passworld, filepath, Consts.FileName_CmdCode);
        }

        public SgmcErrorCodes Smc_CNC_BeginRead_1(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_BeginRead_1);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_CNC_EndRead_1(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_EndRead_1);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Reads the controller's line-buffer file over SSH into filecontent, the file counterpart
        /// of Smc_CNC_ExecuteReadLine.
        /// </summary>
        public void Smc_CNC_ExecuteReadLine_1(ref string filecontent)
        {
            SshClientEntity.Instance.Read(Consts.FilePath_CNCCode, 2224, Consts.Ssh_UserName, Consts.Ssh_Passworld, ref filecontent, Consts.FileName_LineBuff);
        }

        public SgmcErrorCodes Smc_CNC_BeginRead(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_BeginRead);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_CNC_EndRead(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_EndRead);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// The output is cleared first, so a reply without a State field, or a failed exchange,
        /// leaves an empty string and never the caller's earlier text.
        /// </summary>
        public SgmcErrorCodes Smc_CNC_ExecuteReadLine(ushort channel, ref string code)
        {
            code = "";
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_ExecuteReadLine);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                if (rek.ContainsKey(Consts.Key_State))
                {
                    code = rek[Consts.Key_State];
                }
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_CNC_ExecuteInterpolation(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_ExecuteInterpolation);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_CNC_StopInterpolation(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_StopInterpolation);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_CNC_Reset(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_Reset);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_CNC_Pause(ushort channel)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_Pause);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// The override is written with six decimals, for example 0.5f becomes "0.500000" and the
        /// default 1.0f becomes "1.000000", with the current culture's separator.
        /// </summary>
        public SgmcErrorCodes Smc_CNC_SetOverride(ushort channel, float ov = 1.0f)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_CncState_SetOverride);
            req.Add("Override", ov.ToString("F6"));
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Reads the cached card entry. The three numbers are cast to enums without range checks.
        /// On an empty cache the refs keep their values, which CheckCncState relies on so that no
        /// false transition is reported.
        /// </summary>
        public SgmcErrorCodes Smc_GetCardStatus(ref Sg_CardStatus cardStatus, ref Sg_CNC_State cncstatus0, ref Sg_CNC_State cncstatus1)
        {
            var rek = this.dataParameter.GetCardStatus();
            if (rek.Count() > 0)
            {
                cardStatus = (Sg_CardStatus)int.Parse(rek["CardStatus"]);
                cncstatus0 = (Sg_CNC_State)int.Parse(rek["CNC0_Status"]);
                cncstatus1 = (Sg_CNC_State)int.Parse(rek["CNC1_Status"]);
                return SgmcErrorCodes.NoError;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Hands back the cached channel entry itself and assigns it even when it is empty; the
        /// return code alone tells whether data was present.
        /// </summary>
        public SgmcErrorCodes Smc_CNC_GetInfo(ushort channel, ref Dictionary<string, string> info)
        {
            var rek = this.dataParameter.GetCncInfo(channel);
            info = rek;
            if (rek.Count() > 0)
            {
                return SgmcErrorCodes.NoError;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Live query. The processing time comes from its own reply key, and CheckCncState calls
        /// this for channel 0 when a run ends.
        /// </summary>
        public SgmcErrorCodes Smc_CNC_GetProcessingTime(ushort channel, ref int processingTime)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_Query_ProcessingTime);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                processingTime = int.Parse(rek[Consts.Value_Query_ProcessingTime_Str]);
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// True only when the cached channel info holds both the queue-empty and the reset-state
        /// keys and both equal Value_Off. Any missing key or other value gives false.
        /// </summary>
        public bool CheckIpoDone(ushort channel)
        {
            Dictionary<string, string> info = null;
            Smc_CNC_GetInfo(channel, ref info);
            if (info.ContainsKey(Consts.Key_CncQueEmpty) && info.ContainsKey(Consts.Key_CncIpoResetState))
            {
                if (info[Consts.Key_CncQueEmpty] == Consts.Value_Off &&
                    info[Consts.Key_CncIpoResetState] == Consts.Value_Off)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads both robot-type numbers from one reply; both keys must be present.
        /// </summary>
        public SgmcErrorCodes Smc_CNC_GetRobotType(ushort channel, ref int RobotType, ref int M_RobotType)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_CncState_RobotType);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                RobotType = int.Parse(rek[Consts.Value_CncState_RobotType_CNegoType]);
                M_RobotType = int.Parse(rek[Consts.Value_CncState_RobotType_MRobot]);
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Writes only the first robot-type value, under the same key Smc_CNC_GetRobotType reads it
        /// from.
        /// </summary>
        public SgmcErrorCodes Smc_SetRobotType(ushort channel, int RobotType)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_CncState_Set_RobotType);
            req.Add(Consts.Value_CncState_RobotType_CNegoType, RobotType.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Reads eight axis mappings for the channel; all eight keys plus Code must be present.
        /// </summary>
        public SgmcErrorCodes Smc_CNC_GetAxisMapID(ushort channel, ref int X, ref int Y, ref int Z, ref int A, ref int M_X, ref int M_Y, ref int M_Z, ref int M_A)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_CncState_GetAxisMapID);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                X = int.Parse(rek[Consts.Value_CncState_GetAxisMapID_X]);
                Y = int.Parse(rek[Consts.Value_CncState_GetAxisMapID_Y]);
                Z = int.Parse(rek[Consts.Value_CncState_GetAxisMapID_Z]);
                A = int.Parse(rek[Consts.Value_CncState_GetAxisMapID_A]);
                M_X = int.Parse(rek[Consts.Value_CncState_GetAxisMapID_M_X]);
                M_Y = int.Parse(rek[Consts.Value_CncState_GetAxisMapID_M_Y]);
                M_Z = int.Parse(rek[Consts.Value_CncState_GetAxisMapID_M_Z]);
                M_A = int.Parse(rek[Consts.Value_CncState_GetAxisMapID_M_A]);
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Sets only the four X, Y, Z and A mappings, using the same key names the getter reads.
        /// </summary>
        public SgmcErrorCodes Sgmc_CNC_SetAxisMapID(ushort channel, int X, int Y, int Z, int A)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_CncState_SetAxisMapID);
            req.Add(Consts.Value_CncState_GetAxisMapID_X, X.ToString());
            req.Add(Consts.Value_CncState_GetAxisMapID_Y, Y.ToString());
            req.Add(Consts.Value_CncState_GetAxisMapID_Z, Z.ToString());
            req.Add(Consts.Value_CncState_GetAxisMapID_A, A.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// The checksum text is passed through as given; the device stores it for the channel.
        /// </summary>
        public SgmcErrorCodes Sgmc_CNC_SetGCodeMD5(ushort channel, string GCodeMD5)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_CncState_SetGcodeMD5);
            req.Add(Consts.Value_CncState_SetGcodeMD5_Val, GCodeMD5);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Sgmc_CNC_GetGCodeMD5(ushort channel, ref string GCodeMD5)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Key_SubHeader, Consts.Value_CncState_GetGcodeMD5);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                GCodeMD5 = rek[Consts.Value_CncState_GetGcodeMD5_Val];
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }


        /// <summary>
        /// Gear commands use their own header with a sub-header and a slot id instead of a channel.
        /// </summary>
        public SgmcErrorCodes Smc_Gear_SetParameter(ushort slot, ushort masterID, ushort slaveID)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_QueryGear);
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_GearSetParamter);
            req.Add(Consts.Key_GearSlotID, slot.ToString());
            req.Add(Consts.Key_GearMasterID, masterID.ToString());
            req.Add(Consts.Key_GearSlaveID, slaveID.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Returns the whole reply, Code included, as the status dictionary.
        /// </summary>
        public SgmcErrorCodes Smc_Gear_GetStatus(ushort slot, ref Dictionary<string, string> status)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_QueryGear);
            req.Add(Consts.Key_SubHeader, Consts.Value_State);
            req.Add(Consts.Key_GearSlotID, slot.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                status = rek;
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_Gear_GearIn(ushort slot)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_QueryGear);
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_GearIn);
            req.Add(Consts.Key_GearSlotID, slot.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        public SgmcErrorCodes Smc_Gear_GearOut(ushort slot)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_QueryGear);
            req.Add(Consts.Key_SubHeader, Consts.Value_Command_GearOut);
            req.Add(Consts.Key_GearSlotID, slot.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Uses the CNC header and channel but no sub-header; the named value is addressed only by
        /// the name and value keys.
        /// </summary>
        public SgmcErrorCodes Smc_WriteValue(ushort channel, string name, string value)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Value_Name, name);
            req.Add(Consts.Value_Value, value);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Same request as Smc_WriteValue without the value key; the reply's value field is copied
        /// out.
        /// </summary>
        public SgmcErrorCodes Smc_ReadValue(ushort channel, string name, ref string value)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_CncState);
            req.Add(Consts.Key_ChannelID, channel.ToString());
            req.Add(Consts.Value_Name, name);
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                value = rek[Consts.Value_Value];
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Follows the polling task, not the socket, so it turns false once the poll loop has
        /// stopped.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return this.plcCommTask.IsRunning;
            }
        }

        public CommunicationStatuses Status
        {
            get
            {
                return this.status;
            }
            private set
            {
                this.status = value;
            }
        }

        private CommunicationStatuses status = CommunicationStatuses.Normal;

        /// <summary>
        /// Polling loop. Each pass queries every axis with 5 ms gaps, then card status, every CNC
        /// channel, every I/O group and the combined status. An axis failure is fatal: the status
        /// goes to Error, OnErorr fires, and the throw ends the loop. Failures of the other queries
        /// only set Error and back off 100 ms, and the next successful axis query sets Running
        /// again. The exit request is checked once per pass, so stopping can wait out a full pass.
        /// </summary>
        private void OnCommHandle(AutoTask tsk)
        {
            try
            {
                Status = CommunicationStatuses.Running;
                while (true)
                {
                    if (tsk.CanExit)
                    {
                        break;
                    }

                    for (int i = 0; i < SgmcDataParameter.MaxAxes; i++)
                    {
                        if (!this.Plc_GetAxisInfo(i))
                        {
                            Status = CommunicationStatuses.Error;
                            OnErorr?.Invoke(this, 0);
                            Thread.Sleep(50);
                            throw new ApplicationException("执行 Plc_GetAxisInfo_Async 超时或异常");
                        }
                        else
                        {
                            Status = CommunicationStatuses.Running;
                        }

                        Thread.Sleep(5);
                    }

                    if (!this.Plc_GetCardStatus())
                    {
                        Status = CommunicationStatuses.Error;
                        Thread.Sleep(100);
                    }

                    for (int i = 0; i < SgmcDataParameter.MaxCncInfos; i++)
                    {
                        Thread.Sleep(5);
                        if (!Plc_CNC_GetInfo(i))
                        {
                            Status = CommunicationStatuses.Error;
                            Thread.Sleep(100);
                        }
                    }

                    for (int i = 0; i < SgmcDataParameter.MaxIOGroups; i++)
                    {
                        Thread.Sleep(5);
                        if(!Plc_GetDigitIOStatus(i))
                        {
                            Status = CommunicationStatuses.Error;
                            Thread.Sleep(100);
                        }
                        
                    }

                    if (!Plc_GetNormalStatus(0))
                    {
                        Status = CommunicationStatuses.Error;
                        Thread.Sleep(100);
                    }

                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                Status = CommunicationStatuses.Stop;
                Task.Run(Smc_Close);
            }
        }

        /// <summary>
        /// Live form of the cached axis entry, returning the reply dictionary as it came.
        /// </summary>
        public SgmcErrorCodes Smc_GetAxisInfo(int axisId, ref Dictionary<string , string> axisInfo)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Query_Axis_State);
            req.Add(Consts.Key_AxisId, axisId.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                axisInfo = rek;
                return SgmcErrorCodes.NoError;
            }
            return SgmcErrorCodes.Communication_Error;
        }
        /// <summary>
        /// Queries the device every 10 ms instead of reading the cache, so it sees state changes
        /// without waiting for a polling pass. It returns false on a communication error or after
        /// overtime ms. With overtime 0 or less there is no limit. A reply without the state key
        /// throws KeyNotFoundException.
        /// </summary>
        public bool Ext_RealTimeWaitForAxisStop(int axisId, int overtime = 0)
        {
            int startTime = Environment.TickCount;
            while (true)
            {
                Thread.Sleep(10);
                Dictionary<string, string> axisInfo = new Dictionary<string, string>();
                var result = Smc_GetAxisInfo(axisId, ref axisInfo);
                if (result != SgmcErrorCodes.NoError)
                {
                    break;
                }
                string status = axisInfo[Consts.Value_Axis_AxisStateStr];
                if (status == Consts.Value_Axis_DONE ||
                    status == Consts.Value_Axis_Stopped ||
                    status == Consts.Value_Axis_StopFailed)
                {
                    return true;
                }
                if (overtime > 0 && (Math.Abs(Environment.TickCount - startTime) > overtime))
                {
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Every 100 ms it reads the cached card status and compares channel 0 with its value from
        /// the previous pass. Only an Interpolation to Ready change counts as a finished run; it
        /// then fetches the processing time, raises OnCncFinished and sets CncIsFinished. Both
        /// previous states start at Init, so an already-idle controller never triggers the event at
        /// startup.
        /// </summary>
        private void CheckCncState (AutoTask tsk)
        {
            Sg_CardStatus lastStatus = Sg_CardStatus.Init;
            Sg_CNC_State prevCncStatus0 = Sg_CNC_State.Init;
            Sg_CNC_State prevCncStatus1 = Sg_CNC_State.Init;
            Sg_CNC_State lastCncStatus0 = Sg_CNC_State.Init;
            Sg_CNC_State lastCncStatus1 = Sg_CNC_State.Init;
            while (true)
            {
                if (tsk.CanExit)
                {
                    return;
                }
                Smc_GetCardStatus(ref lastStatus, ref lastCncStatus0, ref lastCncStatus1);
                if (lastCncStatus0 == Sg_CNC_State.Ready && prevCncStatus0 == Sg_CNC_State.Interpolation)
                {
                    int processingTime = 0;
                    Smc_CNC_GetProcessingTime(0, ref processingTime);
                    OnCncFinished?.Invoke(this, new Smc_CNC_EventArgs(0, processingTime));
                    CncIsFinished = true;
                }
                else
                {
                    CncIsFinished = false;
                }
                prevCncStatus0 = lastCncStatus0;
                prevCncStatus1 = lastCncStatus1;

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Uses the axis-id key for the encoder channel. The integer and real readings come from
        /// separate reply keys, and Code is parsed as ushort.
        /// </summary>
        public SgmcErrorCodes Smc_GetEncoderIn(ushort channel, ref int outvalue, ref double realvalue)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_GetAiEncoderIn);
            req.Add(Consts.Key_AxisId, channel.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                outvalue = int.Parse(rek[Consts.Value_IO_WORDOUT]);
                realvalue = double.Parse(rek[Consts.Value_DOUBLEOUTPUT]);
                int errorCode = ushort.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Sends the offset as an integer under the position key; the code is parsed as ushort.
        /// </summary>
        public SgmcErrorCodes Smc_SetEncoderOffset(ushort channel, int pos)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_Axis_AiEncoderReset);
            req.Add(Consts.Key_AxisId, channel.ToString());
            req.Add(Consts.Key_AxisPosition, pos.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = ushort.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Reads the analog value from the word-output key, parsing it as a double under the
        /// current culture.
        /// </summary>
        public SgmcErrorCodes Smc_IO_ReadAO(ushort bitno, ref double value)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_ReadAO);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                value = double.Parse(rek[Consts.Value_IO_WORDOUT]);
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// The analog value goes under Key_State as current-culture text.
        /// </summary>
        public SgmcErrorCodes Smc_IO_WriteAO(ushort bitno, double value)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_WriteAO);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            req.Add(Consts.Key_State, value.ToString());
            var rek = this.Sent(req);
            if (rek.Count() > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Analog counterpart of the digital force switch, using the same OnOffToString mapping.
        /// </summary>
        public SgmcErrorCodes Smc_IO_SetForceSwitch_AO(ushort bitno, ushort on_off)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_SetOutputForceSwitchAO);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            req.Add(Consts.Key_OnOff, OnOffToString(on_off));
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        /// <summary>
        /// Sends the forced analog value as current-culture text under Key_State.
        /// </summary>
        public SgmcErrorCodes Smc_IO_SetForceValue_AO(ushort bitno, double value)
        {
            var req = new Dictionary<string, string>();
            req.Add(Consts.Key_Header, Consts.Value_IO_SetOutputForceValueAO);
            req.Add(Consts.Key_IoBitNo, bitno.ToString());
            req.Add(Consts.Key_State, value.ToString());
            var rek = this.Sent(req);
            if (rek.Count > 0)
            {
                int errorCode = int.Parse(rek[Consts.Key_Code]);
                return (SgmcErrorCodes)errorCode;
            }
            return SgmcErrorCodes.Communication_Error;
        }

        
    }
}
