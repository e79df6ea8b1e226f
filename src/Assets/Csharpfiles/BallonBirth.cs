/*
 * Spawns a balloon at a random x about every seven seconds, one unit above this spawner, while the
 * game runs at normal time scale.
 */
using UnityEngine;

public class BallonBirth : MonoBehaviour {

	public int nextBirth;
	public GameObject ballon;
	public float xPos;

	public BallonBirth () //Constructor
	{
		nextBirth = 1;
	}

	public void Start ()
	{
		
	}

	public void Update ()
	{
	
		if(Time.timeScale != 1)
			return;
		
		xPos = UnityEngine.Random.Range(8.6f , -7.6f);
		
		if(Time.time >= nextBirth) {
            // The next time is truncated to whole seconds. For example, a spawn at 8.4 s schedules
            // the next one for 15 s.
            nextBirth = (int)(Time.time + 7);
            
			Instantiate(ballon,new Vector3(xPos,transform.position.y+1, transform.position.z),transform.rotation);
		}
	}
}
