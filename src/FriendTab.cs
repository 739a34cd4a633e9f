/// <summary>
/// Friend list tabs; GetFriendList sends the value as a number, with FriendList as 0.
/// </summary>
public enum FriendTab
{
	FriendList,
	ReceiveList,
	SendList,
}
