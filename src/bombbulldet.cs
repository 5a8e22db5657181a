using UnityEngine;

/// <summary>
/// Moves forward until it drops to height 0 or lower, then stays in place.
/// </summary>
public class bombbulldet : MonoBehaviour {

	float AraPosY;
	
	// Use this for initialization
	void Start () {
		AraPosY = this.transform.position.y;
		
		transform.parent=null;
	}
	
	// Update is called once per frame
	void Update () {
		if (this.transform.position.y>0)
		{
	
		// AraPosY is updated here but never read.
		AraPosY=Mathf.Lerp(AraPosY,0,Time.deltaTime * Random.Range(50,100));
			
	this.transform.Translate(this.transform.forward * Time.deltaTime*30, Space.World);

		}
	}
}
