/*
 * Stand-in for the game's servers: a room, its category, its contents data and its members.
 */
using System.Collections.Generic;

namespace KLPServer
{
	public class Room
	{
		public long Id;
		public int CategoryId;
		public int Ssn;
		public byte[] Data;
		public readonly List<Session> Members = new List<Session>();

		/// <summary>
		/// A room matches an empty condition, or one that its contents data holds as text.
		/// </summary>
		public bool Matches(string searchCondition)
		{
			return string.IsNullOrEmpty(searchCondition)
				|| (Data != null && System.Text.Encoding.UTF8.GetString(Data).Contains(searchCondition));
		}
	}
}
