using System;
using System.Collections.Generic;

namespace Assets.Scripts.User
{
	public class GameRegistry
	{
		public User User = new User();
		public DateTime nowTime;
		public BattleRoom BattleRoom = new BattleRoom();
		public Dictionary<int, EventMissionInfo> eventMissionList = new Dictionary<int, EventMissionInfo>();

		public LobbyPlayer GetLobbyPlayer(UserSlotType slot)
		{
			throw new NotImplementedException();
		}

		public Dictionary<UserSlotType, LobbyPlayer> GetAllLobbyPlayers()
		{
			throw new NotImplementedException();
		}
	}
}
