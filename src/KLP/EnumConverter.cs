/*
 * Maps between the app's enums, the Thrift protocol enums and raw Int16 wire values. The
 * name-based conversion expects protocol enum members to carry a leading 'k' that the app's
 * members lack, and it spots protocol types by their namespace prefix.
 */
using System;

namespace KLP
{
	public static class EnumConverter
	{
		public static Int16 ConvertToInt16(System.Enum origin)
		{	
			return Convert.ToInt16 (origin); 
		}
			
		/// <summary>
		/// Maps a wire category number to the server-type constant for that category. Enum.ToObject
		/// accepts an Int16 that matches no member, so such values fall through to the default
		/// branch and give -1, as do all categories outside the four client-to-server ones.
		/// </summary>
		public static int ToThriftServer(Int16 category)
		{
			try {
				bridetia.klp.protocol.MessageCategory thriftCategory = (bridetia.klp.protocol.MessageCategory) System.Enum.ToObject(
					typeof(bridetia.klp.protocol.MessageCategory), category);
				if (category.Equals (typeof(bridetia.klp.protocol.MessageCategory))) {
					return -1;
				}

				switch (thriftCategory) {
				case bridetia.klp.protocol.MessageCategory.kClientToLobby:
					return bridetia.klp.protocol.Constants.kLobbyServer;
				case bridetia.klp.protocol.MessageCategory.kClientToRoom:
					return bridetia.klp.protocol.Constants.kRoomServer;
				case bridetia.klp.protocol.MessageCategory.kClientToWebGateway:
					return bridetia.klp.protocol.Constants.kWebGatewayServer;
                case bridetia.klp.protocol.MessageCategory.kClientToFriends:
                    return bridetia.klp.protocol.Constants.kFriendsServer;
				default:
					return -1;
				}
			} catch (Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// Converts by numeric value, so values that T does not define are not rejected.
		/// </summary>
		public static T GetEnum<T> (this Int16 value)
		{
			return (T) System.Enum.ToObject(typeof(T), value);
		}

		/// <summary>
		/// Converts by member name, not by value, so the two enums must have matching names apart
		/// from the prefix. Enum.Parse throws ArgumentException when no member matches.
		/// </summary>
		public static T GetEnum<T>(System.Enum value)
		{
			string valueStr = ConvertedEnumString(value, typeof(T));
			return (T)System.Enum.Parse(typeof(T), valueStr);
		}

		private static string ConvertedEnumString(System.Enum origin, Type type)
		{
			string originEnumStr = origin.ToString();
			// The direction comes from the source and target types. Going from a protocol enum to
			// an app enum strips the first character (kClientToLobby becomes ClientToLobby), the
			// reverse adds 'k', and a conversion within the same side keeps the name.
			bool isThriftToKLP = IsThriftType(origin.GetType()) && !IsThriftType(type);
			bool isKLPToThrift = !IsThriftType(origin.GetType()) && IsThriftType(type);

			if (isThriftToKLP)
			{
				return ToKLPName (originEnumStr);
			}
			else if (isKLPToThrift)
			{
				return ToThriftName (originEnumStr);
			} else {
				return originEnumStr;
			}
		}

		/// <summary>
		/// Tests the start of the full type name, so any type under that namespace tree counts as a
		/// protocol type.
		/// </summary>
		private static bool IsThriftType(Type valueType)
		{
			string namespaceString = valueType.ToString ();
			return namespaceString.StartsWith ("bridetia");
		}

		private static string ToThriftName(string origin)
		{
			return "k" + origin;
		}

		private static string ToKLPName(string origin)
		{
			return origin.Substring (1);
		}
	}
}
