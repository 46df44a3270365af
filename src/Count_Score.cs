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

	void OnCollisionEnter (Collision collision)
	{
        // Only colliders tagged BreakableGlass score.
        if (collision.gameObject.tag == "BreakableGlass")
        {
			Debug.Log("Count Score");
			// Every new contact awards value again.
			Game_Manager.instance.Collect (value);
		}
	}
}
