using UnityEngine;

public class BeginScene : MonoBehaviour
{
	public bool isWaitingDropOut;
}
