/*
 * Lobby slot ids; WebProtocols casts row positions to this type, so Master is row 0.
 */
namespace Assets.Scripts.User
{
	public enum UserSlotType
	{
		Master,
	}
}
