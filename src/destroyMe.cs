/*
 * Adds each frame's delta time to timer and destroys the object once timer reaches deathtimer,
 * which is 10 seconds by default.
 */
using UnityEngine;

public class destroyMe:MonoBehaviour
{
	private float timer;

	public float deathtimer=10f;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		timer+=Time.deltaTime;

		if(timer>=deathtimer)
		{
			Destroy(gameObject);
		}

	}
}
