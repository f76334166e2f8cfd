/*
 * Instantly makes any trigger contact tagged click_level.name_kieuvay fully opaque.
 */
using UnityEngine;

public class collider_maymay : MonoBehaviour {

	
	// Use this for initialization
	void Start () {

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag ==click_level.name_kieuvay)
		{
			iTween.FadeTo(other.gameObject,1f,0f);
		}
	}
}
