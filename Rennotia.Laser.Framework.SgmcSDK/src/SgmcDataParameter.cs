/*
 * Holds the latest controller data as string dictionaries: eight axis slots, two CNC channel
 * slots, one IO group slot, plus a card-status dictionary and a general status dictionary. Every
 * getter and setter takes one static lock shared by all instances. Setters store the caller's
 * dictionary reference as is. Getters return a new copy, so changing a returned dictionary does
 * not touch stored state. Out-of-range indexes are ignored by setters and give an empty dictionary
 * from getters.
 */
using System.Collections.Generic;

namespace Rennotia.Laser.Framework.SgmcSDK
{
    public class SgmcDataParameter
    {
        /// <summary>
        /// These counts size the slot lists built in the constructor and act as exclusive upper
        /// bounds in the index checks.
        /// </summary>
        public const int MaxAxes = 8;
        public const int MaxCncInfos = 2;
        /// <summary>
        /// IO扩展器最大数量
        /// </summary>
        public const int MaxIOGroups = 1;
        /// <summary>
        /// Because the lock is static, access from separate instances is serialized as well.
        /// </summary>
        private static readonly object lck = new object();
        private List<Dictionary<string, string>> axisDps;
        private List<Dictionary<string, string>> cncInfos;
        private Dictionary<string, string> cardStatus;
        private List<Dictionary<string, string>> io_Statuses;
        private Dictionary<string, string> normal_Status;
        /// <summary>
        /// The lists are pre-filled so that setters can replace an element by index. An indexed
        /// assignment on an empty list would throw ArgumentOutOfRangeException.
        /// </summary>
        public SgmcDataParameter()
        {
            axisDps = new List<Dictionary<string, string>>();
            cncInfos = new List<Dictionary<string, string>>();
            cardStatus = new Dictionary<string, string>();
            io_Statuses = new List<Dictionary<string, string>>();
            normal_Status = new Dictionary<string, string>();
            for (int i = 0; i < MaxAxes; i++)
			{
			    axisDps.Add(new Dictionary<string, string>());
			}
            for (int i = 0; i < MaxCncInfos; i++)
            {
                cncInfos.Add(new Dictionary<string, string>());
            }
            for (int i = 0; i < MaxIOGroups; i++)
            {
                io_Statuses.Add(new Dictionary<string, string>());
            }
            
        }

        public Dictionary<string,string> GetAxisData(int axisID)
        {
            lock (lck)
            {
                // Valid axis IDs are 0 to 7, so axisID 8 or -1 returns an empty dictionary.
                if (axisID >= 0 && axisID < MaxAxes)
                {
                    return new Dictionary<string, string>(axisDps[axisID]);
                }
                return new Dictionary<string, string>();
            }
        }
        
        public void SetAxisData(int axisID,Dictionary<string,string> data)
        {
            lock (lck)
            {
                if (axisID >= 0 && axisID < MaxAxes)
                {
                    // The reference itself is stored, so later changes the caller makes to data
                    // show up in the next get.
                    axisDps[axisID] = data;
                }
            }
        }

        public void SetCardStatus(Dictionary<string,string> data)
        {
            lock (lck)
            {
                cardStatus = data;
            }
        }

        public Dictionary<string,string> GetCardStatus()
        {
            lock (lck)
            {
                return new Dictionary<string, string>(cardStatus);
            }
        }

        public void SetCncInfo(int channel, Dictionary<string, string> data)
        {
            lock (lck)
            {
                // Only channels 0 and 1 pass this check.
                if (channel >= 0 && channel < MaxCncInfos)
                {
                    cncInfos[channel] = data;
                }
            }
        }

        public Dictionary<string,string> GetCncInfo(int channel)
        {
            lock (lck)
            {
                if (channel >= 0 && channel < MaxCncInfos)
                {
                    return new Dictionary<string, string>(cncInfos[channel]);
                }
                return new Dictionary<string,string>();
            }
        }

        public void SetIOStatus(int groupid,Dictionary<string,string> data)
        {
            lock (lck)
            {
                // With MaxIOGroups at 1, only group 0 is accepted.
                if (groupid >= 0 && groupid<MaxIOGroups)
                {
                    io_Statuses[groupid] = data;
                }
            }
        }

        public Dictionary<string,string> GetIOStatus(int groupid)
        {
            lock (lck)
            {
                if (groupid >= 0 && groupid < MaxIOGroups)
                {
                    return new Dictionary<string,string>(io_Statuses[groupid]);
                }
                return new Dictionary<string,string>();
            }
        }

        public void SetStatus(Dictionary<string,string> data)
        {
            lock (lck)
            {
                // This replaces the stored reference, with the same sharing as the other setters.
                normal_Status = data;
            }
        }
        public Dictionary<string,string> GetStatus()
        {
            lock (lck)
            {
                return new Dictionary<string, string>(normal_Status);
            }
        }
    }
}
