/*
 * Moves a bird left at a random speed and flips its texture frames to animate it. It hands the
 * bird to PoolManager.Despawn once it leaves the screen on the left. When a stone clone hits it,
 * the score depends on how fast the bird flies, and the static total scrCnt goes up. The bird type
 * comes from a "BirdN" part of its object name; that part picks the sound and particle effect. The
 * Ball, FScore and GUIButtons scripts read scrCnt or reset it.
 */
using UnityEngine;

[System.Serializable] 
public class BirdAnimation : MonoBehaviour {
	public Texture[] textures;
	public float changeInterval = 0.33f;
	/// <summary>
	/// The running game score, shared by every bird, by balloons and by the score displays. It
	/// survives scene loads until a replay path sets it to 0.
	/// </summary>
	static public int scrCnt;
	static public int scoreGain;
	public TextMesh tempText;
	public ParticleEmitter fhtr;
	public ParticleEmitter bird2p;
	public ParticleEmitter bird3p;
	public ParticleEmitter bird4p;
	public ParticleEmitter bird6p;
	public ParticleEmitter bird7p;
	public ParticleEmitter bird8p;
	public ParticleEmitter bird9p;
	public ParticleEmitter bird10p;
	public TextMesh scoreParticle;
	public float Rspeed;
	public AudioClip BirdCry;
	public AudioClip BeeCry;
	public AudioClip DuckCry;
	public AudioClip BlueBird;
	public AudioClip SigalBird;
	public AudioClip BlackBird;
	public AudioClip SeaBird;
	public AudioClip Bats; 
	public AudioClip Vulture;
	public string gameObjName;
	public string curGameObjeName;

	public void Awake ()
	{
		// Every bird's Awake clears this shared static value again.
		scoreGain =0;
	}

	public void Start ()
	{
		// The speed is a float between -3 and -0.5, so every bird moves toward negative x. A more
		// negative value means a faster bird, which earns more points when hit.
		Rspeed = UnityEngine.Random.Range(-0.5f, -3);
	}

	
	public void Update () {
		
		if(Time.timeScale != 1)
			return;
		
		transform.Translate(new Vector3(Rspeed, 0, 0)*Time.deltaTime);

		if(textures.Length == 0) 
			return;
		// The frame index comes from global time, so all birds with the same interval show the
		// same frame. For example, at 1.0 s with a 0.33 interval the index is 3; with four
		// textures that stays 3, and with three textures it wraps to 0.
		int index = (int)(Time.time / changeInterval);
		index = index % textures.Length;
		renderer.material.mainTexture = textures[index];
		
		// This check comes after the texture step, so a bird with an empty texture array returns
		// early and is never handed to PoolManager.Despawn here.
		if(transform.position.x < -15){
			PoolManager.Despawn(gameObject);
		}
	}
	
	public void OnTriggerEnter(Collider  myTrig) {
		gameObjName = myTrig.gameObject.name;
		curGameObjeName = this.gameObject.name;
		// Only stones trigger scoring. Any other trigger contact only records the two names.
		if(gameObjName == "Ston(Clone)"){
			// "Bird10" is tested before "Bird1" because a Bird10 name also contains "Bird1".
			// Swapping the order would score a Bird10 with the Bird1 sound and effect.
			if(curGameObjeName.Contains("Bird10"))
			{
				// The bands are [-3, -2) for 300, [-2, -1) for 200 and [-1, -0.5] for 100. They do
				// not overlap, so exactly one award applies to any speed from Start. For example,
				// a speed of -1.7 gives "+200".
				if(Rspeed >= -3 && Rspeed < -2){
					tempText.text = "+300";
					scrCnt +=300;
				}
				if(Rspeed >= -2 && Rspeed < -1){
					tempText.text="+200";
					scrCnt +=200;
				}
				if(Rspeed >= -1 && Rspeed <= -0.5f){
					tempText.text="+100";
					scrCnt +=100;
				}
				AudioSource.PlayClipAtPoint(SeaBird,this.transform.position);
				// The bird is handed to PoolManager.Despawn before the effects are spawned. The
				// effects still use this transform's current position and rotation.
				PoolManager.Despawn(gameObject);
				Instantiate(bird10p, transform.position, transform.rotation);
				Instantiate(scoreParticle, transform.position, transform.rotation);
				
			}
		    else if(curGameObjeName.Contains("Bird1"))
			{
				if(Rspeed >= -3 && Rspeed < -2){
					tempText.text = "+300";
					scrCnt +=300;
				}
				if(Rspeed >= -2 && Rspeed < -1){
					tempText.text="+200";
					scrCnt +=200;
				}
				if(Rspeed >= -1 && Rspeed <= -0.5f){
					tempText.text="+100";
					scrCnt +=100;
				}
				AudioSource.PlayClipAtPoint(BirdCry,this.transform.position);
				PoolManager.Despawn(gameObject);
				Instantiate(fhtr, transform.position, transform.rotation);
				Instantiate(scoreParticle, transform.position, transform.rotation);
				
			}
			else if(curGameObjeName.Contains("Bird2"))
			{
				if(Rspeed >= -3 && Rspeed < -2){
					tempText.text = "+300";
					scrCnt +=300;
				}
				if(Rspeed >= -2 && Rspeed < -1){
					tempText.text="+200";
					scrCnt +=200;
				}
				if(Rspeed >= -1 && Rspeed <= -0.5f){
					tempText.text="+100";
					scrCnt +=100;
				}
				AudioSource.PlayClipAtPoint(BlueBird,this.transform.position);
				PoolManager.Despawn(gameObject);
				Instantiate(bird2p, transform.position, transform.rotation);
				Instantiate(scoreParticle, transform.position, transform.rotation);
			}
			else if(curGameObjeName.Contains("Bird3"))
			{
				if(Rspeed >= -3 && Rspeed < -2){
					tempText.text = "+300";
					scrCnt +=300;
				}
				if(Rspeed >= -2 && Rspeed < -1){
					tempText.text="+200";
					scrCnt +=200;
				}
				if(Rspeed >= -1 && Rspeed <= -0.5f){
					tempText.text="+100";
					scrCnt +=100;
				}
				AudioSource.PlayClipAtPoint(DuckCry,this.transform.position);
				PoolManager.Despawn(gameObject);
				Instantiate(bird3p, transform.position, transform.rotation);
				Instantiate(scoreParticle, transform.position, transform.rotation);
				
			}
			else if(curGameObjeName.Contains("Bird4"))
			{
				if(Rspeed >= -3 && Rspeed < -2){
					tempText.text = "+300";
					scrCnt +=300;
				}
				if(Rspeed >= -2 && Rspeed < -1){
					tempText.text="+200";
					scrCnt +=200;
				}
				if(Rspeed >= -1 && Rspeed <= -0.5f){
					tempText.text="+100";
					scrCnt +=100;
				}
				AudioSource.PlayClipAtPoint(SigalBird,this.transform.position);
				PoolManager.Despawn(gameObject);
				Instantiate(bird4p, transform.position, transform.rotation);
				Instantiate(scoreParticle, transform.position, transform.rotation);
				
			}
			else if(curGameObjeName.Contains("Bird5"))
			{
				if(Rspeed >= -3 && Rspeed < -2){
					tempText.text = "+300";
					scrCnt +=300;
				}
				if(Rspeed >= -2 && Rspeed < -1){
					tempText.text="+200";
					scrCnt +=200;
				}
				if(Rspeed >= -1 && Rspeed <= -0.5f){
					tempText.text="+100";
					scrCnt +=100;
				}
				AudioSource.PlayClipAtPoint(BeeCry,this.transform.position);
				PoolManager.Despawn(gameObject);
				Instantiate(scoreParticle, transform.position, transform.rotation);
				
			}
			else if(curGameObjeName.Contains("Bird6"))
			{
				if(Rspeed >= -3 && Rspeed < -2){
					tempText.text = "+300";
					scrCnt +=300;
				}
				if(Rspeed >= -2 && Rspeed < -1){
					tempText.text="+200";
					scrCnt +=200;
				}
				if(Rspeed >= -1 && Rspeed <= -0.5f){
					tempText.text="+100";
					scrCnt +=100;
				}
				AudioSource.PlayClipAtPoint(Vulture,this.transform.position);
				PoolManager.Despawn(gameObject);
				Instantiate(bird6p, transform.position, transform.rotation);
				Instantiate(scoreParticle, transform.position, transform.rotation);
				
			}
			else if(curGameObjeName.Contains("Bird7"))
			{
				if(Rspeed >= -3 && Rspeed < -2){
					tempText.text = "+300";
					scrCnt +=300;
				}
				if(Rspeed >= -2 && Rspeed < -1){
					tempText.text="+200";
					scrCnt +=200;
				}
				if(Rspeed >= -1 && Rspeed <= -0.5f){
					tempText.text="+100";
					scrCnt +=100;
				}
				AudioSource.PlayClipAtPoint(Bats,this.transform.position);
				PoolManager.Despawn(gameObject);
				Instantiate(bird7p, transform.position, transform.rotation);
				Instantiate(scoreParticle, transform.position, transform.rotation);
				
			}
			else if(curGameObjeName.Contains("Bird8"))
			{
				if(Rspeed >= -3 && Rspeed < -2){
					tempText.text = "+300";
					scrCnt +=300;
				}
				if(Rspeed >= -2 && Rspeed < -1){
					tempText.text="+200";
					scrCnt +=200;
				}
				if(Rspeed >= -1 && Rspeed <= -0.5f){
					tempText.text="+100";
					scrCnt +=100;
				}
				AudioSource.PlayClipAtPoint(SeaBird,this.transform.position);
				PoolManager.Despawn(gameObject);
				Instantiate(bird8p, transform.position, transform.rotation);
				Instantiate(scoreParticle, transform.position, transform.rotation);
				
			}
			else if(curGameObjeName.Contains("Bird9"))
			{
				if(Rspeed >= -3 && Rspeed < -2){
					tempText.text = "+300";
					scrCnt +=300;
				}
				if(Rspeed >= -2 && Rspeed < -1){
					tempText.text="+200";
					scrCnt +=200;
				}
				if(Rspeed >= -1 && Rspeed <= -0.5f){
					tempText.text="+100";
					scrCnt +=100;
				}
				AudioSource.PlayClipAtPoint(BlackBird,this.transform.position);
				PoolManager.Despawn(gameObject);
				Instantiate(bird9p, transform.position, transform.rotation);
				Instantiate(scoreParticle, transform.position, transform.rotation);
				
			}
		}
	}
}
