/*
 * Component that publishes the most recently awakened instance through a static field.
 */
using UnityEngine;

public class GameEngine : MonoBehaviour
{
	public static GameEngine instance;
	public GameInfo currentGameinfo;

	void Awake()
	{
		instance = this;
	}
}
