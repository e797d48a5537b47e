/*
 * Collects satellites-in-view data from GSV sentences into a fixed table of 68 reused Satellite
 * slots. Each sentence stores the satellite total it reports and fills up to four slots, starting
 * at (sentence number - 1) × 4.
 */
using System.Collections.Generic;

namespace NMEA_Parser
{
	public class ViewSvInfo : StringConverter
	{
		private const int maxSatellite = 68;
		private const int numSatelliteInfo = 4;

		private Satellite[] satelliteArray = new Satellite[maxSatellite];	//! 衛星情報配列

		public ViewSvInfo()
		{
			// Slots are allocated once, so Clear and Clone never meet a null entry.
			for (int i = 0; i < maxSatellite; i++)
			{
				satelliteArray[i] = new Satellite();
			}
			this.Clear();
		}

		public byte? NumSatelitte
		{
			get;
			private set;
		}

		//! クリア
		public void Clear()
		{
			this.NumSatelitte = null;

			for (int i = 0; i < maxSatellite; i++)
			{
				this.satelliteArray[i].Clear();
			}
		}

		//! クローン
		public ViewSvInfo Clone()
		{
			ViewSvInfo clone = new ViewSvInfo();

			clone.NumSatelitte = this.NumSatelitte;

			for (int i = 0; i < maxSatellite; i++)
			{
				clone.satelliteArray[i] = satelliteArray[i].Clone();
			}

			return clone;
		}

		//! 測位に使用中の衛星数を取得
		public byte GetNumSat()
		{
			// Yields 0 while no count has been set.
			return this.NumSatelitte.GetValueOrDefault();
		}

		//! 衛星情報を取得
		public Satellite GetSatellie(int index)
		{
			return this.satelliteArray[index];
		}

		//! GSV文
		public void ConvertGSV(string[] lines, Parser.GNSS gnss)
		{
			int arrayIndex = 1;
			byte numGsvSentence = 0;
			byte numCurrentGsv = 0;
			byte numSv = 0;

			ToByte(lines[arrayIndex++], ref numGsvSentence);
			ToByte(lines[arrayIndex++], ref numCurrentGsv);
			ToByte(lines[arrayIndex++], ref numSv);

			this.NumSatelitte = numSv;

			int ci = (numCurrentGsv - 1) * numSatelliteInfo;

			bool isExtended = false;
			// Index just past the last whole four-field group; one leftover field there is the
			// signal ID. With 21 entries, (17 / 4) × 4 + 4 = 20, so lines[20] holds it.
			int CheckSumArryIndex = ((lines.Length - arrayIndex) / numSatelliteInfo) * numSatelliteInfo + arrayIndex;

			if ((lines.Length) > CheckSumArryIndex)
			{
				isExtended = true;
			}

			for (int i = arrayIndex; i < arrayIndex + 16; i += numSatelliteInfo)
			{
				// Sentence 0 gives slot -4 and sentence 18 gives slot 68; both stop the loop.
				if (i >= CheckSumArryIndex || ci < 0 || ci >= maxSatellite)
				{
					break;
				}

				Satellite currentSatellite = this.satelliteArray[ci++];

				bool flag;

				if (isExtended)	// GPGSVの場合はsignalIdは後ろについてくる
				{
					flag = currentSatellite.ConvertViewSvID(gnss, lines[i], lines[CheckSumArryIndex]);
				}
				else
				{
					flag = currentSatellite.ConvertViewSvID(gnss, lines[i], "0");
				}

				// Elevation, azimuth and level are read only when ConvertViewSvID returns true.
				if (flag)
				{
					currentSatellite.ConvertElevation(lines[i + 1]);
					currentSatellite.ConvertAzimuth(lines[i + 2]);
					currentSatellite.ConvertLevel(lines[i + 3]);
				}
			}
		}
	}
}
