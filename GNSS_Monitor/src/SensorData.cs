/*
 * Ring buffer of 2560 packets with a timestamp each, written by Update and read in write order by
 * GetData. Sensor timestamps are made continuous: whenever one goes backwards, a whole number of
 * thousands is added to that value and to every later one.
 */
using System;
using GalneTix;

namespace GNSS_Monitor
{
    public class SensorData
    {
        public static readonly int MAX_SAMPLES = 2560;        // リングバッファの総数

        private Packet[] packetArray = new Packet[MAX_SAMPLES];
        private uint[] timeArray     = new uint[MAX_SAMPLES];
        private int numRead;
        private int numWrite;
        private int numCount;
        private uint oldTime;       // 時刻補正
        private uint elapsedTime;   // 時刻補正

        public void Update(Packet packet)
        {
            if ( packet is AMmeter)
            {
                AMmeter amPacket = packet as AMmeter;
                timeArray[numWrite] = amPacket.TimeStump;
            }
            else if (packet is Sensor)
            {
                Sensor snsPacket = packet as Sensor;
                // 時刻軸補正(1sec毎に新たなセンサーデータを作成)
                if (snsPacket.TimeStump < oldTime)
                {
                    // When the stamp drops, the offset grows by the previous stamp rounded up to
                    // whole thousands: previous 1500 then 200 adds 2000, so 200 is stored as 2200.
                    // AMmeter stamps are stored as sent, and other packets leave the slot's old
                    // time in place.
                    elapsedTime += (uint)Math.Ceiling((float)oldTime / 1000) * 1000;
                }
                timeArray[numWrite] = elapsedTime + snsPacket.TimeStump;
                oldTime = snsPacket.TimeStump;
            }
            // UBXデータを格納
            packetArray[numWrite] = packet;
            if ( ++numWrite >= MAX_SAMPLES ) {
                numWrite = 0;
            }
        }

        /// <summary>
        /// Restarts reading from slot 0 while fewer than 2560 packets have been read in total;
        /// after that, from the slot following numWrite.
        /// </summary>
        public void ResetReadCount()
        {
            if (numCount < MAX_SAMPLES) {
                numRead = 0;
                return;
            }
            numRead = numWrite + 1;
            if ( numRead >= MAX_SAMPLES) {
                numRead = 0;
            }
        }
        public bool IsUpdated()
        {
            return (numRead != numWrite) ;
        }
        // 未読データ検索
        public Packet GetData(ref UInt32 time)
        {
            // Returns null and leaves time unchanged when nothing is unread; numCount counts every
            // packet read and is never reset.
            Packet info = null;
            if ( numRead != numWrite ) {
                info      = packetArray[numRead];
                time      = timeArray[numRead];
                if ( ++numRead >= MAX_SAMPLES ) {
                    numRead  = 0;
                }
                numCount++;
            }
            return info;
        }

        public int GetCount()
        {
            return numCount;
        }
    }
}
