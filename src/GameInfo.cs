/*
 * Component that holds a vibration object created along with it.
 */
using UnityEngine;

public class GameInfo : MonoBehaviour
{
	public SF_Vibration vibrationComp = new SF_Vibration();
}
