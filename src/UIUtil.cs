using Assets.Scripts.Cores;
using Assets.Scripts.User;

public static class UIUtil
{
	// The dispatch slot the weapon was sent with, 0 when it is not dispatched.
	public static int GetDispatchSlotForWeapon(long isn)
	{
		int slot;
		Core.Singleton.Get<GameRegistry>().dispatchSlots.TryGetValue(isn, out slot);
		return slot;
	}
}
