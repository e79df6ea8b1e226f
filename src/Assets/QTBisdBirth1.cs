using UnityEngine;
using System;


[System.Serializable]
public class QTBisdBirth1 : MonoBehaviour
{
    /// <summary>
    /// Held as an int, so the next spawn time is truncated. For example, Time.time 7.8 gives 10, so
    /// spawns come 2 to 3 seconds apart. The first waits until Time.time reaches 1.
    /// </summary>
    public int nextBirth = 1;
	
	public GameObject bird1;
public GameObject bird2;
public GameObject bird3;
public GameObject bird4;
public GameObject bird5;
public GameObject bird6;
public GameObject bird7;
public GameObject bird8;
public GameObject bird9;
public GameObject bird10;
	
	// Use this for initialization
	public void Start ()

	{
	}
	
	public void Update () {
	if(Time.timeScale!=1)
	return;
	
	// Only y is random, from -0.4 to 3.37. x and z come from this spawner's position. A new value
	// is drawn every frame even when nothing spawns.
	float randomHeight = UnityEngine.Random.Range(-0.4f, 3.37f);
	Vector3 pos;
		// Each band of Ball.myTime 60 wide, with the upper end included, picks a pool key. For
		// example, 480 spawns Bird3. Values above 600, or 1 and below, spawn nothing.
		if (((Ball.myTime)<=600)  && ((Ball.myTime)>540))
			{
		if ( Time.time >= nextBirth ) {

                    // 3 secs
                nextBirth = (int)(Time.time + 3);
               GameObject myBirdClone1 = PoolManager.Spawn("Bird1");
                pos = transform.position;
				pos.y = randomHeight;
			
				// Any exception from setting the position is printed and swallowed. nextBirth has
				// already advanced, so the next attempt waits a full interval.
				try{		
				myBirdClone1.transform.position =pos;
				}
				catch (Exception e) {
    				// Variable e will contain the thrown object after a catch,
    				// so you can output a message like this:
    				print(e.Message);
				}
				}
				}
				else if (((Ball.myTime)<=540)  && ((Ball.myTime)>480))
				{
				if ( Time.time >= nextBirth ) {

                    // 3 secs
                nextBirth = (int)(Time.time + 3);
               // Every band reuses the same nextBirth, so moving into a new band does not reset
               // the interval.
               GameObject myBirdClone2 = PoolManager.Spawn("Bird2");
                pos = transform.position;
				pos.y = randomHeight;
			
				try{		
				myBirdClone2.transform.position =pos;
				}
				catch (Exception e) {
    				// Variable e will contain the thrown object after a catch,
    				// so you can output a message like this:
    				print(e.Message);
				}
				}
				}
			
	else if (((Ball.myTime)<=480)  && ((Ball.myTime)>420))
				{
				if ( Time.time >= nextBirth ) {

                    // 3 secs
                nextBirth = (int)(Time.time + 3);
               GameObject myBirdClone3 = PoolManager.Spawn("Bird3");
                pos = transform.position;
				pos.y = randomHeight;
			
				try{		
				myBirdClone3.transform.position =pos;
				}
				catch (Exception e) {
    				// Variable e will contain the thrown object after a catch,
    				// so you can output a message like this:
    				print(e.Message);
				}
				}
				}
				
				else if (((Ball.myTime)<=420)  && ((Ball.myTime)>360))
				{
				if ( Time.time >= nextBirth ) {

                    // 3 secs
                nextBirth = (int)(Time.time + 3);
               GameObject myBirdClone4 = PoolManager.Spawn("Bird4");
                pos = transform.position;
				pos.y = randomHeight;
			
				try{		
				myBirdClone4.transform.position =pos;
				}
				catch (Exception e) {
    				// Variable e will contain the thrown object after a catch,
    				// so you can output a message like this:
    				print(e.Message);
				}
				}
				}
				
				else if (((Ball.myTime)<=360)  && ((Ball.myTime)>300))
				{
				// Pool keys do not follow numeric order here. This band uses Bird7, then Bird6 and
				// Bird5 follow.
				if ( Time.time >= nextBirth ) {

                    // 3 secs
                nextBirth = (int)(Time.time + 3);
               GameObject myBirdClone7 = PoolManager.Spawn("Bird7");
                pos = transform.position;
				pos.y = randomHeight;
			
				try{		
				myBirdClone7.transform.position =pos;
				}
				catch (Exception e) {
    				// Variable e will contain the thrown object after a catch,
    				// so you can output a message like this:
    				print(e.Message);
				}
				}
				}

else if (((Ball.myTime)<=300)  && ((Ball.myTime)>240))
				{
				if ( Time.time >= nextBirth ) {
                    // 3 secs
                nextBirth = (int)(Time.time + 3);
               GameObject myBirdClone6 =  PoolManager.Spawn("Bird6");
                pos = transform.position;
				pos.y = randomHeight;
			
				try{		
				myBirdClone6.transform.position =pos;
				}
				catch (Exception e) {
    				// Variable e will contain the thrown object after a catch,
    				// so you can output a message like this:
    				print(e.Message);
				}
				}
				}
				
				else if (((Ball.myTime)<=240)  && ((Ball.myTime)>180))
				{
				if ( Time.time >= nextBirth ) {
                    // 3 secs
                nextBirth = (int)(Time.time + 3);
               	GameObject myBirdClone5 = PoolManager.Spawn("Bird5");
				                pos = transform.position;
				pos.y = randomHeight;
			
				try{		
				myBirdClone5.transform.position =pos;
				}
				catch (Exception e) {
    				// Variable e will contain the thrown object after a catch,
    				// so you can output a message like this:
    				print(e.Message);
				}
				
				}
				}
				
				else if (((Ball.myTime)<=180)  && ((Ball.myTime)>120))
				{
				if ( Time.time >= nextBirth ) {
                    // 3 secs
                nextBirth = (int)(Time.time + 3);
               	GameObject myBirdClone8 = PoolManager.Spawn("Bird8");
                pos = transform.position;
				pos.y = randomHeight;
			
				try{		
				myBirdClone8.transform.position =pos;
				}
				catch (Exception e) {
    				// Variable e will contain the thrown object after a catch,
    				// so you can output a message like this:
    				print(e.Message);
				}
				}
				}
				
				else if (((Ball.myTime)<=120)  && ((Ball.myTime)>60))
				{
				if ( Time.time >= nextBirth ) {
                    // 3 secs
                nextBirth = (int)(Time.time + 3);
               	GameObject myBirdClone9 =  PoolManager.Spawn("Bird9");
                pos = transform.position;
				pos.y = randomHeight;
			
				try{		
				myBirdClone9.transform.position =pos;
				}
				catch (Exception e) {
    				// Variable e will contain the thrown object after a catch,
    				// so you can output a message like this:
    				print(e.Message);
				}
				}
				}
				
				else if (((Ball.myTime)<=60)  && ((Ball.myTime)>1))
				{
				if ( Time.time >= nextBirth ) {
                    // 3 secs
                nextBirth = (int)(Time.time + 3);
               GameObject myBirdClone10 = PoolManager.Spawn("Bird10");
                pos = transform.position;
				pos.y = randomHeight;
				try{		
				myBirdClone10.transform.position =pos;
				}
				catch (Exception e) {
    				// Variable e will contain the thrown object after a catch,
    				// so you can output a message like this:
    				print(e.Message);
				}
				}
				}
			
				}
	
}
