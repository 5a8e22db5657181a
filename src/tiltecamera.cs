using UnityEngine;

/// <summary>
/// Slides the camera along local z between -6 and 6 in proportion to the speed slider, smoothed
/// over time.
/// </summary>
public class tiltecamera : MonoBehaviour
{
	float ax;
	float pz;
	public UISlider speedslider;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Slider 0 gives -6, slider 1 gives 6.
		pz=Mathf.Lerp(pz,12*speedslider.value-6,Time.deltaTime);
		transform.localPosition = new Vector3(ax,transform.localPosition.y,pz);
	}
}
