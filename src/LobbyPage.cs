using UnityEngine;

public class LobbyPage : MonoBehaviour
{
	protected bool pageOpen;

	public virtual void EnterPage()
	{
		gameObject.SetActive(true);
		pageOpen = true;
	}

	// A page with nothing of its own to rebuild is redrawn by entering it again.
	public virtual void UpdatePage()
	{
		EnterPage();
	}
}
