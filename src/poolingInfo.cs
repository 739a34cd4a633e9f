/*
 * Pairs a pooled row object with the data index that HM_ScrollView gives it to draw.
 */
using UnityEngine;

public class poolingInfo
{
	public GameObject uiObj;
	public int dataIndex;
}
