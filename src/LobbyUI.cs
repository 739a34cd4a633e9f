using UnityEngine;

public class LobbyUI : MonoBehaviour
{
	public static LobbyUI instance;
	public bool isInitLobby;

	public bool InvenUpgradeCheck()
	{
		throw new System.NotImplementedException();
	}

	public void ChangeQueuePage(ELobbyPage page)
	{
		throw new System.NotImplementedException();
	}

	public void MatchingUserInfo()
	{
		throw new System.NotImplementedException();
	}

	public void UpdatePage()
	{
		throw new System.NotImplementedException();
	}
}
