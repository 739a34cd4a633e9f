using UnityEngine;

public class LobbyPage : MonoBehaviour
{
	protected bool pageOpen;

	public virtual void EnterPage()
	{
		throw new System.NotImplementedException();
	}

	public virtual void UpdatePage()
	{
		throw new System.NotImplementedException();
	}
}
