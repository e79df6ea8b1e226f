/*
 * Game-over screen: it fixes the camera aspect to 4:3 and shows the final shared score. Clicking
 * the replay collider resets the static timer, level and score before loading scene 1. Clicking
 * the home collider loads scene 0.
 */
using UnityEngine;

public class FScore : MonoBehaviour {
	
	public TextMesh scr;


	public void Start ()
	{
		Camera.main.aspect = 1.3333334f;
		scr.text = "" + (BirdAnimation.scrCnt);
	}


	public void Update ()
	{
		
		if(Time.timeScale != 1)
			return;
		
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				if(hit.collider.name=="ReplayOnGameOver"){
					// These statics persist across scene loads, so they must be reset here or the
					// new game would keep the old clock and score.
					Ball.myTime = 600;
					Ball.levelCnt=1;
					BirdAnimation.scrCnt=0;
					Application.LoadLevel(1);
				}
				
				if(hit.collider.name=="HomeOnGameOver"){
					Application.LoadLevel(0);
				}
			}
		}
	}
}
