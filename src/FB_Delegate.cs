/// <summary>
/// A callback that takes an FBResult and returns nothing.
/// </summary>
public delegate void FB_Delegate(FBResult result);
