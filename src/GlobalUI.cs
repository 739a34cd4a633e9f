/*
 * Keeps a stack of popups and shows only the newest. PopUpClick pushes, PopUpClose pops, and both
 * redraw through ShowTop, which hides the panel once the stack is empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class GlobalUI : MonoBehaviour
{
	public static GlobalUI instance;

	// The top popup of the stack is shown: its menu on uiPopUpName, its message on uiMessage.
	public GameObject objPopUp;
	public UILabel uiPopUpName;
	public UILabel uiMessage;

	readonly List<KeyValuePair<EPopUpMenu, string>> popUps = new List<KeyValuePair<EPopUpMenu, string>>();

	void Awake()
	{
		instance = this;
	}

	public void PopUpClick(EPopUpMenu menu, string message = null)
	{
		popUps.Add(new KeyValuePair<EPopUpMenu, string>(menu, message));
		ShowTop();
	}

	public void PopUpClose()
	{
		// Closing when no popup is open just redraws the hidden panel.
		if (popUps.Count > 0)
			popUps.RemoveAt(popUps.Count - 1);
		ShowTop();
	}

	void ShowTop()
	{
		bool open = popUps.Count > 0;
		objPopUp.SetActive(open);
		// The title shown is the menu's enum name.
		uiPopUpName.text = open ? popUps[popUps.Count - 1].Key.ToString() : null;
		uiMessage.text = open ? popUps[popUps.Count - 1].Value : null;
	}
}
