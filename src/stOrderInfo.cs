[System.Serializable]
public class stOrderInfo
{
	public UIPopupList uiPopupList;

	// Clears the selection, so the next one counts as a change and fires the popup's onChange.
	public void ResetDefault()
	{
		if (uiPopupList != null)
			uiPopupList.value = null;
	}
}
