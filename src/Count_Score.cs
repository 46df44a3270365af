using UnityEngine;


public class Count_Score : MonoBehaviour
{
	public int value;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnCollisionEnter (Collision Cannonball)
	{
        // Only colliders tagged BreakableGlass score, whatever the parameter name says.
        if (Cannonball.gameObject.tag == "BreakableGlass")
        {
			Debug.Log("Count Score");
			// Every new contact awards value again.
			Game_Manager.instance.Collect (value);
		}
	}
}
