using UnityEngine;

public class GlobalUI : MonoBehaviour
{
	public static GlobalUI instance;

	public void PopUpClick(EPopUpMenu menu, string message = null)
	{
		throw new System.NotImplementedException();
	}

	public void PopUpClose()
	{
		throw new System.NotImplementedException();
	}
}
