/*
 * Abstract base for messages that CommandRegister routes by their exact runtime type.
 */
namespace Assets.Scripts.Cores.Commands
{
	public abstract class Command
	{
	}
}
