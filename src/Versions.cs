using Assets.Scripts.Cores;

/// <summary>
/// Presenter that holds a server version string with a fixed starting value.
/// </summary>
public class Versions : Presenter
{
	public string ServerVersion = "1.0.0";
}
