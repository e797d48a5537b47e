/*
 * Identifies a GNSS satellite by a pair of system ID and SVID, built from the numbers found in
 * NMEA sentences. The GetFrom… factories pick the system either from the sentence's GNSS talker
 * or, in the older formats, from which PRN range the number falls into. Each range pairs SVIDs
 * with PRNs through a SvidPrnRange. The Is… properties and GetSatelliteType classify a number from
 * its two fields, and PRN turns it back into the common PRN. Equality, hashing and cloning use
 * only SystemID and SvID, so instances behave as values.
 */
using System;
using System.Collections.Generic;

namespace NMEA_Parser
{
	/// <summary>
	/// GNSSの衛星番号を定義したクラス
	/// </summary>
	public class SatelliteNumber
	{
		/// <summary>衛星システムID(GPS)</summary>
		const int SYSTEM_ID_GPS = 1;
		/// <summary>衛星システムID(GLONASS)</summary>
		const int SYSTEM_ID_GLONASS = 2;
		/// <summary>衛星システムID(GALILEO)</summary>
		const int SYSTEM_ID_GALILEO = 3;
		/// <summary>衛星システムID(北斗)</summary>
		const int SYSTEM_ID_BEIDOU = 4;
		/// <summary>衛星システムID(QZSS)</summary>
		const int SYSTEM_ID_QZSS = 5;

		/// <summary>SVID GPS(1～32)</summary>
		static readonly SvidPrnRange GpsRange = new SvidPrnRange(1, 32, 0);
		/// <summary>SVID SBAS(33~64)</summary>
		static readonly SvidPrnRange SbasRange = new SvidPrnRange(33, 64, 0);
		/// <summary>SVID Glonass(65～88)</summary>
		static readonly SvidPrnRange GlonassRange = new SvidPrnRange(65, 88, 0);
		/// <summary>SVID Galileo(1～36)</summary>
		static readonly SvidPrnRange GalileoRange = new SvidPrnRange(1, 36, 0);
		/// <summary>SVID BeiDou(1～30)</summary>
		static readonly SvidPrnRange BeiDouRange = new SvidPrnRange(1, 30, 0);
		/// <summary>SVID QZSS L1 C/A(1～10, prn=193～202)</summary>
		static readonly SvidPrnRange QzssL1caRange = new SvidPrnRange(1, 10, 192);
		/// <summary>SVID QZSS L1S(55～63)</summary>
		static readonly SvidPrnRange QzssL1sRange = new SvidPrnRange(55, 63, 128);

		/// <summary>
		/// 衛星システムID
		/// </summary>
		public int SystemID { get; private set; }
		/// <summary>
		/// 衛星ID GNSSによって意味が異なる
		/// </summary>
		public int SvID { get; private set; }

		/// <summary>
		/// PRN(Pseudo Random Noise Code) 一般的なPRN
		/// </summary>
		public int PRN {
			// Only QZSS numbers are converted through a range; every other system reports its SvID
			// unchanged, so a GLONASS SvID of 70 gives PRN 70.
			get {
				if (IsQzss) {
					if (QzssL1caRange.ContainsSvID(SvID)) return QzssL1caRange.SvIDToPrn(SvID);
					if (QzssL1sRange.ContainsSvID(SvID)) return QzssL1sRange.SvIDToPrn(SvID);
				}
				// Also reached by a QZSS SvID that lies in neither QZSS range, which then returns
				// the SvID itself.
				return SvID;
			}
		}

		/// <summary>
		/// GPSもしくはSBASであるか
		/// </summary>
		public bool IsGpsOrSbas {
			// SBAS numbers share the GPS system ID, so this is true for both, and only the SvID
			// range separates them in IsGps and IsSbas.
			get { return (SystemID == SYSTEM_ID_GPS); }
		}
		/// <summary>
		/// GPSであるか
		/// </summary>
		public bool IsGps {
			get { return (IsGpsOrSbas && GpsRange.ContainsSvID(SvID)); }
		}
		/// <summary>
		/// SBASであるか
		/// </summary>
		public bool IsSbas {
			get { return (IsGpsOrSbas && SbasRange.ContainsSvID(SvID)); }
		}
		/// <summary>
		/// GLONASSであるか
		/// </summary>
		public bool IsGlonass {
			get { return (SystemID == SYSTEM_ID_GLONASS); }
		}
		/// <summary>
		/// GALILEOであるか
		/// </summary>
		public bool IsGalileo {
			get { return (SystemID == SYSTEM_ID_GALILEO); }
		}
		/// <summary>
		/// 北斗であるか
		/// </summary>
		public bool IsBeiDou {
			get { return (SystemID == SYSTEM_ID_BEIDOU); }
		}
		/// <summary>
		/// QZSSであるか
		/// </summary>
		public bool IsQzss {
			get { return (SystemID == SYSTEM_ID_QZSS); }
		}
		/// <summary>
		/// QZSSのL1 C/Aであるか
		/// </summary>
		public bool IsQzssL1ca {
			get { return (IsQzss && QzssL1caRange.ContainsSvID(SvID)); }
		}
		/// <summary>
		/// QZSSのL1Sであるか
		/// </summary>
		public bool IsQzssL1s {
			get { return (IsQzss && QzssL1sRange.ContainsSvID(SvID)); }
		}

		/// <summary>
		/// 引数が null または 衛星システムIDとSVIDが0の時にtrueを返す(null対策)
		/// </summary>
		/// <param name="sn"></param>
		/// <returns></returns>
		public static bool IsNull(SatelliteNumber sn)
		{
			// The cast to object makes this a reference check, so the overloaded == operator is
			// not called here.
			if ((object)sn == null) {
				return true;
			}
			// A zero in any of the three values counts as empty, so the instance from GetNull is
			// reported as null.
			if ((sn.SystemID == 0) || (sn.SvID == 0) || (sn.PRN == 0)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// 衛星システムIDとSVIDが0のSatelliteNumberを取得する
		/// </summary>
		/// <returns></returns>
		public static SatelliteNumber GetNull()
		{
			return new SatelliteNumber(0, 0);
		}

		/// <summary>
		/// GNSSSVinfoのSVIDからSatelliteNumberを取得する
		/// </summary>
		/// <param name="gnss">グローバル衛星測位システム</param>
		/// <param name="svid">衛星ID</param>
		/// <returns></returns>
		public static SatelliteNumber GetFromGsv(Parser.GNSS gnss, int svid)
		{
			// When the talker names a specific system, svid is kept as given, with no range
			// lookup.
			if (gnss == Parser.GNSS.GLONASS)  return new SatelliteNumber(SYSTEM_ID_GLONASS, svid);
			if (gnss == Parser.GNSS.GALILEO) return new SatelliteNumber(SYSTEM_ID_GALILEO, svid);
			if (gnss == Parser.GNSS.BDS) return new SatelliteNumber(SYSTEM_ID_BEIDOU, svid);
			if (gnss == Parser.GNSS.QZS) return new SatelliteNumber(SYSTEM_ID_QZSS, svid);
			{
				// This block runs for every talker not handled above. An svid that falls in a QZSS
				// PRN range is therefore turned into a QZSS number, and all other values default
				// to GPS.
				if (QzssL1caRange.ContainsPrn(svid)) return new SatelliteNumber(SYSTEM_ID_QZSS, QzssL1caRange.PrnToSvID(svid));
				if (QzssL1sRange.ContainsPrn(svid)) return new SatelliteNumber(SYSTEM_ID_QZSS, QzssL1sRange.PrnToSvID(svid));
			}
			return new SatelliteNumber(SYSTEM_ID_GPS, svid);
		}

		/// <summary>
		/// 後方互換用のGPAAからSatelliteNumberを取得する(昔の方式はnew u-bloxでは使用できない為、PRNのみでチェック)
		/// </summary>
		/// <param name="gnss">グローバル衛星測位システム</param>
		/// <param name="prn">疑似ランダムコード</param>
		/// <returns></returns>
		public static SatelliteNumber GetFromOldGsa(Parser.GNSS gnss, int prn)
		{
			// BeiDou and Galileo can only be told apart by the talker, so they are handled before
			// the PRN-range checks.
			if (gnss == Parser.GNSS.BDS) return new SatelliteNumber(SYSTEM_ID_BEIDOU, BeiDouRange.PrnToSvID(prn));
			if (gnss == Parser.GNSS.GALILEO) return new SatelliteNumber(SYSTEM_ID_GALILEO, GalileoRange.PrnToSvID(prn));

			// The checks run in a fixed order: GLONASS, then QZSS L1 C/A, then L1S. Any PRN that
			// matches none of them is converted through the GPS range.
			if (GlonassRange.ContainsPrn(prn)) return new SatelliteNumber(SYSTEM_ID_GLONASS, GlonassRange.PrnToSvID(prn));
			if (QzssL1caRange.ContainsPrn(prn)) return new SatelliteNumber(SYSTEM_ID_QZSS, QzssL1caRange.PrnToSvID(prn));
			if (QzssL1sRange.ContainsPrn(prn)) return new SatelliteNumber(SYSTEM_ID_QZSS, QzssL1sRange.PrnToSvID(prn));
			return new SatelliteNumber(SYSTEM_ID_GPS, GpsRange.PrnToSvID(prn));
		}

		/// <summary>
		/// 後方互換用のPSからSatelliteNumberを取得する(GPSもしくはGLONASSのみ)
		/// </summary>
		/// <param name="prn"></param>
		/// <returns></returns>
		public static SatelliteNumber GetFromOldPsSentens(int prn)
		{
			// This works like GetFromOldGsa but takes no talker, so BeiDou and Galileo numbers
			// cannot come out of it.
			if (GlonassRange.ContainsPrn(prn)) return new SatelliteNumber(SYSTEM_ID_GLONASS, GlonassRange.PrnToSvID(prn));
			if (QzssL1caRange.ContainsPrn(prn)) return new SatelliteNumber(SYSTEM_ID_QZSS, QzssL1caRange.PrnToSvID(prn));
			if (QzssL1sRange.ContainsPrn(prn)) return new SatelliteNumber(SYSTEM_ID_QZSS, QzssL1sRange.PrnToSvID(prn));
			return new SatelliteNumber(SYSTEM_ID_GPS, GpsRange.PrnToSvID(prn));
		}

		/// <summary>
		/// 全ての衛星番号を取得する
		/// </summary>
		/// <returns>衛星番号リスト</returns>
		public static SatelliteNumber[] GetAllNumbers()
		{
			List<SatelliteNumber> snList = new List<SatelliteNumber>();
			addNumbers(snList, SYSTEM_ID_GPS, GpsRange);
			// SBAS entries are stored under the GPS system ID, which matches how IsSbas recognises
			// them.
			addNumbers(snList, SYSTEM_ID_GPS, SbasRange);
			addNumbers(snList, SYSTEM_ID_GLONASS, GlonassRange);
			addNumbers(snList, SYSTEM_ID_GALILEO, GalileoRange);
			addNumbers(snList, SYSTEM_ID_BEIDOU, BeiDouRange);
			addNumbers(snList, SYSTEM_ID_QZSS, QzssL1caRange);
			addNumbers(snList, SYSTEM_ID_QZSS, QzssL1sRange);
			return snList.ToArray();
		}

		/// <summary>
		/// 衛星システムと衛星IDを指定して、Satelliteの衛星型を返す
		/// </summary>
		/// <returns></returns>
		public Satellite.TYPE GetSatelliteType()
		{
			// The checks run in order. IsGps comes before IsSbas, and both require the SvID to lie
			// in a range.
			if (IsGps) return Satellite.TYPE.GPS;
			else if (IsSbas) return Satellite.TYPE.WAAS;
			else if (IsGlonass) return Satellite.TYPE.GLONASS;
			else if (IsGalileo) return Satellite.TYPE.GALILEO;
			else if (IsBeiDou) return Satellite.TYPE.BDS;
			else if (IsQzssL1ca) return Satellite.TYPE.QZS_CA;
			else if (IsQzssL1s) return Satellite.TYPE.QZS_SAIF;

			// Reached for a GPS-system SvID outside both the GPS and SBAS ranges, for a QZSS SvID
			// outside both QZSS ranges, or for an unknown system ID such as 0.
			return Satellite.TYPE.NONE;         // That should not happen.
		}

		/// <summary>
		/// 値を複製する。
		/// </summary>
		/// <returns></returns>
		public SatelliteNumber Clone()
		{
			// The copy holds the same two fields, so it compares equal to the original under ==
			// and Equals.
			return new SatelliteNumber(this.SystemID, this.SvID);
		}

		public static bool operator ==(SatelliteNumber sn1, SatelliteNumber sn2)
		{
			// Two null references are equal. A null paired with a non-null value falls through and
			// gives false.
			if (((object)sn1 == null) && ((object)sn2 == null)) {
				return true;
			}
			if (((object)sn1 != null) && ((object)sn2 != null)) {
				if ((sn1.SystemID == sn2.SystemID) && (sn1.SvID == sn2.SvID)) {
					return true;
				}
			}
			return false;
		}

		public static bool operator !=(SatelliteNumber sn1, SatelliteNumber sn2)
		{
			// Defined through == so that both operators always agree, including on nulls.
			return !(sn1 == sn2);
		}

		public override bool Equals(Object o)
		{
			// null check
			if (o is SatelliteNumber) {
				SatelliteNumber test = (SatelliteNumber)o;
				return (this == test);
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Combines the same two fields that == compares. For example, GLONASS SvID 70 hashes
			// to 2*1000+70 = 2070. Hashes stay distinct while SvID is between 0 and 999.
			return SystemID * 1000 + SvID;
		}

		#region "内部メソッド"
		/// <summary>
		/// 番号リストを追加する
		/// </summary>
		/// <param name="snList"></param>
		/// <param name="systemId"></param>
		/// <param name="range"></param>
		private static void addNumbers(List<SatelliteNumber> snList, int systemId, SvidPrnRange range)
		{
			// The bounds are inclusive, so both the first and the last SVID of the range are
			// added.
			for (int svid = range.MinSvID; svid <= range.MaxSvID; svid++) {
				SatelliteNumber sn = new SatelliteNumber(systemId, svid);
				snList.Add(sn);
			}
		}
		#endregion

		#region "constructer"
		public SatelliteNumber(int systemId, int svid)
		{
			SystemID = systemId;
			SvID = svid;
		}
		#endregion
	}

}
