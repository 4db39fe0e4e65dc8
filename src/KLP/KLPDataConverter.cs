/*
 * Converts Thrift protocol structures (user location, category and room lists, object ids) into
 * the app's types, and object ids back again. Plain fields are copied directly, while enum fields
 * go through EnumConverter.GetEnum.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

namespace KLP
{
	public class KLPDataConverter
	{
		public static UserLocation Convert(bridetia.klp.protocol.UserLocation value)
		{
			return new UserLocation()
			{
				CategoryID = value.Category_id,
				Type = EnumConverter.GetEnum<UserLocationType>(value.Type),
				RoomID = value.Room_id
			};
		}

		/// <summary>
		/// ConvertAll keeps the order and count of the list; calling it on a null list throws.
		/// </summary>
		public static List<CategoryInfo> Convert(List<bridetia.klp.protocol.lobby_to_client.CategoryInfo> value)
		{
			return value.ConvertAll<CategoryInfo> (Convert);
		}

		private static CategoryInfo Convert(bridetia.klp.protocol.lobby_to_client.CategoryInfo value)
		{
			return new CategoryInfo()
			{
				CategoryID = value.Category_id,
				Title = value.Title,
				MaxUserCount = value.Max_user_count,
				CurrentUserCount = value.Current_user_count
			};
		}

		public static List<RoomInfo> Convert(List<bridetia.klp.protocol.RoomInfo> value)
		{
			return value.ConvertAll<RoomInfo> (Convert);
		}

		private static RoomInfo Convert(bridetia.klp.protocol.RoomInfo value)
		{
			return new RoomInfo()
			{
				CategoryID = value.Category_id,
				SSN = value.Ssn,
				RoomID = value.Room_id,
				RoomContentsData = value.Room_contents_data
			};
		}

		public static ObjectId Convert(bridetia.klp.protocol.contents_to_contents.ObjectId value)
		{
			return new ObjectId()
			{
				type = EnumConverter.GetEnum<ObjectType>(value.Type),
				serial = value.Serial
			};
		}

		/// <summary>
		/// The reverse object-id conversion. The type maps by member name, so an app member X
		/// becomes the protocol member kX, and a missing counterpart makes Enum.Parse throw.
		/// </summary>
		public static bridetia.klp.protocol.contents_to_contents.ObjectId Convert(ObjectId value)
		{
			bridetia.klp.protocol.contents_to_contents.ObjectId objectId = new bridetia.klp.protocol.contents_to_contents.ObjectId ();
			objectId.Type = EnumConverter.GetEnum<bridetia.klp.protocol.contents_to_contents.ObjectType>(value.type);
			objectId.Serial = value.serial;
			return objectId;
		}
	}
}
