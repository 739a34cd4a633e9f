public static class UIUtil
{
	public static int GetDispatchSlotForWeapon(long isn)
	{
		throw new System.NotImplementedException();
	}
}
