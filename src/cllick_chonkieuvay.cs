using UnityEngine;

public class cllick_chonkieuvay : MonoBehaviour {
	public GameObject kieuvay;
	public Sprite[] kv;
	/// <summary>
	/// Static so the choice is shared by the next and back buttons. It wraps within 0 to 5, so kv
	/// needs six sprites. Start sets it back to 0, the first style, for each visit of the scene.
	/// </summary>
	public static int count ;
	void Start () {
		count = 0;

	}
	void OnMouseDown(){

		if (name == "next") {
			count ++;
			if(count>5){
				count=0;
			}
		}
		else {
			count --;
			if(count<0){
				count=5;
			}
		}

		kieuvay.gameObject.GetComponent<SpriteRenderer>().sprite = kv[count];

	}

	// Update is called once per frame
	void Update () {
	
	}
}
