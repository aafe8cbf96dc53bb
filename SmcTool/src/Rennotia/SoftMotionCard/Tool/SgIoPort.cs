/*
 * Holds the settings of one I/O point: a name, an index, a card number, a Status flag and two
 * force flags. Each property simply reads or writes its own backing field, and subclasses supply
 * only the Type text.
 */
using System.Diagnostics;

namespace Rennotia.SoftMotionCard.Tool
{
    public abstract class SgIoPort
    {
        /// <summary>
        /// A new port starts with an empty name, index 0 and card 0, and the three bools default to
        /// false.
        /// </summary>
        public SgIoPort()
        {
            this.m_Name = "";
            this.m_Index = 0;
            this.m_CardID = 0;
        }

        public string Name
        {
            get => m_Name;
            set => m_Name = value;
        }

        public int Index
        {
            get => m_Index;
            set => m_Index = value;
        }

        public int CardID
        {
            get => m_CardID;
            set => m_CardID = value;
        }

        public bool ForceSwitch
        {
            get => m_ForceSwitch;
            set => m_ForceSwitch = value;
        }

        public bool ForceValue
        {
            get => m_ForceValue;
            set => m_ForceValue = value;
        }

        public bool Status
        {
            get => m_Status;
            set => m_Status = value;
        }

        public abstract string Type { get; }

        /// <summary>
        /// The backing fields are hidden from the debugger's variable view, so each value appears
        /// only once, through its public property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_Index;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_CardID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_ForceSwitch;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_ForceValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_Status;
    }
}
