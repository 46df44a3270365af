/*
 * Holds a score that Collect adds to; Awake makes it the static instance.
 */
using UnityEngine;


public class Game_Manager : MonoBehaviour
{
	public static Game_Manager instance;
	public int score;
	// Use this for initialization
	void Awake ()
	{
		instance = this;
	}

	public void Collect (int value)
	{
		score += value;
	}
}
