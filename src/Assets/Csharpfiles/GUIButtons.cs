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
		slingPlane.renderer.material.mainTexture = Slingtextures[0];
		SoundToggle=MainScreen.SoundOnMainScreenBool;
	}


	public void Start ()
	{
		Camera.main.aspect = 1.3333334f;
	}

	public void restartLevel ()
	{
		Ball.myTime= 600;
		Ball.levelCnt =1;
		BirdAnimation.scrCnt=0;
		Application.LoadLevel(1);
	}
}
