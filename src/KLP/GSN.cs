/*
 * A thin long wrapper with implicit conversions both ways, so it can be used as a plain long.
 */
namespace KLP
{
	public struct GSN
	{
		private long RealValue;

		public GSN(long value)
		{
			RealValue = value;
		}

		public static implicit operator long(GSN value)
		{
			return value.RealValue;
		}

		public static implicit operator GSN(long value)
		{
			return new GSN(value);
		}
	}
}
