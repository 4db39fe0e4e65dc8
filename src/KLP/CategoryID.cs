/*
 * A thin wrapper for an int category id, with implicit conversions to and from Int32 so either
 * form can be used.
 */
using System;

namespace KLP
{
	public struct CategoryID
	{
		private int RealValue;

		public CategoryID(int value)
		{
			RealValue = value;
		}

		public static implicit operator Int32(CategoryID value)
		{
			return value.RealValue;
		}

		public static implicit operator CategoryID(Int32 value)
		{
			return new CategoryID(value);
		}
	}
}
