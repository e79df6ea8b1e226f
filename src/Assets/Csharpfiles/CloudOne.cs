/*
 * Scrolls a cloud left at 2 units per second. Once it reaches x = -24 it wraps it back to x =
 * 16.32, so it loops across the sky.
 */
using UnityEngine;

public class CloudOne : MonoBehaviour {

	public bool LeftToRight = true;
	
	public void Start(){
		
	}
	
	public void Update() {
		
		if(Time.timeScale != 1)
			return;
		
		if(transform.position.x <= -24){
			Vector3 pos = transform.position;
			pos.x = 16.32118f;
			transform.position = pos;
			
		}
		transform.Translate(new Vector3(-2, 0 , 0)*Time.deltaTime);
	}
}
