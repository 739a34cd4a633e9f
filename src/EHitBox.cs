/// <summary>
/// Empty enum: its values can only arise from casts or default initialization.
/// </summary>
public enum EHitBox
{
}
