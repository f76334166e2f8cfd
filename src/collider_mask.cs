/*
 * At Start, collects every object tagged with click_level.name_kieuvay and uses their number as
 * the goal. Each trigger entry from such an object fades it fully opaque, disables its collider so
 * it counts only once, hides the muiten under the matching vay child and increments count. When
 * count reaches the goal, Update deactivates this object, enables keo's collider and Animator, and
 * shows phanke with its collider off.
 */
using UnityEngine;

public class collider_mask : MonoBehaviour {
	public GameObject[] count_collider;
	public  int count ;
	public GameObject mauvay;
	public int countCollision;
	// Use this for initialization
	void Start () {
		count_collider = GameObject.FindGameObjectsWithTag (click_level.name_kieuvay);

		
		// With no tagged objects the goal is 0, so the first Update finishes at once while count
		// is 0.
		countCollision = count_collider.Length;

	}
	
	void chamche() 
	{
		
		GameObject icon = GameObject.Find ("icon");
		icon.gameObject.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		if (count == countCollision)
		{
			complete();
			count = 0;
			gameObject.SetActive(false);

			Transform keo = GameObject.Find ("icon").transform.FindChild("icon_2").transform.FindChild("keo").transform;
			keo.gameObject.GetComponent<Collider2D> ().enabled = true;
			keo.gameObject.GetComponent<Animator> ().enabled = true;
			Transform phanke = GameObject.Find ("icon").transform.FindChild("icon_2").transform.FindChild("phanke").transform;
			phanke.gameObject.SetActive (true);
			phanke.gameObject.GetComponent<Collider2D> ().enabled = false;

		}
	}
	
	void complete()
	{

	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.tag ==click_level.name_kieuvay)
		{
			if(gameObject.GetComponent<AudioSource>().isPlaying ==false)
			{
				gameObject.GetComponent<AudioSource>().Play();
			}
			Transform muiten = GameObject.Find ("vay").transform.FindChild ("vay_"+click_level.name_kieuvay).transform.FindChild ("muiten").transform;
			muiten.gameObject.SetActive (false);
			iTween.FadeTo (other.gameObject,1f,0.1f);
			other.gameObject.GetComponent<Collider2D> ().enabled = false;
			count++;
		}
		
	}
}
