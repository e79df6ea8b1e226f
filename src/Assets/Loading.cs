using UnityEngine;

/// <summary>
/// Holds a label and a counter; Start, Update and animation do nothing.
/// </summary>
[System.Serializable]
public class Loading : MonoBehaviour {
	
	public GUIText label;
	public int i = 0;
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	}

	public void animation(){
	}
}
