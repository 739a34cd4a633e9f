/// <summary>
/// Login result; new_f is true only when the login row's new_f is "1".
/// </summary>
public class LogInInfo
{
	public bool new_f;
}
