/*
 * Detaches the object and destroys it after 20 seconds while easing its pitch toward 45 degrees.
 * Past 5 degrees it shows pat1, and past 20 it shows pat2 and makes the rigidbody non-kinematic.
 */
using UnityEngine;

public class Enemyshipdown : MonoBehaviour
{
	float rotY;
	float speedRot;
	
	public GameObject pat1;
	public GameObject pat2;
	
	// Use this for initialization
	void Start ()
	{
		transform.parent=null;
		Destroy(gameObject,20f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// speedRot starts at 0 and eases toward 0.1, so the pitch starts changing slowly.
		speedRot=Mathf.Lerp(speedRot,0.1f,Time.deltaTime);
		rotY=Mathf.Lerp(rotY,45f,Time.deltaTime*speedRot);
		if(rotY>20){
			rigidbody.isKinematic=false;
			
			pat2.gameObject.SetActive(true);
		}
		if(rotY>5){
			pat1.gameObject.SetActive(true);
		}
		transform.eulerAngles=new Vector3(rotY,transform.eulerAngles.y,transform.eulerAngles.z);
	}
}
