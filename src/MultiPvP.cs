using UnityEngine;

public class MultiPvP : MonoBehaviour
{
	public static MultiPvP instance;
	public Skill_Tab skillTab;
}
