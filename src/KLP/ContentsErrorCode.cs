/*
 * A thin wrapper for an int contents error code, with implicit conversions to and from Int32 so
 * either form can be used.
 */
using System;

namespace KLP
{
	public struct ContentsErrorCode
	{
		private int RealValue;

		public ContentsErrorCode(int value)
		{
			RealValue = value;
		}

		public static implicit operator Int32(ContentsErrorCode value)
		{
			return value.RealValue;
		}

		public static implicit operator ContentsErrorCode(Int32 value)
		{
			return new ContentsErrorCode(value);
		}
	}
}
