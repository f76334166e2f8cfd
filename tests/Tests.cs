using UnityEngine;
using Xunit;

// One class: the scripts keep static state, so no two tests run at once.
public class Tests {
	public Tests() {
		Engine.Reset();
		click_level.name_kieuvay = null;
		cllick_chonkieuvay.count = 0;
		collider_banla.dem = 0;
		load_vai.Name_mau = null;
	}

	// An object of the scene, with the components that the scripts look for.
	static GameObject Tao(string ten, GameObject cha = null, string tag = "Untagged") {
		GameObject vat = new GameObject(ten);
		vat.tag = tag;
		vat.AddComponent<Collider2D>();
		vat.AddComponent<SpriteRenderer>();
		vat.AddComponent<AudioSource>();
		vat.AddComponent<Animator>();
		if (cha != null) vat.transform.parent = cha.transform;
		return vat;
	}

	static Sprite Anh(string ten) {
		Sprite anh = new Sprite();
		anh.name = ten;
		return anh;
	}

	static void Bam(string ten) {
		Engine.Step(0.02f);
		Engine.Click(GameObject.Find(ten));
		Engine.Step(1f);
	}

	[Fact]
	public void PlayKeepsTheMusicAndLoadsScene1() {
		Tao("play").AddComponent<click_level>();
		Tao("music");
		Tao("nhacnen");
		Tao("logo");
		Bam("play");
		Assert.Equal("Scene1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("music"));
		Assert.NotNull(GameObject.Find("nhacnen"));
		Assert.Null(GameObject.Find("logo"));
	}

	[Fact]
	public void ConfirmingTheStyleStopsTheMusicAndLoadsLaquanao() {
		GameObject kieuvay = Tao("kieuvay");
		kieuvay.GetComponent<SpriteRenderer>().sprite = Anh("4");
		Tao("btn-next_select_kieuvay").AddComponent<click_level>().kieuvay = kieuvay;
		GameObject nhacnen = Tao("nhacnen");
		Object.DontDestroyOnLoad(nhacnen);
		Bam("btn-next_select_kieuvay");
		Assert.Equal("laquanao", Application.loadedLevelName);
		Assert.Equal("4", click_level.name_kieuvay);
		Assert.Null(GameObject.Find("nhacnen"));
	}

	[Fact]
	public void ReplayClearsWhatWasKeptAndLoadsIntro() {
		Tao("replay").AddComponent<click_level>();
		foreach (string ten in new[] { "body_dressup", "body_makeup", "music", "nhacnen" })
			Object.DontDestroyOnLoad(Tao(ten));
		Bam("replay");
		Assert.Equal("intro", Application.loadedLevelName);
		foreach (string ten in new[] { "body_dressup", "body_makeup", "music", "nhacnen" })
			Assert.Null(GameObject.Find(ten));
	}

	[Fact]
	public void AButtonOfAnyOtherNameLoadsNothing() {
		Tao("logo").AddComponent<click_level>();
		Bam("logo");
		Assert.Null(Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("logo"));
	}

	[Fact]
	public void StyleChoiceWrapsBothWays() {
		GameObject kieuvay = Tao("kieuvay");
		Sprite[] kv = { Anh("1"), Anh("2"), Anh("3"), Anh("4"), Anh("5"), Anh("6") };
		foreach (string ten in new[] { "next", "back" }) {
			cllick_chonkieuvay nut = Tao(ten).AddComponent<cllick_chonkieuvay>();
			nut.kieuvay = kieuvay;
			nut.kv = kv;
		}
		Bam("back");
		Assert.Equal("6", kieuvay.GetComponent<SpriteRenderer>().sprite.name);
		Bam("next");
		Assert.Equal("1", kieuvay.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void PressEffectShrinksToHalfAndGrowsBack() {
		GameObject nut = Tao("nut");
		nut.AddComponent<hieuung_button>();
		Engine.Step(0.02f);
		Engine.Click(nut);
		Assert.Equal(0.5f, nut.transform.localScale.x);
		Engine.Step(0.2f);
		Assert.Equal(1f, nut.transform.localScale.x);
		Assert.Equal(1f, nut.transform.localScale.y);
	}
}
