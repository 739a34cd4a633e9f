namespace Assets.Scripts.Cores.Resources
{
	public class ResourceManager : Presenter
	{
		public string GetVersionServerURL()
		{
			throw new System.NotImplementedException();
		}
	}
}
