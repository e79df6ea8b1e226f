/*
 * Aims a weapon at the mouse and fires the chosen one. Each unpaused frame it sets its z rotation
 * from the target's screen position toward the cursor. Scroll input steps a static counter that
 * cycles four weapon icons, and a left click fires the chosen weapon.
 */
using UnityEngine;

[System.Serializable]
public class Look : MonoBehaviour
{
	public static int ScrollCnt;
	public int weponValue;
	
	public GUITexture weaponUsedImage; 
	public Rigidbody GrenedPrefab;
	public Rigidbody MissilePrefab;
	public Rigidbody RocketLauncher;
	
	public Vector3 mouse_pos;
	public Transform target;
	public Vector3 object_pos;
	public float angle;
	public float dis;
	
	public ParticleEmitter shoot;
	public AudioClip Assult; 
	public AudioClip Rocket; 
	public GameObject tar;
	
	public void start () {
	}

public void Update () {
if(Time.timeScale!=1)
return;

		Quaternion rotation = transform.rotation;
		rotation.x = 15.19085f;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.y = 299.045f;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.z = 340.1716f;
		transform.rotation = rotation;
		dis = Vector3.Distance(GameObject.Find("Main Camera").transform.position, transform.position);
	mouse_pos = Input.mousePosition;
	object_pos = Camera.main.WorldToScreenPoint(target.position);
	mouse_pos.x = mouse_pos.x - object_pos.x;
	mouse_pos.y = mouse_pos.y - object_pos.y;
	// Example: with the cursor 100 px right of and 100 px above the target, atan2 gives 45°, so
	// the z rotation becomes 45 - 230 = -185°.
	angle = Mathf.Atan2 (mouse_pos.y, mouse_pos.x) * Mathf.Rad2Deg;
	transform.rotation = Quaternion.Euler(0, 0, angle-230);
	
	
	// Any scroll movement, up or down, adds one. ScrollCnt is static, so all instances share it.
	// After five scroll events weponValue is 1, which shows the grenade icon.
	if(Input.GetAxis ("Mouse ScrollWheel") != 0){
			ScrollCnt+=1;
			weponValue = ScrollCnt % 4;
			Debug.Log("Value of Scrool: "+ScrollCnt+" Value of Wepon is: "+weponValue);
			
			switch (weponValue){
		
		case 0 :
		weaponUsedImage.texture = (Texture)Resources.Load("AssultRifle");
				break;
		
		case 1 :
		weaponUsedImage.texture = (Texture)Resources.Load("Grened");
				break;
				
		case 2 :
		weaponUsedImage.texture = (Texture)Resources.Load("RocketLauncher");
			break;
			
		case 3 :
		weaponUsedImage.texture = (Texture)Resources.Load("Strom");
				break;
	}
	
	
	}
	
	
	// Value 3 only logs and fires nothing.
	if(Input.GetMouseButtonDown(0)){
		switch (weponValue){
		
		case 0 : Debug.Log("Assult Rifel");
			FireOneShot();
			break;
		
		case 1 : Debug.Log("Grenade Launcher");
			GrenedLaunch();
			break;
			
		case 2 : Debug.Log("Rocket Launcher");
			RocketLaunch();
			break;
			
		case 3 : Debug.Log("Thunder Strom");
			 break;
			
		default: Debug.Log("NOTHING");
			break;

	}
	}

}

public void FireOneShot()	
	{
		Instantiate(shoot,transform.position, transform.rotation);
	Vector3 mousePosition = Input.mousePosition;
	// This gives z = camera z + 14 - object z, the depth ScreenToWorldPoint uses from the camera.
	// With the camera at z -10 and the object at 0, the depth is 4.
	mousePosition.z = -(transform.position.z - Camera.mainCamera.transform.position.z - 14);
	Vector3 worldPosition = Camera.mainCamera.ScreenToWorldPoint(mousePosition);
	Vector3 heading = worldPosition - transform.position;
	
	AudioSource.PlayClipAtPoint(Assult,transform.position);
	}

public void GrenedLaunch(){
Vector3 mousePosition = Input.mousePosition;
	mousePosition.z = -(transform.position.z - Camera.mainCamera.transform.position.z - 14);
	Vector3 worldPosition = Camera.mainCamera.ScreenToWorldPoint(mousePosition);
	Vector3 heading = worldPosition - transform.position;
	Rigidbody grenade = (Rigidbody)Instantiate(GrenedPrefab, transform.position, transform.rotation);
	// The heading is not normalized, so a click farther from the launcher gives a bigger force:
	// the distance times 300.
	grenade.AddForce(heading*300);
}
public void RocketLaunch(){
Vector3 mousePosition = Input.mousePosition;
	mousePosition.z = -(transform.position.z - Camera.mainCamera.transform.position.z - 14);
	Vector3 worldPosition = Camera.mainCamera.ScreenToWorldPoint(mousePosition);
	Vector3 heading = worldPosition - transform.position;
	Rigidbody missile = (Rigidbody)Instantiate(MissilePrefab, transform.position, transform.rotation);
	missile.AddForce(heading*300);
			
	AudioSource.PlayClipAtPoint(Rocket,transform.position);
	
		}
}
