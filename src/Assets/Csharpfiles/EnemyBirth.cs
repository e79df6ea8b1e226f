/*
 * Spawns the enemy rigidbody prefab at this spawner's position when the player is within 10 units.
 * The spawns come at least two whole seconds apart, and nothing happens while the game is paused.
 */
using UnityEngine;
using System.Collections;

public class EnemyBirth : MonoBehaviour {
	public float mixDist, minDist;
	public Rigidbody enemy;
	public Transform player;
	public int nextBirth;

	public EnemyBirth () //Constructor
	{
		mixDist = 10.0f;
		minDist = 2.0f;
		nextBirth = 1;
	}

	public void Start ()
	{
		
	}

	public void Update ()
	{

		if(Time.timeScale != 1)
			return;
		
		if( (Vector3.Distance(transform.position, player.position) <= mixDist) && (Time.time >= nextBirth) ) {

			// The spawn time is truncated like the other spawners. A spawn at 5.6 s schedules the
			// next one for 7 s.
			nextBirth = (int)(Time.time + 2);

			Instantiate(enemy, transform.position, transform.rotation);
		}
	}

    /// <summary>
    /// Only waits five seconds and ends. It has an effect only when run through StartCoroutine.
    /// </summary>
    public IEnumerator wfs5 () //wait for seconds 5
	{
		yield return new WaitForSeconds(5);

	}
}
