using UnityEngine;
using System.Collections;

public class hieuung_button : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	
	{
	
	}

	void OnMouseDown(){
		
		StartCoroutine (WaitAndShoot());
		
	}


	/// <summary>
	/// This is the same press effect as click_level with no scene change. The wait has nothing
	/// after it.
	/// </summary>
	IEnumerator WaitAndShoot () {
		iTween.ScaleFrom(this.gameObject, new Vector3(0.5f, 0.5f, 0f), 0.2f) ;
		yield return new WaitForSeconds (0.5f);
	}
	// Update is called once per frame
	void Update ()
		
	{
	
	}




}
