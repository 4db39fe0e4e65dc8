/*
 * Stand-in for the Thrift C# runtime: the error the protocol raises on data it can't read.
 */
using System;

namespace Thrift
{
	public class TException : Exception
	{
		public TException(string message) : base(message)
		{
		}
	}
}
