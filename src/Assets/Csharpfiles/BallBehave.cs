/*
 * Destroys the object once it passes z = -50. On any trigger contact it destroys itself and, if
 * the other object is a balloon clone, adds 100 to a per-instance score and shows it.
 */
using UnityEngine;

public class BallBehave : MonoBehaviour {

	public int scoreCnt;
	public TextMesh score;


	public void Start ()
	{
		
	}

	public void Update ()
	{
		if(transform.position.z < -50)
		{
		    Destroy(gameObject);
		}
	}
	
	public void OnTriggerEnter (Collider myCol)
	{
		Destroy(gameObject);
		
		if(myCol.gameObject.name == "Ballon1(Clone)")
		scoreCnt +=100;
		score.text = " "+scoreCnt;
		
	}
	
}
