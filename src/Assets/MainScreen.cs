/*
 * Runs the title screen. Start sets a 4:3 camera aspect, hides the loading object and copies
 * GUIButtons.SoundToggle into the sound bird's texture, its particles and the static
 * SoundOnMainScreenBool. Clicks are raycast to either toggle that flag or start play.
 */
using UnityEngine;

[System.Serializable]
public class MainScreen : MonoBehaviour
{
	public static bool SoundOnMainScreenBool = true;
public GameObject Loading;
public GameObject SoundBird;
public Texture OnSoundBird;
public Texture OffSoundBird;
public GameObject soundParticle;
public GameObject Storekit;

 public void Start () {
   Camera.main.aspect = 4.0f/3.0f; 
Loading.active=false;



if(GUIButtons.SoundToggle)
{
	SoundBird.renderer.material.mainTexture=OnSoundBird;
	SoundOnMainScreenBool=true;
	soundParticle.active=true;
}
else
{
	SoundBird.renderer.material.mainTexture=OffSoundBird;
	SoundOnMainScreenBool=false;
	soundParticle.active=false;
}
}

public void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
			 if ( Physics.Raycast(ray, out hit) ) 
		  	{
				// Buttons are matched by collider name, so renaming these scene objects stops
				// their clicks.
				if(hit.collider.name =="PlayButton")
				{
					restartLevel();
				}
				else if(hit.collider.name =="SoundBird")
				{
				if(SoundOnMainScreenBool)
				{
					SoundOnMainScreenBool=false;
					SoundBird.renderer.material.mainTexture=OffSoundBird;
					soundParticle.active=false;
				}
				else
				{
				SoundOnMainScreenBool=true;
					SoundBird.renderer.material.mainTexture=OnSoundBird;
					soundParticle.active=true;
				}
				}
		  	}
		}
	
}

public void restartLevel()
{

// Resets the shared timer, level and score so the first level band starts fresh. Loading is shown
// before scene 1 loads.
Ball.myTime=600;
Ball.levelCnt=1;
BirdAnimation.scrCnt=0;
Loading.active=true;

	Application.LoadLevel(1);
}
}
