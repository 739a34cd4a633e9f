namespace Assets.Scripts.Cores.Resources
{
	public class ResourceManager : Presenter
	{
		// The version server's address, ending in "/"; the host sets it to this machine.
		public static string VersionServerURL = "http://127.0.0.1:8080/";

		public string GetVersionServerURL()
		{
			return VersionServerURL;
		}
	}
}
