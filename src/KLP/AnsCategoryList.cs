/*
 * Lobby answer listing categories, each converted from Thrift data by KLPDataConverter.
 */
using System.Collections.Generic;

namespace KLP
{
	public class AnsCategoryList : AnsLobby
	{
		public AnsCategoryList() : base(AnsMessageType.AnsCategoryList) { }

		public List<CategoryInfo> Categories { get; set; }
	}
}
