using UnityEngine;
using Xunit;

public class EffectsTests
{
	class Probe : MonoBehaviour
	{
		public static int made, gone;
		void Awake() => made++;
		void OnDestroy() => gone++;
	}

	[Fact]
	public void RotatePointCirclesItsCentre()
	{
		StandIn.Reset();
		var point = new GameObject("Point").AddComponent<RotatePoint>();
		point.fRange = 2;
		point.fSpeed = 1000;
		Host.RunUntil(() => Time.time >= 0.05f);
		// At Time.time 0.05 the angle is 1000 × 0.05 = 50 degrees, so x = 2 sin 50° ≈ 1.532 and z
		// = 2 cos 50° + 5 ≈ 6.286.
		float a = 1000 * Time.time * Mathf.Deg2Rad;
		Vector3 at = point.transform.position;
		Assert.Equal(2 * Mathf.Sin(a), at.x, 3);
		Assert.Equal(2 * Mathf.Cos(a) + 5, at.z, 3);
	}

	[Fact]
	public void ParticleResizerScalesStartSizeByScreenAspectOnce()
	{
		StandIn.Reset();
		StandIn.SetScreen(1024, 768);
		var fx = new GameObject("Fx");
		var ps = new GameObject("Smoke").AddComponent<ParticleSystem>();
		ps.transform.SetParent(fx.transform);
		ps.startSize = 2;
		fx.AddComponent<ParticleResizer>().vBaseAspect = new Vector2(16, 9);
		StandIn.RunFrame();
		StandIn.RunFrame();
		// A 1024×768 screen is 4:3 ≈ 1.333 against 16:9 ≈ 1.778, a factor of 0.75, so size 2
		// becomes 1.5; scaling again on the second frame would give 1.125.
		Assert.Equal(1.5f, ps.startSize, 4);
	}

	[Fact]
	public void ParticleResizerRetriesUntilASystemAppears()
	{
		StandIn.Reset();
		StandIn.SetScreen(1024, 768);
		var fx = new GameObject("Fx");
		fx.AddComponent<ParticleResizer>().vBaseAspect = new Vector2(16, 9);
		StandIn.RunFrame();
		StandIn.SetScreen(1280, 720);
		var ps = fx.AddComponent<ParticleSystem>();
		ps.startSize = 2;
		StandIn.RunFrame();
		StandIn.RunFrame();
		// The screen is 16:9 by the time the system appears, yet 1.5 is expected, so the factor
		// used is the 0.75 of the 4:3 screen seen on the first frame.
		Assert.Equal(1.5f, ps.startSize, 4);
	}

	[Fact]
	public void UIStartEffectFindsChildrenAndBurstsOnce()
	{
		StandIn.Reset();
		Probe.made = Probe.gone = 0;
		var root = new GameObject("StartEffect");
		// The root starts inactive so no Awake runs while children are added; activating it wakes
		// the five Probe children, those whose names hold Start or X2.
		root.SetActive(false);
		foreach (var n in new[] { "UIGO", "LabelGoStartLeft", "LabelGoStartCenter", "LabelGoStartRight", "SpriteX2Left", "SpriteX2Right", "ParticleFlashBurstUnit", "ParticleFlashBurstCharacter", "ParticleFlashRing" })
		{
			var child = new GameObject(n);
			child.transform.SetParent(root.transform);
			if (n.Contains("Start") || n.Contains("X2"))
				child.AddComponent<Probe>();
		}
		root.transform.Find("LabelGoStartLeft").gameObject.AddComponent<UILabel>();
		root.transform.Find("SpriteX2Left").gameObject.AddComponent<UISprite>();
		root.transform.Find("SpriteX2Right").gameObject.AddComponent<UISprite>();
		var fx = root.AddComponent<UIStartEffect>();
		root.SetActive(true);
		var left = fx.uiLabelGoStartLeft;
		Assert.Same(root.transform.Find("LabelGoStartLeft").gameObject, left);
		Assert.Equal(new Vector3(0, 0, 15), left.transform.localEulerAngles);
		Assert.Equal(Vector3.zero, fx.uiFlashRing.transform.localScale);
		Assert.Equal(new Vector3(0, 0, 1), fx.uiSpriteGox2Left.transform.localScale);
		Assert.Equal(5, Probe.made);
		fx.StartEffect(1);
		// StartEffect cloned the five probed children, giving five more Awakes.
		Assert.Equal(10, Probe.made);
		Assert.True(left);
		// The five originals go at the frame's end; their clones stay.
		StandIn.RunFrame();
		Assert.False(left);
		Assert.Equal(5, Probe.gone);
		var clone = Object.FindObjectOfType<UILabel>();
		Assert.NotSame(left, clone.gameObject);
		Assert.Same(root.transform, clone.transform.parent);
		Assert.Equal(new Vector3(0, 0, 15), clone.transform.localEulerAngles);
		fx.StartEffect(1);
		StandIn.RunFrame();
		// A second StartEffect makes no more clones, so the count stays at 10.
		Assert.Equal(10, Probe.made);
	}

	[Fact]
	public void LobbyFadeInFallsToZeroAndEnds()
	{
		StandIn.Reset();
		var fade = Host.Unwoken<LobbyFadeIn>();
		var go = fade.gameObject;
		fade.curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
		fade.durationTime = 0.05f;
		go.SetActive(true);
		var tex = go.GetComponent<GUITexture>();
		Assert.Equal(0.5f, tex.color.a);
		Host.RunUntil(() => tex.color.a <= 0);
		Assert.Equal(0, tex.color.a);
		// Once the fade has ended it no longer writes the alpha, so a value set by hand survives
		// the next frame.
		tex.color = new Color(0, 0, 0, 0.3f);
		StandIn.RunFrame();
		Assert.Equal(0.3f, tex.color.a);
		// Fading out rises to the peak 0.5 and ends there.
		fade.SetFadeInOut(false, 0.05f);
		Host.RunUntil(() => tex.color.a >= 0.5f);
		Assert.Equal(0.5f, tex.color.a);
		tex.color = new Color(0, 0, 0, 0.3f);
		StandIn.RunFrame();
		Assert.Equal(0.3f, tex.color.a);
	}
}
