/*
 * Moves a pooled helicopter left each unpaused frame, switching its texture on a global clock and
 * returning it to the pool once it passes x = -15. A hit by a "Ston(Clone)" object takes 100
 * points off the shared score and spawns blast effects.
 */
using UnityEngine;

[System.Serializable]
public class HelicopterAnimantion : MonoBehaviour
{
	public Texture[] textures;
	public float changeInterval = 0.33f;

	public ParticleEmitter OuterCore;
	public ParticleEmitter Smoke;
	public AudioClip HeliBlast;
	public TextMesh scorePaticle;
	public TextMesh tempText;

	public void Start () {
	}
	
	public void Update () {
	if( Time.timeScale != 1 )	//If the game is paused then return
			return;
		this.transform.Translate(Vector3.left * Time.deltaTime);
		
	if (textures.Length == 0)
      return;
      
   // The index comes from global time, so every helicopter shows the same frame. At Time.time 1.0
   // and 0.33 s it is 3, then it wraps by the texture count.
   int index = (int)(Time.time/changeInterval);
   
   index = index % textures.Length;
   renderer.material.mainTexture = textures[index];
   
   if(transform.position.x<-15)
		PoolManager.Despawn(gameObject);
	}

public void OnTriggerEnter (Collider myTrig) {

	if(myTrig.gameObject.name=="Ston(Clone)")
		{
			tempText.text="-100";
			BirdAnimation.scrCnt -=100; 
			AudioSource.PlayClipAtPoint(HeliBlast,transform.position);
			PoolManager.Despawn(this.gameObject);
			Instantiate(OuterCore,transform.position, transform.rotation);//Spawns the prefab at the object position
			Instantiate(Smoke,transform.position, transform.rotation);
			Instantiate(scorePaticle, transform.position, transform.rotation);//Spawns the prefab at the object position
		}
	
	}


}
