/*
 * Maps satellite IDs in an inclusive range to PRN numbers by adding a fixed offset, and maps back
 * by subtracting it.
 */
namespace NMEA_Parser
{
	public class SvidPrnRange
	{
		private int offset;

		public SvidPrnRange( int minSvid, int maxSvid, int offset )
		{
			this.MinSvID = minSvid;
			this.MaxSvID = maxSvid;
			this.offset = offset;
		}

		public int MinSvID
		{
			get;
			private set;
		}
		public int MaxSvID
		{
			get;
			private set;
		}

		public bool ContainsSvID( int svid )
		{
			if( MinSvID <= svid && svid <= MaxSvID )
			{
				return true;
			}
			return false;
		}

		public bool ContainsPrn( int prn )
		{
			// The PRN range is the ID range shifted by offset: IDs 1 to 32 with offset 64 accept
			// PRNs 65 to 96.
			int svid = this.MinSvID + this.offset;
			int maxSvid = this.MaxSvID + this.offset;
			if( svid <= prn && prn <= maxSvid )
			{
				return true;
			}
			return false;
		}

		public int PrnToSvID( int prn )
		{
			return prn - this.offset;
		}

		public int SvIDToPrn( int svid )
		{
			return svid + this.offset;
		}
	}
}
