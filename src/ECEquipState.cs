public enum ECEquipState
{
	Clear,
}
