/*
 * Drives level progress from the shared countdown Ball.myTime. Start resets the timer to 600,
 * unpauses and clears the score. Each unpaused frame maps the timer's current 60-unit band to a
 * FrontWall background and Ball.levelCnt.
 */
using UnityEngine;

[System.Serializable]
public class LevelChange : MonoBehaviour
{
public Texture2D SeccondBack;
public Texture2D ThirdBack;
public Texture2D ForthBack;
public Texture2D FifthBack;
public Texture2D SixthBack;
public Texture2D SeventhBack;
public TextMesh StoreKitStatus;
public bool ispur;

public void Start () {

Ball.myTime=600;
Time.timeScale=1;
BirdAnimation.scrCnt=0;
StoreKitStatus.text="";
}

/// <summary>
/// Loads scene index 1.
/// </summary>
public void LoadLevel1(){
Application.LoadLevel(1);
}
public void Update () {
if(Time.timeScale!=1)
return;
// Bands run downward: 539 gives level 2 and 479 gives level 3. Levels 8 to 10 reuse the second to
// fourth backgrounds. From 540 to 600, and below 1, no branch runs, so nothing changes.
if((Ball.myTime<540)&&(Ball.myTime>=480))
	{
GameObject.Find("FrontWall").renderer.material.mainTexture = SeccondBack;
Ball.levelCnt=2;
// In the macOS editor, a frame in the level 2 band also reloads scene 1.
if(Time.timeScale==1 && Application.platform==RuntimePlatform.OSXEditor)
Application.LoadLevel(1);
}
else if((Ball.myTime<480)&&(Ball.myTime>=420))
{
GameObject.Find("FrontWall").renderer.material.mainTexture = ThirdBack;
Ball.levelCnt=3;
}
else if((Ball.myTime<420)&&(Ball.myTime>=360))
{
GameObject.Find("FrontWall").renderer.material.mainTexture = ForthBack;
Ball.levelCnt=4;
}
else if((Ball.myTime<360)&&(Ball.myTime>=300))
{
GameObject.Find("FrontWall").renderer.material.mainTexture = FifthBack;
Ball.levelCnt=5;
}
else if((Ball.myTime<300)&&(Ball.myTime>=240))
{
GameObject.Find("FrontWall").renderer.material.mainTexture = SixthBack;
Ball.levelCnt=6;
}
else if((Ball.myTime<240)&&(Ball.myTime>=180))
{
GameObject.Find("FrontWall").renderer.material.mainTexture = SeventhBack;
Ball.levelCnt=7;
}else if((Ball.myTime<180)&&(Ball.myTime>=120))
{
GameObject.Find("FrontWall").renderer.material.mainTexture = SeccondBack;
Ball.levelCnt=8;
}else if((Ball.myTime<120)&&(Ball.myTime>=60))
{
GameObject.Find("FrontWall").renderer.material.mainTexture = ThirdBack;
Ball.levelCnt=9;
}else if((Ball.myTime<60)&&(Ball.myTime>=1))
{
GameObject.Find("FrontWall").renderer.material.mainTexture = ForthBack;
// Only the last band also moves the Level object to a fixed x.
Vector3 levelPosition = GameObject.Find("Level").transform.position;
levelPosition.x=0.08008581f;
GameObject.Find("Level").transform.position=levelPosition;

Ball.levelCnt=10;
}
}
}
