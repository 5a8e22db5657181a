/*
 * Moves the object forward at 30 units per second while it is above height 2. At or below that
 * height it turns gravity off, shows AraWater, pins y to 2, zeroes pitch and speeds up to 130
 * units per second.
 */
using UnityEngine;

public class ARA : MonoBehaviour 
{
	float AraPosY;
	public GameObject AraWater;
	bool bulletflag=true;
	// Use this for initialization
	void Start ()
	{
	
		AraPosY = this.transform.position.y;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (this.transform.position.y>2)
		{
			if(AraPosY<2)
			{
			}
			this.transform.Translate (this.transform.forward * Time.deltaTime*30, Space.World);
		}
		else
		{
			this.gameObject.rigidbody.useGravity=false;
			AraWater.gameObject.SetActive(true);
			this.transform.position=new Vector3(this.transform.position.x,2f,this.transform.position.z);
			this.transform.Translate (this.transform.forward * Time.deltaTime*130, Space.World);
			this.transform.eulerAngles=new Vector3(0f,this.transform.eulerAngles.y,this.transform.eulerAngles.z);
		}
	}
}
