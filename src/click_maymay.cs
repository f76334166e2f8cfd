/*
 * Drives a four-click animation sequence keyed by click_level.name_kieuvay and load_vai.Name_mau,
 * which must both be set before Start builds the vay path. Each click plays this object's sound,
 * turns off its collider, enables maymay's Animator and plays the vay state named kieuvay_count.
 * An Invoke then calls chamche after a delay that depends on name_kieuvay and count. After clicks
 * 1 to 3, chamche re-arms the button. After the fourth it runs the finish: nhacnen pauses and
 * later resumes, nv scales in and out, the children of next appear, and the chosen vay_mau under
 * catxong fades out while its twin under vay_finish fades in.
 */
using UnityEngine;

public class click_maymay : MonoBehaviour {
	/// <summary>
	/// Clicks so far. Once count reaches 4 the finish never re-enables the collider, so counting
	/// stops there.
	/// </summary>
	public int count ;
	public GameObject maymay;
	public GameObject vay;
	void Start () {
		// Path example: name_kieuvay "3" with Name_mau "x" resolves catxong/vay_3/vay_mau_x.
		vay = GameObject.Find ("catxong").transform.FindChild ("vay_"+click_level.name_kieuvay).transform.FindChild ("vay_mau_"+load_vai.Name_mau).gameObject;

	}
	void chamche5(){
		GameObject nv = GameObject.Find ("nv");
		iTween.ScaleTo (nv.gameObject,new Vector3(0f,0f,0f),1f);

	}
	/// <summary>
	/// Runs 3 s into the finish: it grows nv to full size over 1 s and schedules chamche5, which
	/// shrinks nv back to zero 5 s later, at 8 s.
	/// </summary>
	void chamche2(){
		Invoke ("chamche5" , 5f);
		GameObject nv = GameObject.Find ("nv");
		iTween.ScaleTo (nv.gameObject,new Vector3(1f,1f,1f),1f);
	}
	/// <summary>
	/// Runs 7.5 s into the finish and resumes the nhacnen AudioSource that chamche paused.
	/// </summary>
	void chamche3(){
		GameObject nhacnen= GameObject.Find ("nhacnen");
		nhacnen.gameObject.GetComponent<AudioSource>().Play ();
	}
	void chamche(){
		// This branch runs from the call scheduled by the fourth click, because the collider stays
		// off until each scheduled call arrives.
		if (count==4)
		{
			GameObject nhacnen= GameObject.Find ("nhacnen");
			nhacnen.gameObject.GetComponent<AudioSource>().Pause ();
			Invoke ("chamche3" , 7.5f);
			Invoke ("chamche2" , 3f);
			Transform bg2 = GameObject.Find ("bg").transform.FindChild ("bg2").transform;
			bg2.gameObject.SetActive (true);
			// Deactivating the parent hides this button and everything else under that parent for
			// the rest of the scene.
			transform.parent.gameObject.SetActive (false);
			vay.gameObject.GetComponent<Animator>().Play ("dungyen");
			Transform next = GameObject.Find ("next").transform;
			foreach(Transform children in next) {
				children.gameObject.SetActive(true);
			}
			GameObject catxong = GameObject.Find ("catxong");
			// catxong and vay_finish share this position, so the two fades below overlap in place.
			catxong.transform.localPosition = new Vector3 (-0.52f, 1.02f, 0f);

			
			GameObject vay_finish = GameObject.Find ("vay_finish");
			vay_finish.transform.localPosition = new Vector3 (-0.52f, 1.02f, 0f);
			Transform vay_finish_kieuvay = GameObject.Find ("vay_finish").transform.FindChild("vay_"+click_level.name_kieuvay).transform;
			// Only the child named for Name_mau fades in, to full opacity over 3 s, while the
			// matching catxong child below fades out over the same 3 s.
			foreach(Transform children in vay_finish_kieuvay) {
				if(children.name=="vay_mau_"+load_vai.Name_mau)
				{
					iTween.FadeTo(children.gameObject,1f,3f);
				}
			}
			Transform catxong_kieuvay = GameObject.Find ("catxong").transform.FindChild("vay_"+click_level.name_kieuvay).transform;
			foreach(Transform children in catxong_kieuvay) {
				if(children.name=="vay_mau_"+load_vai.Name_mau)
				{
					children.transform.localScale= new Vector3 (1f,1f,1f);
					iTween.FadeTo(children.gameObject,0f,3f);
				}
			}





		}
		else
		{


			// Re-arm branch for clicks 1 to 3: it stops the click sound, accepts the next click
			// and freezes maymay until that click.
			gameObject.gameObject.GetComponent<AudioSource>().Pause ();
			gameObject.gameObject.GetComponent<Collider2D> ().enabled =true;
			maymay.gameObject.GetComponent<Animator>().enabled =false;
		}
	}
	// Update is called once per frame
	void Update () {


	
	}
	void OnMouseDown(){
		count ++;

		gameObject.gameObject.GetComponent<AudioSource>().Play ();
			// The collider stays off until chamche runs, so clicks made while the animation plays
			// are ignored.
			gameObject.gameObject.GetComponent<Collider2D> ().enabled =false;
		maymay.gameObject.GetComponent<Animator>().enabled =true;
		// State name example: name_kieuvay "2" on the third click plays "2_3".
		vay.gameObject.GetComponent<Animator>().Play (click_level.name_kieuvay+"_"+count);

		// Delays for clicks 2 to 4 by name_kieuvay; for example "4" waits 5.1, 6 and 6.6 s. Any
		// value outside "1" to "6" schedules nothing, so the collider stays off.
		if (click_level.name_kieuvay=="1" &&count==2) {
			Invoke("chamche" ,5.1f);
		}
		else if (click_level.name_kieuvay=="1" &&count==3) {
			Invoke("chamche" ,4.1f);
		}
		else if (click_level.name_kieuvay=="1" &&count==4) {
			Invoke("chamche" ,4.3f);
		}
		else 
         
        if (click_level.name_kieuvay=="2" &&count==2) {
			Invoke("chamche" ,5f);
		}
		else if (click_level.name_kieuvay=="2" &&count==3) {
			Invoke("chamche" ,4.5f);
		}
		else if (click_level.name_kieuvay=="2" &&count==4) {
			Invoke("chamche" ,4.7f);
		}
		else 

        if (click_level.name_kieuvay=="3" &&count==2) {
			Invoke("chamche" ,4.5f);
		}
		else if (click_level.name_kieuvay=="3" &&count==3) {
			Invoke("chamche" ,4.5f);
		}
		else if (click_level.name_kieuvay=="3" &&count==4) {
			Invoke("chamche" ,6.7f);
		}
		else 
        if (click_level.name_kieuvay=="4" &&count==2) {
			Invoke("chamche" ,5.1f);
		}
		else if (click_level.name_kieuvay=="4" &&count==3) {
			Invoke("chamche" ,6f);
		}
		else if (click_level.name_kieuvay=="4" &&count==4) {
			Invoke("chamche" ,6.6f);
		}
		else 
        if (click_level.name_kieuvay=="5" &&count==2) {
			Invoke("chamche" ,4.1f);
		}
		else if (click_level.name_kieuvay=="5" &&count==3) {
			Invoke("chamche" ,4.1f);
		}
		else if (click_level.name_kieuvay=="5" &&count==4) {
			Invoke("chamche" ,5.4f);
		}
		else 
        if (click_level.name_kieuvay=="6" &&count==2) {
			Invoke("chamche" ,6.1f);
		}
		else if (click_level.name_kieuvay=="6" &&count==3) {
			Invoke("chamche" ,4.1f);
		}
		else if (click_level.name_kieuvay=="6" &&count==4) {
			Invoke("chamche" ,4.7f);
		}

		// First click only: it sets catxong to full scale at (-3.47, 1.02), hides muiten and
		// schedules chamche after 4 s, or after 5 s for "2" to "6".
		if (click_level.name_kieuvay=="1") {
			if(count==1)
			{
				GameObject catxong = GameObject.Find ("catxong");
				catxong.transform.localScale = new Vector3 (1f, 1f, 1f);
				catxong.transform.localPosition = new Vector3 (-3.47f, 1.02f, 0f);
				Invoke ("chamche" , 4f);
				Transform muiten = GameObject.Find ("bg_maymay").transform.FindChild ("muiten").transform;
				muiten.gameObject.SetActive (false);
			}
		}
		if (click_level.name_kieuvay=="2") {
			if(count==1)
			{
				GameObject catxong = GameObject.Find ("catxong");
				catxong.transform.localScale = new Vector3 (1f, 1f, 1f);
				catxong.transform.localPosition = new Vector3 (-3.47f, 1.02f, 0f);
				Invoke ("chamche" , 5f);
				Transform muiten = GameObject.Find ("bg_maymay").transform.FindChild ("muiten").transform;
				muiten.gameObject.SetActive (false);
			}
		}
		if (click_level.name_kieuvay=="3") {
			if(count==1)
			{
				GameObject catxong = GameObject.Find ("catxong");
				catxong.transform.localScale = new Vector3 (1f, 1f, 1f);
				catxong.transform.localPosition = new Vector3 (-3.47f, 1.02f, 0f);
				Invoke ("chamche" , 5f);
				Transform muiten = GameObject.Find ("bg_maymay").transform.FindChild ("muiten").transform;
				muiten.gameObject.SetActive (false);
			}
		}
		if (click_level.name_kieuvay=="4") {
			if(count==1)
			{
				GameObject catxong = GameObject.Find ("catxong");
				catxong.transform.localScale = new Vector3 (1f, 1f, 1f);
				catxong.transform.localPosition = new Vector3 (-3.47f, 1.02f, 0f);
				Invoke ("chamche" , 5f);
				Transform muiten = GameObject.Find ("bg_maymay").transform.FindChild ("muiten").transform;
				muiten.gameObject.SetActive (false);
			}
		}
		if (click_level.name_kieuvay=="5") {
			if(count==1)
			{
				GameObject catxong = GameObject.Find ("catxong");
				catxong.transform.localScale = new Vector3 (1f, 1f, 1f);
				catxong.transform.localPosition = new Vector3 (-3.47f, 1.02f, 0f);
				Invoke ("chamche" , 5f);
				Transform muiten = GameObject.Find ("bg_maymay").transform.FindChild ("muiten").transform;
				muiten.gameObject.SetActive (false);
			}
		}
		if (click_level.name_kieuvay=="6") {
			if(count==1)
			{
				GameObject catxong = GameObject.Find ("catxong");
				catxong.transform.localScale = new Vector3 (1f, 1f, 1f);
				catxong.transform.localPosition = new Vector3 (-3.47f, 1.02f, 0f);
				Invoke ("chamche" , 5f);
				Transform muiten = GameObject.Find ("bg_maymay").transform.FindChild ("muiten").transform;
				muiten.gameObject.SetActive (false);
			}
		}
	}

}
