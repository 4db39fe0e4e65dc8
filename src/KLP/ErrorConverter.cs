/*
 * Copies a protocol error into the app's Error. A code that fails to convert with
 * ArgumentException becomes ErrorCode.Internal.
 */
using System;

namespace KLP
{
	public class ErrorConverter
	{
		public static Error Convert(bridetia.klp.protocol.error.Error value)
		{
			Error error = default(Error);
			error.ErrorString = value.Error_string;

			try {
				error.Code = EnumConverter.GetEnum<ErrorCode> (value.Error_code);
			} catch (ArgumentException) {
				error.Code = ErrorCode.Internal;
			}

			return error;
		}
	}
}
