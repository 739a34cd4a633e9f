/*
 * Contract for objects that set themselves up in a single Initialize call.
 */
namespace Assets.Scripts.Cores.Interfaces
{
	public interface IInitializer
	{
		void Initialize();
	}
}
