using UnityEngine;

/// <summary>
/// Next and back toggle count between 0 and 1 with wraparound. Only the child named "icon"+count
/// under icon_1 stays active. count is static so next and back share it, and Start sets it back
/// to 0 so each visit of the scene begins on icon0.
/// </summary>
public class click_nexback : MonoBehaviour {
	public static int count ;
	public GameObject binhxit;
		void Start () {
		count = 0;
	}
	void OnMouseDown(){

		if (name == "next") {
			count ++;
			if(count>1){
				count=0;
			}
		}
		else {
			count --;
			if(count<0){
				count=1;
			}
		}
		Transform icon_1 = GameObject.Find ("icon").transform.FindChild("icon_1").transform;
		foreach(Transform children in icon_1) {
			if(children.name =="icon"+count)
			{
				children.gameObject.SetActive(true);
			}
			else
			{
				children.gameObject.SetActive(false);
			}
		}
	}





}
