/*
 * Every twelve seconds it takes a "Heli" object from PoolManager.Spawn and places it at this
 * spawner's x and z with a random height between -0.4 and 3.37. Spawning stops while the time
 * scale is not 1.
 */
using UnityEngine;

public class HeliBirth : MonoBehaviour {

	public int nextBirth;
	public GameObject heli;

	public HeliBirth () //Constructor
	{
		nextBirth = 1;
	}

	public void Start ()
	{
		 
	}
	
	public void Update () {

		if(Time.timeScale != 1)
			return;
		
		float yPos = UnityEngine.Random.Range(-0.4f, 3.37f);
		
		if(Time.time >= nextBirth) {
			
			nextBirth = (int)(Time.time + 12);
			
			GameObject helicopter = PoolManager.Spawn("Heli");
			// Any exception while placing the object is printed. The next spawn still goes ahead
			// twelve seconds later.
			try{
			helicopter.transform.position = new Vector3(transform.position.x, yPos, transform.position.z);
			}
			catch(System.Exception e){
				print (e.Message);
			}
		}
	}
}
