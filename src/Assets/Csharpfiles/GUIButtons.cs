/*
 * In-game UI handled through raycast clicks on named colliders: pause, sound toggle, home, and
 * cycling the slingshot texture. The pause and sound flags are static so other scripts can read
 * them. Ball reads Paused, and every script that checks Time.timeScale freezes while paused.
 */
using UnityEngine;

[System.Serializable] 
public class GUIButtons : MonoBehaviour {

	static public bool Paused = false;
	static public bool SoundToggle = true;
	public Texture PlayButton;
	public Texture ReplayButton;
	public Texture HomeButton;
	public Texture ShareButton;
    public Texture FaceBookButton;
	public Texture TwitterButton;
	public GameObject ston;
	public GameObject slingJoin;
	public object i;
	public GameObject SoundButtonObj;
	public bool lastSoundTogal=true;
	public Texture[] Slingtextures;
	public int slingTextureNo;
	public GameObject slingPlane;
	public GameObject Sling;
	public Texture SoundbtnTextureOn;
	public Texture SoundbtnTextureOff;
	public Texture PauseButton;
	public Texture Previous;
	public Texture Next;
	public GameObject Tie1;
	public GameObject Tie2;


	public void Awake ()
	{
		// Awake shows the first sling texture and takes the sound setting from MainScreen's static
		// flag. It also clears the pause flag, since a static value would otherwise stay paused
		// after a scene reload.
		slingPlane.renderer.material.mainTexture = Slingtextures[0];
		SoundToggle=MainScreen.SoundOnMainScreenBool;
		AudioListener.volume = SoundToggle ? 1 : 0;
		Paused = false;
	}


	public void Start ()
	{
		Camera.main.aspect = 1.3333334f;
	}

	/// <summary>
	/// Update has no time-scale guard, unlike the other scripts, so the pause button still responds
	/// while the time scale is 0.
	/// </summary>
	public void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if ( Physics.Raycast(ray, out hit) )
			{
				if(hit.collider.name =="PauseButton")
				{
					Paused = !Paused;
					Time.timeScale = Paused ? 0 : 1;
				}
				else if(hit.collider.name =="SoundOnScreen")
				{
					SoundToggle = !SoundToggle;
					// The sound flag is written back to MainScreen so the choice carries to the
					// main screen.
					MainScreen.SoundOnMainScreenBool = SoundToggle;
					SoundButtonObj.renderer.material.mainTexture = SoundToggle ? SoundbtnTextureOn : SoundbtnTextureOff;
					AudioListener.volume = SoundToggle ? 1 : 0;
				}
				else if(hit.collider.name =="HomeButtonPlay")
				{
					Application.LoadLevel(0);
				}
				else if(hit.collider.name =="Next")
				{
					slingTextureNo = (slingTextureNo + 1) % Slingtextures.Length;
					slingPlane.renderer.material.mainTexture = Slingtextures[slingTextureNo];
				}
				else if(hit.collider.name =="Previous")
				{
					// Length is added before the modulo so the result never goes negative. For
					// example, with three textures, Previous from index 0 gives (0 + 3 - 1) % 3 =
					// 2.
					slingTextureNo = (slingTextureNo + Slingtextures.Length - 1) % Slingtextures.Length;
					slingPlane.renderer.material.mainTexture = Slingtextures[slingTextureNo];
				}
			}
		}
	}

	/// <summary>
	/// Does the same static reset as the replay button on the game-over screen, then reloads scene
	/// 1.
	/// </summary>
	public void restartLevel ()
	{
		Ball.myTime= 600;
		Ball.levelCnt =1;
		BirdAnimation.scrCnt=0;
		Application.LoadLevel(1);
	}
}
