using UnityEngine;

/// <summary>
/// Each hit from banla fades this piece one step. After countCollision hits it is destroyed, and
/// the static dem counts finished pieces across all instances, back to 0 once the fourth moves on.
/// </summary>
public class collider_banla : MonoBehaviour {
	public int countCollision;
	public Vector2 fromToFade;
	public  int count ;
	float unitOpacity;
	public GameObject banla;
	public static int dem;

	
	void Start () {
	}
	public static void MaskOpacity(GameObject obj, float value, float time)
	{
		iTween.FadeTo(obj,value,time);
	}

	void chamche() 
	{


		
	}
	// Update is called once per frame
	void Update () {
		if (count == 0)
			unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;

		if (count == countCollision)
			complete();
	}
	
	void complete()
	{
		countCollision=0;
		dem++;
		// The fourth finished piece moves on to the next tool set and shows the dress for the
		// current style.
		if (dem==4) {

			dem = 0;
			GameObject nhacnen = GameObject.Find ("nhacnen");
			DontDestroyOnLoad (nhacnen);
			Invoke ("chamche" ,1f);
			banla.gameObject.SetActive (false);

			Transform icon_2 = GameObject.Find ("icon").transform.FindChild ("icon_2").transform;
			icon_2.gameObject.SetActive (true);
			Transform icon_1 = GameObject.Find ("icon").transform.FindChild ("icon_1").transform;
			icon_1.gameObject.SetActive (false);
			Transform vay = GameObject.Find("vay").transform;
			foreach(Transform children in vay) {
				if (children.name=="vay_"+click_level.name_kieuvay){
				
				children.gameObject.SetActive(true);
				}
				
			}	

		}
		Destroy (gameObject);

	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.name=="banla")
		{
			banla = other.gameObject;
			if(gameObject.GetComponent<AudioSource>().isPlaying ==false)
			{
				gameObject.GetComponent<AudioSource>().Play();
			}
			// Incremented before fading, so the first hit already lands one step below
			// fromToFade.x.
			count++;
			MaskOpacity(gameObject, fromToFade.x + count * unitOpacity, 0.5f);

		}
		
	}
}
