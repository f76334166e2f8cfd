/*
 * Turns a clicked object into a scene-navigation button chosen by its own GameObject name.
 * OnMouseDown matches that name against eight fixed strings and starts one coroutine. Each
 * coroutine plays a scale pop, waits 0.5 s and loads a scene. Some coroutines also keep or destroy
 * the music, nhacnen, kieuvay and body objects across loads. The static name_kieuvay, set just
 * before laquanao loads, passes the sprite name of kieuvay on to later scenes.
 */
using UnityEngine;
using System.Collections;

public class click_level : MonoBehaviour {
	public string Name;
	public GameObject kieuvay;
	public static string name_kieuvay;
	void Start () {

		// Name is copied once here, so any name that matches no case makes clicks do nothing.
		Name = this.name;
	}
	void OnMouseDown(){
		switch(Name){
		case "play":
			StartCoroutine (WaitAndShoot());
			break;
		case "btn_go":
			StartCoroutine (WaitAndShoot1());
			break;
		case "btn-next_select_kieuvay":
			StartCoroutine (WaitAndShoot2());
			break;
		case "next_Scene3":
			StartCoroutine (WaitAndShoot3());
			break;
		case "next_makeup":
			StartCoroutine (WaitAndShoot4());
			break;
		case "show":
			StartCoroutine (WaitAndShoot5());
			break;
		case "replay":
			StartCoroutine (WaitAndShoot6());
			break;
		case "btnext_laquanao":
			StartCoroutine (WaitAndShoot7());
			break;
		}
	}
	IEnumerator WaitAndShoot () {
		// ScaleFrom starts the button at half size and grows it back over 0.2 s, and the 0.5 s
		// wait lets that finish before the scene changes.
		iTween.ScaleFrom(this.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f) ;
		yield return new WaitForSeconds (0.5f);
		GameObject music = GameObject.Find ("music");
		DontDestroyOnLoad (music);

		GameObject nhacnen = GameObject.Find ("nhacnen");
		DontDestroyOnLoad (nhacnen);

		Application.LoadLevel ("Scene1");
	}
	IEnumerator WaitAndShoot1 () {
		iTween.ScaleFrom(this.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f) ;
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("Scene2");
	}
	IEnumerator WaitAndShoot2 () {
		iTween.ScaleFrom(this.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f) ;
		yield return new WaitForSeconds (0.5f);
		GameObject nhacnen = GameObject.Find ("nhacnen");
		Destroy (nhacnen);

		// Other scripts build child names such as "vay_"+name_kieuvay and compare tags against it,
		// so these sprite names must match those objects and tags.
		name_kieuvay = kieuvay.gameObject.GetComponent<SpriteRenderer>().sprite.name;

		Application.LoadLevel ("laquanao");
	}
	IEnumerator WaitAndShoot3 () {
		
		iTween.ScaleFrom(this.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f) ;
		yield return new WaitForSeconds (0.5f);
		GameObject nhacnen = GameObject.Find ("nhacnen");
		Destroy (nhacnen);

		Application.LoadLevel ("Scene4");
	}
	IEnumerator WaitAndShoot4 () {

		iTween.ScaleFrom(this.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f) ;
		yield return new WaitForSeconds (0.5f);
		DontDestroyOnLoad (kieuvay);
		Application.LoadLevel ("Scene5");
	}
	IEnumerator WaitAndShoot5 () {

		iTween.ScaleFrom(this.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f) ;
		yield return new WaitForSeconds (0.5f);
		DontDestroyOnLoad (kieuvay);
		Transform buc = GameObject.Find("body_dressup").transform.FindChild ("buc").transform;
		buc.gameObject.SetActive (false);

		Application.LoadLevel ("show");
	}
	IEnumerator WaitAndShoot6 () {

		iTween.ScaleFrom(this.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f) ;
		yield return new WaitForSeconds (0.5f);

		GameObject body_dressup = GameObject.Find ("body_dressup");
		Destroy (body_dressup);

		GameObject body_makeup = GameObject.Find ("body_makeup");
		Destroy (body_makeup);
		// The lines after LoadLevel still run in this same resume of the coroutine, removing the
		// music and nhacnen objects that were kept alive since the play button.
		Application.LoadLevel ("intro");

		GameObject music = GameObject.Find ("music")  ;
		GameObject nhacnen = GameObject.Find ("nhacnen");
		Destroy (nhacnen);
		Destroy (music);
	}
	IEnumerator WaitAndShoot7 () {
		iTween.ScaleFrom(this.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f) ;
		yield return new WaitForSeconds (0.5f);

		Application.LoadLevel ("Scene3");
	}

}
