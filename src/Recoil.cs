/*
 * Recoil behaviours that bend an aim angle frame by frame. A caller runs Init, calls BeginRecoil
 * when a shot starts, then passes the current pitch and yaw through UpdatePitch and UpdateYaw each
 * frame. The base class returns them unchanged, and each subclass adds its own offset, mostly a
 * rate fixed in Init multiplied by Time.deltaTime. Before Init, the rates in RecoilUp, RecoilSide
 * and RecoilBack default to zero, so their updates add nothing.
 */
using System;
using UnityEngine;


public enum RecoilType
{
	Up		= 0,
	Side	= 1,
	Back	= 2,
	Spread = 3,
	Count	= 4,
}

public class Recoil
{
	public virtual void BeginRecoil()
	{
	}

	public virtual void EndRecoil()
	{
	}

	/// <summary>
	/// Pass-through, so a subclass that overrides only one axis leaves the other axis as given.
	/// </summary>
	public virtual void UpdatePitch(float fPitch, ref float fOutPitch)
	{
		fOutPitch = fPitch;
	}

	public virtual void UpdateYaw(float fYaw, ref float fOutYaw)
	{
		fOutYaw = fYaw;
	}

	public Quaternion DeviateDirection(Vector3 fwd, Vector3 deviation)
	{
		float prev_angle_z = fwd.z;
		Quaternion new_fwd = Quaternion.identity;
		new_fwd = Quaternion.FromToRotation(fwd, deviation);
		fwd = Quaternion.Euler(new_fwd.eulerAngles.x, new_fwd.eulerAngles.y, prev_angle_z) * Vector3.forward;

		return Quaternion.identity;
	}
}

public class RecoilPattern : Recoil
{
	public float Pitch;
	public float Yaw;

	public void Init(float fPitch, float fYaw)
	{
		Pitch = fPitch;
		Yaw = fYaw;
	}

	public override void UpdatePitch(float fPitch, ref float fOutPitch)
	{
		// Adds the same Pitch offset on every call, unscaled by frame time, so it grows only if
		// the caller feeds the output back in as the next input.
		fOutPitch = fPitch + Pitch;
	}

	public override void UpdateYaw(float fYaw, ref float fOutYaw)
	{
		fOutYaw = fYaw + Yaw;
	}
}

public class RecoilUp : Recoil
{
	public float Angle;
	float m_AngleDelta;
	bool m_UseSpread = false;

	public void Init(Vector2 kAngle, float fTime, bool bSpread = false)
	{
		// Random.Range on floats picks between the two components inclusive, so kAngle (2, 4)
		// gives an angle from 2 to 4.
		Angle = UnityEngine.Random.Range(kAngle[(int)Vector2Index.x], kAngle[(int)Vector2Index.y]);
		m_UseSpread = bSpread;
		// The rate is Angle spread over fTime, doubled with spread: Angle 3 and fTime 0.5 give 6
		// per second, or 12. fTime 0 makes the float division infinite.
		if (m_UseSpread)
			m_AngleDelta = Angle / fTime * 2.0f;
		else
			m_AngleDelta = Angle / fTime;
	}

	public override void BeginRecoil()
	{
		// Jitters the stored Angle by up to 0.15 either way at the start of each shot.
		Angle += UnityEngine.Random.Range(-0.15f, 0.15f);
	}

	public override void UpdatePitch(float fPitch, ref float fOutPitch)
	{
		fOutPitch = fPitch + m_AngleDelta * Time.deltaTime;
	}

}

public class RecoilSide : Recoil
{
	public float Angle;
	float m_AngleDelta;

	public void Init(float fAngle, float fTime)
	{
		Angle = fAngle;
		m_AngleDelta = Angle / fTime;
	}

	public override void UpdateYaw(float fYaw, ref float fOutYaw)
	{
		fOutYaw = fYaw + m_AngleDelta * Time.deltaTime;
	}
}

public class RecoilBack : Recoil
{
	public float Angle;
	float m_AngleDelta;

	public void Init(float fAngle, float fTime)
	{
		Angle = fAngle;
		m_AngleDelta = Angle / fTime;
	}

	public override void UpdatePitch(float fPitch, ref float fOutPitch)
	{
		// Subtracts, so pitch moves the opposite way to RecoilUp, at Angle / fTime per second.
		fOutPitch = fPitch - m_AngleDelta * Time.deltaTime;
	}
}

public class RecoilSpread : Recoil
{
	public Vector2 Range;
	public float BulletSpeed;
	public float HittingRange;
	public float TimeMax;

	float m_RecoilTime;
	bool m_RecoilIsLeft;

	#region methods
	/// <summary>
	/// fRecoilTime is TimeMax, the time each shot's spread runs.
	/// </summary>
	public void Init(Vector2 kSpreadRange, float fBulletSpeed, float fRecoilTime)
	{
		Range = kSpreadRange;
		BulletSpeed = fBulletSpeed;
		TimeMax = fRecoilTime;
		m_RecoilIsLeft = false;
	}

	public override void BeginRecoil()
	{
		m_RecoilTime = TimeMax;
		float RandomRange = UnityEngine.Random.Range(Range.x, Range.y);
		// HittingRange is the total yaw to cover over TimeMax: a random 2, TimeMax 0.1 and
		// BulletSpeed 5 give 1.
		HittingRange = RandomRange * TimeMax * BulletSpeed;
		
		// Init sets this false, so the first shot runs left (negative), and later shots alternate.
		m_RecoilIsLeft = !m_RecoilIsLeft;
	}

	public override void UpdateYaw(float fYaw, ref float fOutYaw)
	{
		if (m_RecoilTime > 0.0f)
		{
			m_RecoilTime -= Time.deltaTime;
			// This works out to HittingRange / TimeMax per second, so the total over TimeMax is
			// about HittingRange. With 1 and 0.1 at 0.02-second frames, each frame adds 0.2 and
			// five frames add 1.
			float fRecoilDelta = HittingRange / TimeMax * Time.deltaTime;
			if (m_RecoilIsLeft)
				fRecoilDelta *= -1;
			// Adds to the caller's incoming fOutYaw rather than to fYaw, so the value passed by
			// ref matters. When time runs out, the else branch resets it to fYaw.
			fOutYaw += fRecoilDelta;
		}
		else
		{
			fOutYaw = fYaw;
		}
	}
	#endregion
}
