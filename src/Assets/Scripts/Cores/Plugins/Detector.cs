/*
 * Starts and stops the anti-cheat library's injection, speed-hack, obscured-value and wall-hack
 * detectors through commands. Each command reads its detector's isRunning flag once, in its
 * constructor. A start command acts only if the detector was idle at that moment, and a stop
 * command acts only if the detector was running. ACD.Initialize binds all four start types to one
 * handler and all four stop types to another. Each handler casts the command to its base type and
 * calls OnStart or OnStop.
 */
using Assets.Scripts.Cores.Commands;
using CodeStage.AntiCheat.Detectors;

namespace Assets.Scripts.Cores.Plugins
{
	public abstract class StartDetectorCommand : Command
	{
		/// <summary>
		/// Set at construction, not at OnStart, so a command dispatched later acts on the detector
		/// state from when it was built.
		/// </summary>
		protected bool mEnable;
		/// <summary>
		/// Called only by ACD's start handler after it has cast the command.
		/// </summary>
		public abstract void OnStart();

		/// <summary>
		/// Passed to StartDetection as the detection callback. Every subclass here leaves it empty,
		/// so a detection triggers nothing in this code.
		/// </summary>
		protected abstract void OnDetected();
	}

	public abstract class StopDetectorCommand : Command
	{
		/// <summary>
		/// Same timing rule as the start command's flag: the value is captured when the command is
		/// built.
		/// </summary>
		protected bool mEnable;
		public abstract void OnStop();
	}

	public class StartInjectionDetectorCommand : StartDetectorCommand
	{
		public StartInjectionDetectorCommand()
		{
			// True only when the detector is idle, so a second start command built while it runs
			// does nothing.
			mEnable = InjectionDetector.isRunning == false ? true : false;
		}

		public override void OnStart()
		{
			if (mEnable)
			{
				InjectionDetector.StartDetection(OnDetected);
			}
			else
			{

			}
		}

		protected override void OnDetected()
		{
		}
	}

	public class StopInjectionDetectorCommand : StopDetectorCommand
	{
		public StopInjectionDetectorCommand()
		{
			// True only when the detector is running, so stopping an idle detector is skipped.
			mEnable = InjectionDetector.isRunning == true ? true : false;
		}

		public override void OnStop()
		{
			if (mEnable)
			{
				InjectionDetector.StopDetection();
			}
			else
			{

			}
		}
	}

	public class StartSpeedHackDetectorCommand : StartDetectorCommand
	{
		public StartSpeedHackDetectorCommand()
		{
			mEnable = SpeedHackDetector.isRunning == false ? true : false;
		}

		public override void OnStart()
		{
			if (mEnable)
			{
				SpeedHackDetector.StartDetection(OnDetected);
			}
			else
			{

			}
		}

		protected override void OnDetected()
		{
		}
	}

	public class StopSpeedHackDetectorCommand : StopDetectorCommand
	{
		public StopSpeedHackDetectorCommand()
		{
			mEnable = SpeedHackDetector.isRunning == true ? true : false;
		}

		public override void OnStop()
		{
			if (mEnable)
			{
				SpeedHackDetector.StopDetection();
			}
			else
			{

			}
		}
	}

	public class StartObscuredCheatingDetectorCommand : StartDetectorCommand
	{
		public StartObscuredCheatingDetectorCommand()
		{
			mEnable = ObscuredCheatingDetector.isRunning == false ? true : false;
		}

		public override void OnStart()
		{
			if (mEnable)
			{
				ObscuredCheatingDetector.StartDetection(OnDetected);
			}
			else
			{

			}
		}

		protected override void OnDetected()
		{
		}
	}

	public class StopObscuredCheatingDetectorCommand : StopDetectorCommand
	{
		public StopObscuredCheatingDetectorCommand()
		{
			mEnable = ObscuredCheatingDetector.isRunning == true ? true : false;
		}

		public override void OnStop()
		{
			if (mEnable)
			{
				ObscuredCheatingDetector.StopDetection();
			}
			else
			{

			}
		}
	}

	public class StartWallHackDetectorCommand : StartDetectorCommand
	{
		public StartWallHackDetectorCommand()
		{
			mEnable = WallHackDetector.isRunning == false ? true : false;
		}

		public override void OnStart()
		{
			if (mEnable)
			{
				WallHackDetector.StartDetection(OnDetected);
			}
			else
			{

			}
		}

		protected override void OnDetected()
		{
		}
	}

	public class StopWallHackDetectorCommand : StopDetectorCommand
	{
		public StopWallHackDetectorCommand()
		{
			mEnable = WallHackDetector.isRunning == true ? true : false;
		}

		public override void OnStop()
		{
			if (mEnable)
			{
				WallHackDetector.StopDetection();
			}
			else
			{

			}
		}
	}

	/// <summary>
	/// Binds the detector commands to two handlers; commands reach them only after Initialize has
	/// run.
	/// </summary>
	public class ACD : Interfaces.IInitializer
	{
		public void Initialize()
		{
			// Start and stop types go to separate handlers because each handler casts to only one
			// of the two base classes.
			CommandRegister.AddCallback<StartInjectionDetectorCommand>(_OnStartDetector);
			CommandRegister.AddCallback<StopInjectionDetectorCommand>(_OnStopDetector);

			CommandRegister.AddCallback<StartSpeedHackDetectorCommand>(_OnStartDetector);
			CommandRegister.AddCallback<StopSpeedHackDetectorCommand>(_OnStopDetector);

			CommandRegister.AddCallback<StartObscuredCheatingDetectorCommand>(_OnStartDetector);
			CommandRegister.AddCallback<StopObscuredCheatingDetectorCommand>(_OnStopDetector);

			CommandRegister.AddCallback<StartWallHackDetectorCommand>(_OnStartDetector);
			CommandRegister.AddCallback<StopWallHackDetectorCommand>(_OnStopDetector);
		}

		private void _OnStartDetector(Command command)
		{
			var detectCmd = command as StartDetectorCommand;
			// The as-cast yields null for any other command type, so a stray command is ignored
			// instead of throwing.
			if (object.Equals(detectCmd, null))
				return;

			detectCmd.OnStart();
		}

		private void _OnStopDetector(Command command)
		{
			var detectCmd = command as StopDetectorCommand;
			if (object.Equals(detectCmd, null))
				return;

			detectCmd.OnStop();
		}
	}
}
