/*
 * Spins the object about the down axis at 10°/s while unpaused.
 */
using UnityEngine;

[System.Serializable]
public class SunRotate : MonoBehaviour
{	
public void Start () {

}

public void Update () {
if(Time.timeScale != 1)
			return;
transform.Rotate(Vector3.down * Time.deltaTime*10);		


}
}
