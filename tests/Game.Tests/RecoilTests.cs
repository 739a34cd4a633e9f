/*
 * Checks each recoil kind's per-frame change to pitch and yaw against Time.deltaTime, and how
 * RecoilSpread alternates sides and then stops after its time. A short sleep before RunFrame makes
 * deltaTime non-zero so the moves can be measured. Is compares to four decimal places.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class RecoilTests
{
	static void Is(float want, float got) => Assert.Equal(want, got, 4);

	[Fact]
	public void EachKindMovesItsAxisAndSpreadFlipsSide()
	{
		StandIn.Reset();
		var up = new RecoilUp();
		up.Init(new Vector2(2, 2), 0.5f);
		var upSpread = new RecoilUp();
		upSpread.Init(new Vector2(2, 2), 0.5f, true);
		var side = new RecoilSide();
		side.Init(3, 0.5f);
		var back = new RecoilBack();
		back.Init(1, 0.25f);
		var pattern = new RecoilPattern();
		pattern.Init(0.5f, -0.25f);
		var spread = new RecoilSpread();
		spread.Init(new Vector2(0.2f, 0.2f), 50, 10);
		Thread.Sleep(20);
		StandIn.RunFrame();
		float dt = Time.deltaTime, p = 0, y = 0;
		up.UpdatePitch(1, ref p);
		// RecoilUp with 2 over 0.5 s moves pitch at 2 / 0.5 = 4 per second, and at 8 with the
		// spread flag.
		Is(1 + 4 * dt, p);
		up.UpdateYaw(1, ref y);
		Is(1, y);
		upSpread.UpdatePitch(1, ref p);
		Is(1 + 8 * dt, p);
		side.UpdateYaw(1, ref y);
		// Side 3 over 0.5 s moves yaw only, at 6 per second.
		Is(1 + 6 * dt, y);
		side.UpdatePitch(1, ref p);
		Is(1, p);
		back.UpdatePitch(1, ref p);
		// Back 1 over 0.25 s takes pitch down at 4 per second.
		Is(1 - 4 * dt, p);
		pattern.UpdatePitch(1, ref p);
		pattern.UpdateYaw(1, ref y);
		// The pattern adds its values once, without time scaling: pitch 1 + 0.5, yaw 1 - 0.25.
		Is(1.5f, p);
		Is(0.75f, y);
		// Before its first shot the spread passes yaw through; each shot runs 0.2 * 10 * 50 over 10 s.
		spread.UpdateYaw(5, ref y);
		Is(5, y);
		spread.BeginRecoil();
		y = 0;
		spread.UpdateYaw(5, ref y);
		// The first shot moves left at 0.2 * 10 * 50 / 10 = 10 per second; the next shot flips to
		// the right.
		Is(-10 * dt, y);
		spread.BeginRecoil();
		y = 0;
		spread.UpdateYaw(5, ref y);
		Is(10 * dt, y);
	}

	[Fact]
	public void SpreadStopsAfterItsTimeThenPassesYawThrough()
	{
		StandIn.Reset();
		var spread = new RecoilSpread();
		spread.Init(new Vector2(0.2f, 0.2f), 50, 0.05f);
		spread.BeginRecoil();
		float y = 0, last = 0, ran = 0;
		// The loop ends when yaw comes back unchanged as 9, or after 500 frames. last and ran keep
		// the values from the frame before.
		for (int i = 0; i < 500 && y != 9; i++)
		{
			last = y;
			ran = Time.time;
			Thread.Sleep(1);
			StandIn.RunFrame();
			spread.UpdateYaw(9, ref y);
		}
		// It moved left at 0.5 / 0.05 per second for every frame until its 0.05 s had run out.
		Assert.Equal(9, y);
		Assert.True(ran >= 0.0499f);
		// last is the final moving frame's yaw, which is -10 per second times the time that had
		// run by then.
		Assert.Equal(-10 * ran, last, 3);
	}
}
