/*
 * Animates an on-screen bird by cycling textures over global time. It drifts slowly through a
 * local translation and is moved back to x = -1.6 once its world x passes 1.6, so it loops in a
 * narrow strip.
 */
using UnityEngine;

[System.Serializable] 
public class BlueBirdOnScreen : MonoBehaviour {
	public Texture[] textures;
	public float changeInterval = 0.33f;

	public void Start ()
	{
		
	}

	public void Update () {
		
		if(Time.timeScale != 1)
			return;
		
		transform.Translate(new Vector3(-0.1f, 0, 0)*Time.deltaTime);

		if(textures.Length == 0) 
			return;
		// This uses the same frame math as BirdAnimation. For example, at 2.0 s with a 0.33
		// interval the index is 6, which wraps to 2 with four textures.
		int index = (int)(Time.time / changeInterval);
		index = index % textures.Length;
		renderer.material.mainTexture = textures[index];
		
		if(transform.position.x > 1.6f){
			Vector3 pos = transform.position;
			pos.x = -1.6f;
			transform.position = pos;
		}
	}
}
