using UnityEngine;
using System.Collections;
 
/// <summary>
/// Menu camera. The upgrade view takes precedence over the level view, and either overrides the
/// timed showcase views.
/// </summary>
public class Menucam : MonoBehaviour {
Transform Player1;
public static float height = 6f;
int camview;
public static float angle;
float speed;
 float distance  = 10f;
public float heightDamping = 2f;
public float rotationDamping = 3f;
 
void Start () {
	Player1=GameObject.FindWithTag ("Playerbody").transform;
	// After a completed level camview stays 0, and no branch moves the camera until the first
	// changecam call 6 s later.
	if(!Menu.islevelcomplete){
	camview=1;
	InvokeRepeating("changecam",6,7);
	}
	else{
		InvokeRepeating("changecam",6,7);
		}
}
void changecam(){
	// The upper bound is exclusive, so this only ever picks views 2, 3 or 4.
	camview=Random.Range(2,5);
}
void Update () {
	if(Input.GetMouseButtonDown(0)){
	}
	if(Menu.isupgrade){
		// Lerp by k*deltaTime eases toward the target. At 60 fps, 1.5*0.0167 covers about 2.5% of
		// the remaining distance each frame.
		transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview5").transform.position,1.5f*Time.deltaTime);
		transform.LookAt(Player1);
		speed=0;
	}
	else if(Menu.inlevel){
	// Once on each entry to the level view: slow for half a second, then faster.
	if(speed==0)
	StartCoroutine(waitforspeed());
	transform.position=Vector3.Lerp(transform.position,GameObject.Find("camviewtop").transform.position,speed*Time.deltaTime);
	transform.LookAt(Player1);
	}
	else{
	speed=0;
	if(camview==1){
		transform.position=Vector3.Lerp(transform.position,GameObject.Find("Intro").transform.position,0.5f*Time.deltaTime);
		transform.LookAt(GameObject.Find("Body_Main01").transform);
	}
	if(camview==2){
		transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview2").transform.position,1.5f*Time.deltaTime);
		transform.LookAt(Player1);
	}
	if(camview==3){
		transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview3").transform.position,1.5f*Time.deltaTime);
		transform.LookAt(Player1);
	}
	if(camview==4){
		transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview4").transform.position,1.5f*Time.deltaTime);
		transform.LookAt(Player1);
	}
	if(camview==5){
		transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview5").transform.position,1.5f*Time.deltaTime);
		transform.LookAt(GameObject.Find("Front").transform);
	}
	if(camview==6){
		Cam ();
		// Static and never reset here, so the orbit angle carries over between menu visits.
		angle+=0.5f;
	}
	}
}
IEnumerator waitforspeed(){
	speed=0.5f;
	yield return new WaitForSeconds(0.5f);
	speed=2;
}
void Cam(){
	if (!Player1)
    return;
    // Calculate the current rotation angles
    float wantedRotationAngle = Player1.eulerAngles.y-angle;
    float wantedHeight = Player1.position.y + height;
   
    float currentRotationAngle = transform.eulerAngles.y;
    float currentHeight = transform.position.y; 

    // Damp the rotation around the y-axis
    currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

    // Damp the height
    currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

    // Convert the angle into a rotation
    Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

    // Set the position of the camera on the x-z plane to:
    // distance meters behind the target
    transform.position = Player1.position;
    // Places the camera distance units behind the target along the damped heading; height is set
    // separately.
    transform.position -= currentRotation * Vector3.forward * distance;

    // Set the height of the camera
    transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
    
    
    // Always look at the target
    transform.LookAt(Player1);
}
}
