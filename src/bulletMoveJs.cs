using UnityEngine;

/// <summary>
/// Bullet speed grows by speedMulti each frame up to speedMax.
/// </summary>
public class bulletMoveJs : MonoBehaviour {
	
	
	//Tam thoi gian
	public float lifetime = 10;
	
	//Tam van toc
	public float speedMax = 10000;	
	public float speed = 1000;
	public float speedMulti = 1000;
	// Use this for initialization
	void Start ()
	{
		Destroy(gameObject, lifetime);
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(speed < speedMax){
			speed = speed + speedMulti;
		}
		
		transform.Translate(transform.forward * speed * Time.deltaTime, Space.World);
	}
}
