/*
 * Turns the comma-split fields of IMIMM and IMIMP sentences into ImesImm and ImesImp records, and
 * collects them in ImesInfo. Each record constructor reads its fields in a fixed order from index
 * 1. Numeric fields go through the StringConverter helpers, so an empty field leaves the property
 * at its default. ImesInfo.ConvertIMM groups ImesImm records per Prn into ArrayLists. Each list
 * sits both in ImmDict and, in first-seen order, in ImmList. ConvertIMP keeps one ImesImp per Prn
 * in ImpDict and ImpList, and Clear empties all four collections together.
 */
using System;
using System.Collections.Generic;

namespace NMEA_Parser
{
    public class ImesImm : StringConverter
    {
        /// <summary>
        /// IDS and IDM are 0 and 1 and QUANTITY is 2; MT_233 and MT_114 are other names for the
        /// same two values, not extra members.
        /// </summary>
        public enum MESSAGE
        {
            IDS,
            IDM,
            QUANTITY,
            MT_233 = IDS, MT_114 = IDM,
        }
        public UTC CTime { get; private set; }
        public int Prn { get; private set; }
        public MESSAGE MessageType { get; private set; }
        public long Message { get; private set; }
        public int BD { get; private set; }
        public bool Status { get; private set; }
        public double SignalLevel { get; private set; }

        public ImesImm()
        {
            CTime = new UTC();
        }

        /// <summary>
        /// The header sits at index 0 and indices 1 to 7 are read, so fewer than eight items throw
        /// IndexOutOfRangeException. An empty numeric field makes the helper return false, so the
        /// property keeps its default; for example, an empty Prn field gives Prn 0.
        /// </summary>
        public ImesImm(string[] lines)
        {
            CTime = new UTC();
            // lines[0]: sentence header
            int idx = 1;
            int i = 0;
            long l = 0;
            double d = 0;
            CTime.ConvertHMS(lines[idx++]);
            if (ConvertInt(lines[idx++], out i)) Prn = i;
            // A type value of 3 selects IDS and any other number selects IDM. An empty field keeps
            // the default, which is IDS because it is the enum's zero value.
            if (ConvertInt(lines[idx++], out i)) MessageType = (i == 3) ? MESSAGE.IDS : MESSAGE.IDM;
            if (ConvertLong(lines[idx++], out l)) Message = l;
            if (ConvertInt(lines[idx++], out i)) BD = i;
            // Only the exact text "A" yields true; an empty or any other status gives false.
            Status = lines[idx++] == "A";
            if (ConvertDouble(lines[idx++], out d)) SignalLevel = d;
            idx++;   // for checksum
            idx++;   // last string "<CR> <LF>" ignored
        }

        public ImesImm Clone()
        {
            return new ImesImm()
            {
                CTime = CTime.Clone(),
                Prn = Prn,
                MessageType = MessageType,
                Message = Message,
                BD = BD,
                Status = Status,
                SignalLevel = SignalLevel
            };
        }
    }

    public class ImesImp : StringConverter
    {
        public UTC CTime { get; private set; }
        public int Prn { get; private set; }
        public int MessageType { get; private set; }
        public FixInfo Fix { get; private set; }
        public double Floor { get; private set; }
        public int Accuracy { get; private set; }
        public bool Status { get; private set; }
        public double SignalLevel { get; private set; }

        public ImesImp()
        {
            CTime = new UTC();
            Fix = new FixInfo();
        }

        /// <summary>
        /// Reads indices 1 to 12 in order: time, Prn, message type, latitude and its sign,
        /// longitude and its sign, floor, altitude, accuracy, status and signal level. At least
        /// thirteen items are therefore required. Position and altitude go into Fix, while the
        /// floor is kept as a separate double.
        /// </summary>
        public ImesImp(string[] lines)
        {
            CTime = new UTC();
            Fix = new FixInfo();
            // lines[0]: sentence header
            int idx = 1;
            int i = 0;
            double d = 0;
            CTime.ConvertHMS(lines[idx++]);
            if (ConvertInt(lines[idx++], out i)) Prn = i;
            if (ConvertInt(lines[idx++], out i)) MessageType = i;
            Fix.ConvertLatitude(lines[idx++]);
            Fix.ConvertSignLatitude(lines[idx++]);
            Fix.ConvertLongitude(lines[idx++]);
            Fix.ConvertSignLongitude(lines[idx++]);
            if (ConvertDouble(lines[idx++], out d)) Floor = d;
            Fix.ConvertAltitude(lines[idx++]);
            if (ConvertInt(lines[idx++], out i)) Accuracy = i;
            Status = lines[idx++] == "A";
            if (ConvertDouble(lines[idx++], out d)) SignalLevel = d;
            idx++;   // for checksum
            idx++;   // last string "<CR> <LF>" ignored
        }

        public ImesImp Clone()
        {
            return new ImesImp()
            {
                CTime = CTime.Clone(),
                Prn = Prn,
                Fix = Fix.Clone(),
                Floor = Floor,
                MessageType = MessageType,
                Accuracy = Accuracy,
                Status = Status,
                SignalLevel = SignalLevel
            };
        }

    }

    public class ImesInfo
    {
        public Dictionary<int, System.Collections.ArrayList> ImmDict = new Dictionary<int, System.Collections.ArrayList>();
        public List<System.Collections.ArrayList> ImmList = new List<System.Collections.ArrayList>();
        public Dictionary<int, ImesImp> ImpDict = new Dictionary<int, ImesImp>();
        public List<ImesImp> ImpList = new List<ImesImp>();

        public ImesInfo()
        {
        }

        public void Clear()
        {
            ImmDict.Clear();
            ImmList.Clear();
            ImpDict.Clear();
            ImpList.Clear();
        }

        /// <summary>
        /// Only the containers are new. The ArrayLists and ImesImp objects are the same references,
        /// so appending to an ImmDict list through the clone also changes this instance's list.
        /// </summary>
        public ImesInfo Clone()
        {
            ImesInfo ret = new ImesInfo();
            foreach (var item in ImmDict)
            {
                ret.ImmDict.Add(item.Key, item.Value);
            }
            foreach (var item in ImpDict)
            {
                ret.ImpDict.Add(item.Key, item.Value);
            }
            for (int i = 0; i < ImmList.Count; i++)
            {
                ret.ImmList.Add(ImmList[i]);
            }
            for (int i = 0; i < ImpList.Count; i++)
            {
                ret.ImpList.Add(ImpList[i]);
            }
            return ret;
        }

        /// <summary>
        /// Appends the parsed record to the ArrayList for its Prn. A new list is registered in both
        /// ImmDict and ImmList before the append, so both collections see the record. For example,
        /// Prn values 5, 7, 5 give ImmList two lists, holding two records and one record.
        /// </summary>
        public void ConvertIMM(String[] lines, int[] cntSentenceArray)
        {
            ImesImm imm = new ImesImm(lines);
            // dict
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            if (ImmDict.ContainsKey(imm.Prn))
            {
                list = ImmDict[imm.Prn];
            }
            else
            {
                ImmDict.Add(imm.Prn, list);
                ImmList.Add(list);
            }
            list.Add(imm);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when a Prn is already stored. In that case the
        /// exception fires before ImpList.Add, so the list gains nothing for the repeated Prn.
        /// </summary>
        public void ConvertIMP(String[] lines, int[] cntSentenceArray)
        {
            ImesImp imp = new ImesImp(lines);
            ImpDict.Add(imp.Prn, imp);
            ImpList.Add(imp);
        }
    }

}
