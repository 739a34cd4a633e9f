[System.Serializable]
public class stOrderInfo
{
	public UIPopupList uiPopupList;

	public void ResetDefault()
	{
		throw new System.NotImplementedException();
	}
}
