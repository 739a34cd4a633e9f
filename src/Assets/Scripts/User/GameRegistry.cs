using System;
using System.Collections.Generic;

namespace Assets.Scripts.User
{
	public class GameRegistry
	{
		public User User = new User();
		public BattleRoom BattleRoom = new BattleRoom();
		public Dictionary<int, EventMissionInfo> eventMissionList = new Dictionary<int, EventMissionInfo>();
		// Attendance-continue info by event number.
		public Dictionary<int, AttendanceInfo> attendanceContinueInfo = new Dictionary<int, AttendanceInfo>();
		// Dispatch slot by the isn of the weapon sent.
		public Dictionary<long, int> dispatchSlots = new Dictionary<long, int>();
		// The shop's list, as the login got it.
		public List<dfShopInfo> shopList = new List<dfShopInfo>();
		private Dictionary<UserSlotType, LobbyPlayer> _lobbyPlayers = new Dictionary<UserSlotType, LobbyPlayer>();

		public DateTime nowTime
		{
			get { return User.nowTime; }
		}

		public LobbyPlayer GetLobbyPlayer(UserSlotType slot)
		{
			LobbyPlayer player;
			_lobbyPlayers.TryGetValue(slot, out player);
			return player;
		}

		public Dictionary<UserSlotType, LobbyPlayer> GetAllLobbyPlayers()
		{
			return _lobbyPlayers;
		}
	}
}
