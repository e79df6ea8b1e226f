/*
 * Makes a balloon rise at a random speed until it passes y = 25, where it is destroyed. When
 * something enters its trigger, it awards 500 points to the shared score, spawns burst and score
 * effects, and plays a pop sound.
 */
using UnityEngine;

public class BallonBehave : MonoBehaviour {
	public int number;
	public ParticleEmitter bubble;
	public TextMesh tempText;
	public AudioClip BallonPoping;
	public TextMesh scoreParticle;

	public BallonBehave () //Constructor
	{
		// The integer Random.Range excludes its upper bound, so the speed is 1 to 4 units per
		// second.
		number = UnityEngine.Random.Range(1, 5);
	}
    
	public void Start(){
		
	}
	
	
	public void Update() {

		if(Time.timeScale != 1)
			return;
		
		if(transform.position.y <= 25)
		transform.Translate(new Vector3(0, number , 0)*Time.deltaTime);
		if(transform.position.y > 25)
		Destroy(gameObject);
	}
	
	
	public void OnTriggerEnter(Collider  myTrig) {
		
				
		tempText.text = "+500";
		BirdAnimation.scrCnt +=500;
		// Destroy takes effect only after the current frame's updates. The lines below can still
		// read this balloon's transform.
		Destroy(gameObject);
		Instantiate(bubble, transform.position, transform.rotation);
		Instantiate(scoreParticle, transform.position, transform.rotation);
		AudioSource.PlayClipAtPoint(BallonPoping,this.transform.position);
	}
}
