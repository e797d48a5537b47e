/*
 * Holds one set of step and motion values parsed from a PSSCR sentence, plus an activity status
 * that maps to display text. Clear resets the values to zero with activity OTHER.
 */
namespace NMEA_Parser
{
	public class SensorFusion : StringConverter
	{
		public int Steps
		{
			get;
			set;
		}
		public int Distance
		{
			get;
			set;
		}
		public float Tempo
		{
			get;
			set;
		}
		public float Stride
		{
			get;
			set;
		}
		public float Velocity
		{
			get;
			set;
		}
		public Status Activity
		{
			get;
			set;
		}
		public string ActivityString()
		{
			int index = (int)this.Activity;
			// Any value outside the text table falls back to OTHER; for example (Status)7, or MAX,
			// which equals the table length 4, both yield "N/A".
			if (index < 0 || index >= activityString.Length)
			{
				index = (int)Status.OTHER;
			}
			return activityString[index];
		}
		private static readonly string[] activityString = { "Stop", "Walk", "Jogging", "N/A" };
		public enum Status {
			STOP = 0,
			WALK = 1,
			JOGGING = 2,
			OTHER = 3,
			MAX = 4,
		}
		public void Clear()
		{
			Steps = 0;
			Distance = 0;
			Tempo = 0f;
			Stride = 0f;
			Velocity = 0f;
			Activity = Status.OTHER;
		}
		public SensorFusion Clone()
		{
			return new SensorFusion
			{
				Steps = this.Steps,
				Distance = this.Distance,
				Tempo = this.Tempo,
				Stride = this.Stride,
				Velocity = this.Velocity,
				Activity = this.Activity,
			};
		}

		/// <summary>
		/// Reads lines[1] as the activity byte and lines[2] to lines[6] as steps, distance, tempo,
		/// stride and velocity, so lines needs at least seven entries.
		/// </summary>
		public void ConvertPSSCR(string[] lines, int[] cntSentenceArray)
		{
			int arrayIndex = 1;

			byte activity = 0;
			float[] floatArray = new float[6];
			int floatArrayIndex = 0;

			ToByte(lines[arrayIndex++], ref activity);
			ToFloat(lines[arrayIndex++], ref floatArray[floatArrayIndex++]);
			ToFloat(lines[arrayIndex++], ref floatArray[floatArrayIndex++]);
			ToFloat(lines[arrayIndex++], ref floatArray[floatArrayIndex++]);
			ToFloat(lines[arrayIndex++], ref floatArray[floatArrayIndex++]);
			ToFloat(lines[arrayIndex++], ref floatArray[floatArrayIndex++]);

			this.Activity = (Status)activity;
			// Steps and distance are truncated toward zero, so 12.9 becomes 12.
			this.Steps = (int)floatArray[0];
			this.Distance = (int)floatArray[1];
			this.Tempo = floatArray[2];
			this.Stride = floatArray[3];
			this.Velocity = floatArray[4];
		}
	}
}
