using UnityEngine;

[System.Serializable]
public class Silling : MonoBehaviour
{
// Use this for initialization
public void Start () {

}

// Update is called once per frame
public void Update () {

}
public void OnTriggerEnter (Collider myTrig) {
// Matching is by clone name, so only instantiated balloons with these exact names are destroyed.
if(myTrig.gameObject.name=="Ballon1(Clone)" ||myTrig.gameObject.name=="Ballon2(Clone)" ||myTrig.gameObject.name=="Ballon2(Clone)")
Destroy(myTrig.gameObject);

}
}
