using UnityEngine;

/// <summary>
/// Fabric swatch of Scene3. Clicking it makes its own name the colour that click_maymay sews in
/// Scene4.
/// </summary>
public class load_vai : MonoBehaviour {
	public static string Name_mau;
	void OnMouseDown(){
		Name_mau = this.name;
	}
}
