/*
 * Drives a countdown start banner built from named child objects. Awake runs Init, which looks up
 * each child by name and then calls ReSetPosition to hide them by zeroing their scales and setting
 * fixed tilts and colours. StartEffect receives the countdown value, and at 1 it clones the three
 * labels and the two x2 sprites under this transform, then destroys the originals. Show only
 * toggles the whole object active.
 */
using UnityEngine;

public class UIStartEffect : MonoBehaviour
{
	private GameObject uiLabelGoBottom;
	public GameObject uiLabelGoStartLeft;
	public GameObject uiLabelGoStartCenter;
	public GameObject uiLabelGoStartRight;
	public GameObject uiSpriteGox2Left;
	public GameObject uiSpriteGox2Right;
	private GameObject uiFlashBurstUnit;
	private GameObject uiFlashBurstCharacter;
	public GameObject uiFlashRing;

	private bool bLastSecond;

	void Awake()
	{
		Init();
	}

	// Use this for initialization
	public void Init()
	{
		// transform.Find searches direct children by name or slash path and returns null when none
		// matches. The .gameObject access then throws, so renaming a child stops Init.
		uiLabelGoBottom = transform.Find("UIGO").gameObject;

		uiLabelGoStartLeft = transform.Find("LabelGoStartLeft").gameObject;
		uiLabelGoStartCenter = transform.Find("LabelGoStartCenter").gameObject;
		uiLabelGoStartRight = transform.Find("LabelGoStartRight").gameObject;

		uiSpriteGox2Left = transform.Find("SpriteX2Left").gameObject;
		uiSpriteGox2Right = transform.Find("SpriteX2Right").gameObject;

		uiFlashBurstUnit = transform.Find("ParticleFlashBurstUnit").gameObject;

		uiFlashBurstCharacter = transform.Find("ParticleFlashBurstCharacter").gameObject;

		uiFlashRing = transform.Find("ParticleFlashRing").gameObject;

		// Must come after the lookups, since it writes to every object they found.
		ReSetPosition();

		bLastSecond = false;
	}

	public void Show(bool bShow)
	{
		// The first SetActive(true) on an object that started inactive also triggers Awake, and so
		// Init.
		gameObject.SetActive(bShow);
	}

	public void StartEffect(int nCountDown)
	{
		// The bLastSecond flag makes sure the burst at count 1 runs only once. The originals are
		// gone afterwards, so a second run would have nothing left to clone.
		if (nCountDown == 1 && false == bLastSecond)
		{
			bLastSecond = true;
			// Instantiate copies each label with its current transform, so the clones start from
			// the zero scale and tilt set in ReSetPosition unless something changed them since.
			GameObject uiLabelGoLeft = Instantiate(uiLabelGoStartLeft, transform) as GameObject;
			GameObject uiLabelGoCenter = Instantiate(uiLabelGoStartCenter, transform) as GameObject;
			GameObject uiLabelGoRight = Instantiate(uiLabelGoStartRight, transform) as GameObject;

			// Destroy takes effect at the end of the frame. Afterwards these public fields refer
			// to destroyed objects, which Unity compares equal to null.
			Destroy(uiLabelGoStartLeft);
			Destroy(uiLabelGoStartCenter);
			Destroy(uiLabelGoStartRight);

			GameObject uiFlashGoLeft = Instantiate(uiSpriteGox2Left, transform) as GameObject;
			GameObject uiFlashGoRight = Instantiate(uiSpriteGox2Right, transform) as GameObject;

			Destroy(uiSpriteGox2Left);
			Destroy(uiSpriteGox2Right);
		}
	}

	void ReSetPosition()
	{
		// Each component is a 0 to 255 value divided by 255, and the three-argument constructor
		// leaves alpha at 1.
		uiLabelGoStartLeft.GetComponent<UILabel>().color = new Color(120f / 255f, 210f / 255f, 79f / 255f);
		uiLabelGoStartLeft.transform.localPosition = Vector3.zero;
		uiLabelGoStartCenter.transform.localPosition = Vector3.zero;
		uiLabelGoStartRight.transform.localPosition = Vector3.zero;

		// A zero scale hides the labels while they stay active.
		uiLabelGoStartLeft.transform.localScale = new Vector3(0, 0, 0);
		uiLabelGoStartCenter.transform.localScale = new Vector3(0, 0, 0);
		uiLabelGoStartRight.transform.localScale = new Vector3(0, 0, 0);

		uiLabelGoStartLeft.transform.localEulerAngles = new Vector3(0f, 0f, 15f);
		uiLabelGoStartCenter.transform.localEulerAngles = new Vector3(0, 0, -7.5f);
		uiLabelGoStartRight.transform.localEulerAngles = new Vector3(0, 0, -30f);

		uiSpriteGox2Left.GetComponent<UIWidget>().color = new Color(1, 1, 1, 1);
		// Only x and y collapse to 0 here, and z stays 1, unlike the labels.
		uiSpriteGox2Left.transform.localScale = new Vector3(0, 0, 1);

		uiSpriteGox2Right.GetComponent<UIWidget>().color = new Color(1, 1, 1, 1);
		uiSpriteGox2Right.transform.localScale = new Vector3(0, 0, 1);

		uiFlashBurstUnit.transform.localScale = new Vector3(0, 0, 0);

		uiFlashBurstCharacter.transform.localScale = new Vector3(0, 0, 0);

		uiFlashRing.transform.localScale = new Vector3(0, 0, 0);
	}

	void OnDestroy()
	{
		bLastSecond = false;
	}
}
