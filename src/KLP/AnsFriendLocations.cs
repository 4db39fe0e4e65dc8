/*
 * Friends answer mapping each GSN to a UserLocation, built entry by entry by the converter.
 */
using System.Collections.Generic;

namespace KLP
{
	public class AnsFriendLocations : AnsFriends
	{
		public AnsFriendLocations() : base(AnsMessageType.AnsFriendLocations) { }

		public Dictionary<GSN, UserLocation> Locations { get; set; }
	}
}
