/*
 * Runs the slingshot and the level clock. Each frame it turns the mouse position into a
 * world-space aim vector. On the mouse press it uses a raycast to decide whether the click may
 * fire. While the button is held, the pouch and the rubber band follow the mouse. On release it
 * launches a stone and snaps the band back. It also counts down the shared static timer, shows the
 * score and level, and loads the game-over scene when time runs out.
 */
using UnityEngine;

public class Ball : MonoBehaviour{
	
	
	
	/// <summary>
	/// True when the last press hit a collider that is not one of the named UI buttons. Holding and
	/// releasing act only while it is true. A press that hits nothing leaves the previous value.
	/// </summary>
	public bool wrongClick;	
	public GameObject StonOnPosition;
	public GameObject ston;
	public GameObject sJoinR;
	public GameObject sJoinL;
	public GameObject sTie1;
	public GameObject sTie2;
	public GameObject rubberJoin;
	public Texture2D elasticTexture;
	public LineRenderer lineRenderer;
	public GameObject target;
	public TextMesh score;
	public TextMesh tm;
	/// <summary>
	/// Seconds left in the game. The value is static, so it carries across scene loads and is only
	/// reset to 600 by the replay paths in FScore and GUIButtons.
	/// </summary>
	static public float myTime = 600;
	static public int ballCnt;
	static public int levelCnt = 1;
	public AudioClip Robberclip;
	public AudioClip RobberStrech;
	public int timeMinut;
	public int timeSec;
	public TextMesh level;

	
	
	public void Start ()
	{
		// Only the level counter is reset here. The timer keeps running from whatever value it
		// held before.
		levelCnt = 1;
		sTie1.transform.position= new Vector3(0.02776813f, 0.8554283f, -23.56803f);
		sTie2.transform.position= new Vector3(-0.01951568f, 0.8550854f, -23.56803f);

		// The band is drawn as a four-point polyline: left anchor, the two pouch ties, right
		// anchor. That order is reused each time the line is refreshed.
		lineRenderer = (LineRenderer)gameObject.AddComponent(typeof(LineRenderer));
		lineRenderer.material = new Material(Shader.Find("Unlit/Texture"));
		lineRenderer.material.mainTexture = elasticTexture;
		lineRenderer.SetWidth(0.006f, 0.006f);
		lineRenderer.SetVertexCount(4);
		lineRenderer.SetPosition(0, sJoinL.transform.position);
		lineRenderer.SetPosition(1, sTie1.transform.position);
		lineRenderer.SetPosition(2, sTie2.transform.position);
		lineRenderer.SetPosition(3, sJoinR.transform.position);
	}
	
	
	public void Update () {
		
		// Any time scale other than 1 freezes the slingshot, including pause, where GUIButtons
		// sets the scale to 0.
		if(Time.timeScale != 1)
			return;
		
		score.text = ""+ (BirdAnimation.scrCnt);

		Vector3 pos = Input.mousePosition;
		// The z given to ScreenToWorldPoint works out to camera.z - ball.z - 5. The aim vector r
		// therefore points from the ball toward a spot on a plane five units nearer the camera's
		// side.
		pos.z = -( this.transform.position.z - Camera.mainCamera.transform.position.z+5);
		Vector3 p = Camera.mainCamera.ScreenToWorldPoint(pos);
		Vector3 r = p - transform.position;
		

		if(Input.GetMouseButtonDown(0)){
			
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
			
				// Clicks on these UI colliders are kept from also firing a stone on release.
				if(hit.collider.name=="Next" || hit.collider.name=="Previous" || hit.collider.name=="SlingSelect" || hit.collider.name=="HomeButtonPlay" || hit.collider.name=="SoundOnScreen" || hit.collider.name=="PauseButton")
					wrongClick = false;
				else
					wrongClick = true;
			}
		}
		
		if(Input.GetMouseButtonUp(0)  && !GUIButtons.Paused && wrongClick){
			wrongClick = true;
			
			GameObject stone = (GameObject)Instantiate(ston, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z-0.2f), this.transform.rotation);
					
			// The launch force is the aim vector with its z flipped, times 300. The stone is
			// spawned 0.2 units toward negative z from the ball.
			stone.rigidbody.AddForce(new Vector3(r.x,r.y,-r.z)*300);
			// The ties, pouch and loaded-stone marker go back to fixed rest positions, and the
			// band is redrawn through them.
			sTie1.transform.position= new Vector3(0.02776813f, 0.8554283f, -23.56803f);
			sTie2.transform.position= new Vector3(-0.01951568f, 0.8550854f, -23.56803f);
			rubberJoin.transform.position= new Vector3(0.004280498f, 0.8578395f, -23.56204f);
			StonOnPosition.transform.position= new Vector3( -0.5764076f ,0.8452284f ,-23.59284f);
			lineRenderer.SetWidth(0.006f, 0.006f);
			lineRenderer.SetPosition(0, sJoinL.transform.position);
			lineRenderer.SetPosition(1, sTie1.transform.position);
			lineRenderer.SetPosition(2, sTie2.transform.position);
			lineRenderer.SetPosition(3, sJoinR.transform.position);
			ballCnt ++;
			AudioSource.PlayClipAtPoint(Robberclip, this.transform.position);
		}
		
		// On the release frame GetKey is already false, so only the launch branch above runs
		// there.
		if(Input.GetKey(KeyCode.Mouse0)  && !GUIButtons.Paused && wrongClick){
			
			Vector3 pos1 = Input.mousePosition;
			// A smaller depth offset (0.5) than the aim point is used here, so the pouch tracks
			// the mouse x on a plane nearer the ball.
			pos1.z = -( this.transform.position.z - Camera.mainCamera.transform.position.z+0.5f);
			Vector3 p1 = Camera.mainCamera.ScreenToWorldPoint(pos1);
			Vector3 r1 = p1 - transform.position;
			sTie1.transform.position= new Vector3(r1.x+0.02f, 0.8544025f, -23.37369f);
			sTie2.transform.position= new Vector3(r1.x-0.02f, 0.8544025f, -23.37369f);
			rubberJoin.transform.position= new Vector3(r1.x, 0.8578395f, -23.37369f);
			StonOnPosition.transform.position= new Vector3( r1.x ,0.8578395f ,-23.41369f);
			
			// The target marker sits at four times the aim offset, on the far plane at z = -45.
			target.transform.position = new Vector3(r.x*4, r.y*4, -45);
			
			lineRenderer.SetWidth(0.006f, 0.006f);
			lineRenderer.SetVertexCount(4);
			lineRenderer.SetPosition(0, sJoinL.transform.position);
			lineRenderer.SetPosition(1, sTie1.transform.position);
			lineRenderer.SetPosition(2, sTie2.transform.position);
			lineRenderer.SetPosition(3, sJoinR.transform.position);
		}
	
		myTime -= Time.deltaTime;
		
		// The cast happens before the divide. For example, 125.7 s gives 125, so 2 minutes and 5
		// seconds, shown as "2:05".
		timeMinut = (int)myTime/60;
		timeSec = (int)myTime%60;
		if(timeSec < 10)
		tm.text =""+ timeMinut +":0"+ timeSec;
		else
		tm.text =""+ timeMinut +":"+ timeSec;
		
		level.text = ""+ levelCnt;
		
		if(myTime <=0){	
			Application.LoadLevel("FinalGameOver");
		}		
	}
}
