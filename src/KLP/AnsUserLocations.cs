/*
 * Friends answer mapping each GSN to a UserLocation, filled by the converter from the Thrift
 * Locations map.
 */
using System.Collections.Generic;

namespace KLP
{
	public class AnsUserLocations : AnsFriends
	{
		public AnsUserLocations() : base(AnsMessageType.AnsUserLocations) { }

		public Dictionary<GSN, UserLocation> Locations { get; set; }
	}
}
