/*
 * Holds the per-channel status of up to 68 satellite slots, filled from field-split PSSST and
 * PSNWS sentences or copied from ViewSvInfo arrays. ConvertPSSST works out the slots from the
 * sentence number and the field count, then parses each satellite's fields into its Satellite. It
 * also adds the satellite to health counters and records its DLL status by Id and side in
 * DllStsInfoList. Counters and that table keep growing across calls until ClearAll runs.
 * CollectSatellite sorts satellites by level and averages the top four and the next four.
 */
using System;
using System.Collections.Generic;
using SatelliteType = NMEA_Parser.Satellite.TYPE;
namespace NMEA_Parser
{
    public class ChSvInfo : StringConverter
    {
        /// <summary>
        /// Set by a PSSST sentence numbered 1, and only ClearAll resets it. While it is false,
        /// PSSST sentences numbered above 1 are dropped, so a batch is taken only when its first
        /// sentence has been seen.
        /// </summary>
        public bool HasReceivePSSST{get;private set;}
        /// <summary>
        /// One entry per satellite Id, merging the front and back reports of that satellite with
        /// the slot index each came from.
        /// </summary>
        public class SatelliteDllLockInfo
        {
            public SatelliteNumber svNo;
            /// <summary>
            /// -1 means no report from this side yet; GetNumDllLockSv and GetAllSatelliteInfoId
            /// test for it to choose a side.
            /// </summary>
            public int DllStatus_Front = -1;
            public int DllStatus_Back = -1;
            public int satelliteArray_ChNo_Front;
            public int satelliteArray_ChNo_Back;
        }
        public enum SatelliteMode
        {
            INDEX, TID, ID, PRN, ELEVATION, AZIMUTH, SNR, UIS, BIT, DLL, COSTAS, HEALTH, DOPPLER, PRANGE, MAX
        }

        private byte numCostasLockSv; //加總
        /// <summary>
        /// Health counters filled by ConvertPSSST: health 1 goes to the Bep counts and health 2 to
        /// the Cep counts, with the F and B suffix taken from FrontOrBack.
        /// </summary>
        private byte numBep;
        private byte numCep;
        private byte numBepF;
        private byte numCepF;
        private byte numBepB;
        private byte numCepB;

        /// <summary>
        /// Satellites whose health is neither 1 nor 2, or in the 30 to 36 field layouts whose side
        /// is neither F nor B.
        /// </summary>
        private byte numNoCepBep;

        private bool TestMode;
        private bool CoperDllStat;

        private int numSatellite; //找到之衛星數量

        /// <summary>
        /// Built only by CreateDllStatusTable and emptied only by ClearAll, so it spans every
        /// sentence parsed since the last reset.
        /// </summary>
        private List<SatelliteDllLockInfo> DllStsInfoList = new List<SatelliteDllLockInfo>();
        /// <summary>
        /// The size 68 is also written into the constructor, ClearAll, Clone and CopyFromViewInfo;
        /// all of them must change together.
        /// </summary>
        private Satellite[] satelliteArray = new Satellite[68];
        public ChSvInfo()
        {
            for (int i = 0; i < 68; i++)
            {
                // Every slot must exist before ClearAll runs, because ClearAll calls Clear on each
                // one.
                satelliteArray[i] = new Satellite();
            }
            ClearAll();
        }
        /// <summary>
        /// No bounds check is made, so index must be 0 to 67.
        /// </summary>
        public void Clear(int index)
        {
            satelliteArray[index].Clear();
        }
        public void ClearAll()
        {
            HasReceivePSSST = false;

            numCostasLockSv = 0;
            numBep = 0;
            numCep = 0;
            numBepF = 0;
            numCepF = 0;
            numBepB = 0;
            numCepB = 0;
            numNoCepBep = 0;

            numSatellite = 0;

            TestMode = false;
            CoperDllStat = false;

            for (int i = 0; i < 68; i++)
            {
                Clear(i);
            }
            DllStsInfoList.Clear();
        }
        /// <summary>
        /// Builds a separate instance: it copies the flag and the counters, clones each slot and
        /// rebuilds each DLL entry, so later parsing into either object leaves the other unchanged.
        /// </summary>
        public ChSvInfo Clone()
        {
            ChSvInfo svInfo = new ChSvInfo();
            svInfo.HasReceivePSSST = HasReceivePSSST;
            svInfo.numSatellite = numSatellite;
            svInfo.numCostasLockSv = numCostasLockSv;
            svInfo.numBep = numBep;
            svInfo.numCep = numCep;
            svInfo.numBepF = numBepF;
            svInfo.numCepF = numCepF;
            svInfo.numBepB = numBepB;
            svInfo.numCepB = numCepB;
            svInfo.numNoCepBep = numNoCepBep;

            for (int i = 0; i < 68; i++)
            {
                svInfo.satelliteArray[i] = satelliteArray[i].Clone();
            }

            svInfo.DllStsInfoList = DllStsInfoList.ConvertAll(d => new SatelliteDllLockInfo
            {
                svNo = d.svNo,
                DllStatus_Front = d.DllStatus_Front,
                DllStatus_Back = d.DllStatus_Back,
                satelliteArray_ChNo_Front = d.satelliteArray_ChNo_Front,
                satelliteArray_ChNo_Back = d.satelliteArray_ChNo_Back
            });

            return svInfo;
        }
        public int GetSatNum()
        {
            return numSatellite;
        }
        /// <summary>
        /// Returns the live slot rather than a copy; ConvertPSSST and ConvertPSNWS write their
        /// fields through this reference.
        /// </summary>
        public Satellite GetSatellite(int index)
        {
            return satelliteArray[index];
        }
        /// <summary>
        /// Counts the satellites whose DLL status is 4, looking at the front report when there is
        /// one and otherwise at the back. For example, front 3 and back 4 is not counted, because
        /// the front is present.
        /// </summary>
        public byte GetNumDllLockSv()
        {
            byte num = 0;
            for (int i = 0; i < DllStsInfoList.Count; i++)
            {
                if (DllStsInfoList[i].DllStatus_Front != -1)
                {
                    if (DllStsInfoList[i].DllStatus_Front == 4)
                    {
                        num++;
                    }
                }
                else if (DllStsInfoList[i].DllStatus_Back != -1)
                {
                    if (DllStsInfoList[i].DllStatus_Back == 4)
                    {
                        num++;
                    }
                }
            }
            return num;
        }
 
        /// <summary>
        /// Returns the slot index for sn and sets the out string to "F" or "B", preferring the
        /// front side. If no entry matches, or neither side has reported, it returns -1 with an
        /// empty string.
        /// </summary>
        public int GetAllSatelliteInfoId(SatelliteNumber sn,ref string chDataByForB)
        {
            int returnNum = -1;
            chDataByForB = "";
            for (int i = 0; i < DllStsInfoList.Count; i++)
            {
                if (DllStsInfoList[i].svNo == sn)
                {
                    if (DllStsInfoList[i].DllStatus_Front != -1)
                    {
                        returnNum = DllStsInfoList[i].satelliteArray_ChNo_Front;
                        chDataByForB = "F";
                        break;
                    }
                    else if (DllStsInfoList[i].DllStatus_Back != -1)
                    {
                        returnNum = DllStsInfoList[i].satelliteArray_ChNo_Back;
                        chDataByForB = "B";
                        break;
                    }
                }
            }
            return returnNum;
        }

        public byte GetNumCostasLockSv()
        {
            return numCostasLockSv;
        }
        public byte GetNumBep()
        {
            return numBep;
        }
        public byte GetNumCep()
        {
            return numCep;
        }
        public byte GetNumBepF()
        {
            return numBepF;
        }
        public byte GetNumCepF()
        {
            return numCepF;
        }
        public byte GetNumBepB()
        {
            return numBepB;
        }
        public byte GetNumCepB()
        {
            return numCepB;
        }
        public byte GetNumNoCepBep()
        {
            return numNoCepBep;
        }
        public bool GetTestMode()
        {
            return TestMode;
        }
        public bool GetCoperDllStat()
        {
            return CoperDllStat;
        }
        public void SetTestMode(bool enable)
        {
            TestMode = enable;
        }
        public void ConvertPSSST(string[] lines, int[] cntSentenceArray)
        {
            int index = 1;
            byte totalNumber = 0;
            byte number = 0;
            int svOffset = 0;
            int offset = 0;

            // Field 0 is skipped here; fields 1 and 2 hold the total count and this sentence's
            // number, and the satellite fields start at 3.
            ToByte(lines[index++], ref totalNumber);
            ToByte(lines[index++], ref number);

            // A number of 0, which includes a field that could not be parsed, is always ignored.
            if (number == 1)
            {
                HasReceivePSSST = true;
            }
            else
            {
                if (number > 1)
                {
                    if (!HasReceivePSSST)
                    {
                        return; //do nothing
                    }
                }
                else
                {
                    return; //do nothing
                }
            }
            // The field count selects the layout: 27 is 3 header fields plus 4 satellites of 6
            // fields each. 30, 33 and 36 are 3 satellites of 9, 10 or 11 fields each. Any other
            // length is ignored.
            switch (lines.Length)
            {
                case 27:
                    // Four slots per sentence, so sentence 2 fills slots 4 to 7; the number must
                    // stay at 17 or below to keep the slots within 68.
                    svOffset = (number - 1) * 4;
                    offset = 6;
                    // i takes the values 3, 9, 15 and 21, and each satellite reads fields i to
                    // i+5.
                    for (int i = index; i < index + offset * 4; i += offset)
                    {
                        Satellite svTemp = GetSatellite(svOffset++);
                        // When the id does not convert, the slot is still used up, because
                        // svOffset was already advanced, but nothing is counted.
                        if (svTemp.ConvertChSVID(lines[i]) == true)
                        {
                            svTemp.ConvertDllStatus(lines[i + 1]);
                            svTemp.ConvertCostasStatus(lines[i + 2]);
                            svTemp.ConvertHealth(lines[i + 3]);
                            svTemp.ConvertDoppler(lines[i + 4]);
                            svTemp.ConvertSignOfDoppler(lines[i + 5]);

                            // svOffset was post-incremented, so svOffset - 1 is the slot just
                            // read.
                            CreateDllStatusTable(svTemp, svOffset - 1);

                            numSatellite++;
                            // This layout carries no back reports, so each health match adds to
                            // both the total and the F counter.
                            if (svTemp.Health.GetValueOrDefault() == 1)
                            {
                                numBep++;
                                numBepF++;
                            }
                            else
                            {
                                if (svTemp.Health.GetValueOrDefault() == 2)
                                {
                                    numCep++;
                                    numCepF++;
                                }
                                else
                                {
                                    numNoCepBep++;
                                }
                            }
                        }
                    }
                    break;
                case 30:
                case 33:
                case 36:
                    // Three slots per sentence, so sentence 2 fills slots 3, 4 and 5; the number
                    // must stay at 22 or below.
                    svOffset = (number - 1) * 3;
                    // (30-3)/3 = 9, (33-3)/3 = 10 and (36-3)/3 = 11 fields per satellite.
                    offset = (lines.Length - 3) / 3;
                    for (int i = index; i < index + offset * 3; i += offset)
                    {
                        Satellite svTemp = GetSatellite(svOffset++);
                        bool status = false;
                        if (offset >= 11) //struct changed from veer27
                        {
                            status = svTemp.ConvertChSVID(lines[i + 10], lines[i]);
                        }
                        else
                        {
                            status = svTemp.ConvertChSVID(lines[i]);
                        }
                        if (status == true)
                        {
                            svTemp.ConvertCarriertoNoise(lines[i + 1]);
                            svTemp.ConvertBITStatus(lines[i + 2]);
                            svTemp.ConvertDllStatus(lines[i + 3]); //included 5'b 10000
                            svTemp.ConvertCostasStatus(lines[i + 4]);
                            svTemp.ConvertHealth(lines[i + 5]);
                            svTemp.ConvertDoppler(lines[i + 6]);
                            svTemp.ConvertSignOfDoppler(lines[i + 7]);
                            svTemp.ConvertFrontOrBack(lines[i + 8]);
                            // Only the 10 and 11 field layouts carry the pseudo-range field at
                            // i+9.
                            if (offset >= 10)
                            {
                                svTemp.ConvertPseudoRange(lines[i + 9]);
                            }

                            CreateDllStatusTable(svTemp, svOffset - 1);

                            numSatellite++;
                            // Each accepted satellite increments exactly one of these five
                            // counters.
                            if (svTemp.FrontOrBack == 'F' && svTemp.Health.GetValueOrDefault() == 1)
                            {
                                numBepF++;
                            }
                            else if (svTemp.FrontOrBack == 'F' && svTemp.Health.GetValueOrDefault() == 2)
                            {
                                numCepF++;
                            }
                            else if (svTemp.FrontOrBack == 'B' && svTemp.Health.GetValueOrDefault() == 1)
                            {
                                numBepB++;
                            }
                            else if (svTemp.FrontOrBack == 'B' && svTemp.Health.GetValueOrDefault() == 2)
                            {
                                numCepB++;
                            }
                            else
                            {
                                numNoCepBep++;
                            }
                        }
                    }
                    // Totals are rebuilt from the running F and B counters after each sentence.
                    // The byte cast wraps above 255.
                    numBep = (byte)(numBepF + numBepB);
                    numCep = (byte)(numCepF + numCepB);
                    break;
            }

        }
        /// <summary>
        /// Updates only the word status of slots already keyed by id: 4 satellites per sentence,
        /// each with 2 fields (id, status), in slot (number-1)*4 plus position. The number must be
        /// at least 1 for the slot to be non-negative. Unlike ConvertPSSST, it does not check
        /// HasReceivePSSST.
        /// </summary>
        public void ConvertPSNWS(string[] lines, int[] cntSentenceArray)
        {
            int index = 1;
            byte totalNumber = 0;
            byte number = 0;
            int offset = 0;
            ToByte(lines[index++], ref totalNumber);
            ToByte(lines[index++], ref number);
            offset = 0;
            for (int i = index; i < index + 8; i += 2)
            {
                int svOffset = offset++ + (number - 1) * 4;
                Satellite svTemp = GetSatellite(svOffset);
                if (svTemp.ConvertChSVID(lines[i]) == true)
                {
                    svTemp.ConvertWordStatus(lines[i + 1]);
                }
            }
        }
        /// <summary>
        /// Packs the non-zero satellites of all systems into slots from 0 and keeps only the first
        /// of any repeated Type and SvID pair. It then clears every slot after the last one used.
        /// Health counters and the DLL table are left as they were.
        /// </summary>
        public void CopyFromViewInfo(ViewSvInfo[] viewSvInfoArray)
        {
            int log_index = 0;

            numSatellite = 0;
            for (int i = 0; i < viewSvInfoArray.Length; i++) //system 5
            {
                ViewSvInfo vInfoTemp = viewSvInfoArray[i];
                for (int j = 0; j < vInfoTemp.GetNumSat(); j++) //12 sv for gps
                {
                    Satellite sv = vInfoTemp.GetSatellie(j);
                    if (sv.SvID != 0)
                    {
                        bool findRepratedSv = false;
                        // Only slots 0 to log_index-1 are filled from this pass, so only those are
                        // compared; later slots may still hold old data.
                        for (int k = 0; k < log_index; k++)
                        {
                            if ((satelliteArray[k].Type == sv.Type) && (satelliteArray[k].SvID == sv.SvID))
                            {
                                findRepratedSv = true;
                                break;
                            }
                        }
                        if (findRepratedSv == false)
                        {
                            // A clone keeps later changes to the view data out of this array; more
                            // than 68 unique satellites would run past the array.
                            satelliteArray[log_index] = sv.Clone();
                            numSatellite++; //至少有一個衛星
                            log_index++;
                        }
                    }
                }
            }

            for (; log_index < 68; log_index++)
            {
                Clear(log_index);
            }
        }
        /// <summary>
        /// Refreshes each occupied slot in place from the view satellite with the same Id, clears
        /// empty slots and recounts them, without moving any slot.
        /// </summary>
        public void CompensatesFromViewInfo(ViewSvInfo[] viewSvInfoArray)
        {
            int num = 0;
            for (int i = 0; i < satelliteArray.Length; i++)
            {
                if (satelliteArray[i].SvID > 0)
                {
                    num++;
                    for (int j = 0; j < viewSvInfoArray.Length; j++)
                    {
                        ViewSvInfo vInfoTemp = viewSvInfoArray[j];
                        for (int k = 0; k < vInfoTemp.GetNumSat(); k++)
                        {
                            if (satelliteArray[i].Id == vInfoTemp.GetSatellie(k).Id)
                            {
                                satelliteArray[i].Update(vInfoTemp.GetSatellie(k));
                                // The break leaves only the loop over k, so a matching satellite
                                // in a later ViewSvInfo updates the slot again.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    Clear(i);
                }
            }
            this.numSatellite = num;
        }

        /// <summary>
        /// Returns a new instance holding clones of the occupied slots, packed from slot 0.
        /// Example: slots 2 and 5 occupied become slots 0 and 1 with numSatellite 2. Counters and
        /// the DLL table are not carried over.
        /// </summary>
        public ChSvInfo MakeValidSatellite()
        {
            ChSvInfo validSatellite = new ChSvInfo();
            for (int i = 0; i < satelliteArray.Length; i++)
            {
                if (satelliteArray[i].SvID > 0)
                {
                    validSatellite.satelliteArray[validSatellite.numSatellite++] = satelliteArray[i].Clone();
                }
            }
            return validSatellite;
        }
        #region CreateDllStatusTable method and private variable
        /// <Remark>
        /// 因應Dual Channel機種，某些顯示卡規格一個SV會在跑LOCK1時，
        /// 因為兩個天線切換而分不同channel顯示、造成Dll status內四種字眼會不停亂跳的問題，
        /// 結果導致counter一直reset至0後被判定時間discontinue，導致無法產生PDA。其中一種case就是5010。
        /// 暫時作法: 就把dll status也Front/Back analyze，之後要額外顯示LOCK2給human看時再直接由此print就行了。
        private void CreateDllStatusTable(Satellite satellite, int chNo)
        {
            // Satellites with no F or B side get no DLL entry.
            if (satellite.FrontOrBack != 'F' && satellite.FrontOrBack != 'B')
            {
                return;
            }

            int index_SvNo = -1;
            // Entries are added only when no Id matches, so there is at most one match and not
            // breaking the loop does not change the result.
            for (int i = 0; i < DllStsInfoList.Count; i++)
            {
                if (DllStsInfoList[i].svNo == satellite.Id)
                {
                    index_SvNo = i;
                }
            }
            if (index_SvNo == -1)
            {
                // A new entry starts with both sides at -1; only the side reported below is filled
                // in.
                DllStsInfoList.Add(new SatelliteDllLockInfo());
            }
            int index = (index_SvNo != -1) ? index_SvNo : (DllStsInfoList.Count - 1);
            DllStsInfoList[index].svNo = satellite.Id;
            // The latest report from a side overwrites both its status and its slot index.
            if (satellite.FrontOrBack == 'F')
            {
                DllStsInfoList[index].DllStatus_Front = satellite.DllStatus;
                DllStsInfoList[index].satelliteArray_ChNo_Front = chNo;
            }
            else
            {
                DllStsInfoList[index].DllStatus_Back = satellite.DllStatus;
                DllStsInfoList[index].satelliteArray_ChNo_Back = chNo;
            }
        }
        #endregion
    }

    /// <summary>
    /// Splits an array of satellites into the strongest group and the next group by level, keeping
    /// each group's average level.
    /// </summary>
    public class CollectSatellite
    {
        /// <summary>
        /// The upper group is sorted positions 0 to 3; the lower limit is an end index, not a
        /// count, so the lower group is positions 4 to 7.
        /// </summary>
        public static readonly int NUM_COLLECT_UPPER_SAT = 4;
        public static readonly int NUM_COLLECT_LOWER_SAT = 8;

        public double UpperLevelAverage
        {
            get;
            private set;
        }
        public double LowerLevelAverage
        {
            get;
            private set;
        }
        public List<Satellite> UpperSatelliteArray
        {
            get;
            private set;
        }
        public List<Satellite> LowerSatelliteArray
        {
            get;
            private set;
        }
        public CollectSatellite()
        {
            UpperSatelliteArray = new List<Satellite>();
            LowerSatelliteArray = new List<Satellite>();
        }
        public void Clear()
        {
            UpperLevelAverage = 0.0;
            LowerLevelAverage = 0.0;
            UpperSatelliteArray.Clear();
            LowerSatelliteArray.Clear();
        }
        /// <summary>
        /// Returns dst minus src, which puts higher Level.bValue first.
        /// </summary>
        private static int sortCNR(Satellite src, Satellite dst) { return (dst.Level.bValue - src.Level.bValue); }
        /// <summary>
        /// Sorts the caller's array in place. A satellite of type NONE still takes up its position
        /// but is not added or averaged, so a group can hold fewer than 4. Example: levels 40, 42,
        /// 38, 41, 30 sort to 42, 41, 40, 38, 30. The upper average is 161/4 = 40.25 and the lower
        /// is 30/1 = 30.
        /// </summary>
        public void CollectSNR(Satellite[] satelliteArray)
        {
            int index = 0;

            Array.Sort(satelliteArray, delegate(Satellite src, Satellite dst) { return sortCNR(src, dst); });

            UpperLevelAverage = 0.0;
            UpperSatelliteArray.Clear();
            for (index = 0; index < NUM_COLLECT_UPPER_SAT; index++)
            {
                if (index >= satelliteArray.Length)
                {
                    break;
                }
                if (satelliteArray[index].Type != SatelliteType.NONE)
                {
                    UpperLevelAverage += satelliteArray[index].Level.bValue;
                    UpperSatelliteArray.Add(satelliteArray[index]);
                }
            }
            // With no satellite collected the average stays 0.0, which avoids dividing by zero.
            if (UpperSatelliteArray.Count > 0)
            {
                UpperLevelAverage = UpperLevelAverage / UpperSatelliteArray.Count;
            }

            LowerLevelAverage = 0.0;
            LowerSatelliteArray.Clear();
            for (index = NUM_COLLECT_UPPER_SAT; index < NUM_COLLECT_LOWER_SAT; index++)
            {
                if (index >= satelliteArray.Length)
                {
                    break;
                }
                if (satelliteArray[index].Type != SatelliteType.NONE)
                {
                    LowerLevelAverage += satelliteArray[index].Level.bValue;
                    LowerSatelliteArray.Add(satelliteArray[index]);
                }
            }
            if (LowerSatelliteArray.Count > 0)
            {
                LowerLevelAverage = LowerLevelAverage / LowerSatelliteArray.Count;
            }
        }
    }
}
