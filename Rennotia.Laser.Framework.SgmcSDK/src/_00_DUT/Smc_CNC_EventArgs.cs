/*
 * Event data holding a channel number and a processing time, both set by the constructor and
 * publicly settable afterwards.
 */
using System;

namespace Rennotia.Laser.Framework.SgmcSDK._00_DUT
{
    public class Smc_CNC_EventArgs : EventArgs
    {
        public int Channel { get; set; }
        public int ProcessingTime { get; set; }
        public Smc_CNC_EventArgs(int channel, int processingTime)
        {
            this.Channel = channel;
            this.ProcessingTime = processingTime;
        }
    }
}
