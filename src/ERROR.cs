/// <summary>
/// The only code is 30000, so default(ERROR), which is 0, names no member.
/// </summary>
public enum ERROR
{
    ERR_DISCONNECT_NOTICE = 30000,
}
