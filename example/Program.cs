// The start: does the Unity player's part for the opening of the game (intro, Scene1, Scene2),
// building each scene's objects by hand, since the scenes themselves are not here.
using System;
using UnityEngine;

static class Program {
	/// <summary>
	/// Every object gets a Collider2D, since Engine.Click sends OnMouseDown only to an active
	/// object with an enabled one.
	/// </summary>
	static GameObject Tao(string ten) {
		GameObject vat = new GameObject(ten);
		vat.AddComponent<Collider2D>();
		return vat;
	}

	static void Main() {
		Tao("play").AddComponent<click_level>();
		new GameObject("music").AddComponent<AudioSource>().Play();
		new GameObject("nhacnen").AddComponent<AudioSource>().Play();
		// One frame first, so Engine.Step calls Start on the scripts just added before the click
		// reaches them.
		Engine.Step(0.02f);
		Engine.Click(GameObject.Find("play"));
		// Fifty frames of 0.02 s, so whatever the click scheduled within a second has run before
		// the level name is read.
		Engine.Step(1f);
		Console.WriteLine("level: " + Application.loadedLevelName);

		Tao("btn_go").AddComponent<click_level>();
		Engine.Step(0.02f);
		Engine.Click(GameObject.Find("btn_go"));
		Engine.Step(1f);
		Console.WriteLine("level: " + Application.loadedLevelName);

		GameObject kieuvay = new GameObject("kieuvay");
		Sprite[] kv = new Sprite[6];
		for (int i = 0; i < 6; i++) {
			kv[i] = new Sprite();
			kv[i].name = (i + 1).ToString();
		}
		kieuvay.AddComponent<SpriteRenderer>().sprite = kv[0];
		foreach (string ten in new[] { "next", "back" }) {
			cllick_chonkieuvay nut = Tao(ten).AddComponent<cllick_chonkieuvay>();
			nut.kieuvay = kieuvay;
			nut.kv = kv;
		}
		// The confirm button reads the chosen style from this object's sprite, whose name, as the
		// tests check, becomes click_level.name_kieuvay.
		Tao("btn-next_select_kieuvay").AddComponent<click_level>().kieuvay = kieuvay;
		Engine.Step(0.02f);
		Engine.Click(GameObject.Find("next"));
		Engine.Click(GameObject.Find("next"));
		Engine.Click(GameObject.Find("btn-next_select_kieuvay"));
		Engine.Step(1f);
		Console.WriteLine("level: " + Application.loadedLevelName);
		Console.WriteLine("style: " + click_level.name_kieuvay);
	}
}
