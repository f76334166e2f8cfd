/*
 * Swaps in the chicatxong sprite on any trigger contact whose tag equals click_level.name_kieuvay.
 */
using UnityEngine;

public class collider_keo : MonoBehaviour {
	public Sprite chicatxong;
	void Start () {

	}
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag==click_level.name_kieuvay)
		{
			other.gameObject.GetComponent<SpriteRenderer>().sprite = chicatxong;
		}
	}
}
