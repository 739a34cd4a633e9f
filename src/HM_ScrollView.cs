using System;
using UnityEngine;

public class HM_ScrollView : MonoBehaviour
{
	public float newScrollPos;

	public void RegisterValues(HM_ScrollGrid grid, Action<HM_ScrollGrid, int> onCreate, Action<HM_ScrollGrid, poolingInfo[]> onDraw)
	{
		throw new NotImplementedException();
	}

	public void Init(int count)
	{
		throw new NotImplementedException();
	}

	public void RefreshForScroll(float x, float y)
	{
		throw new NotImplementedException();
	}
}
