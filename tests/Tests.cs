/*
 * Runs the game's scripts on the stub engine: each test builds by hand the objects a scene would
 * hold, moves time with Engine.Step, drives input with Engine.Click and Engine.Touch, and checks
 * active flags, sprites, alphas, scales, animator states and the loaded level.
 */
using UnityEngine;
using Xunit;

// One class: the scripts keep static state, so no two tests run at once.
public class Tests {
	/// <summary>
	/// Engine.Reset empties scene and pending calls and restarts Time.time at 0; the statics are
	/// cleared by hand, since a count or choice from an earlier test would carry over.
	/// </summary>
	public Tests() {
		Engine.Reset();
		click_level.name_kieuvay = null;
		cllick_chonkieuvay.count = 0;
		collider_banla.dem = 0;
		click_nexback.count = 0;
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

	static float Alpha(GameObject vat) {
		return vat.GetComponent<SpriteRenderer>().color.a;
	}

	/// <summary>
	/// Needs two touches and fades from 1 towards 0.2; the ironing test shows one touch leaves
	/// alpha 0.6 and the second removes the piece.
	/// </summary>
	static GameObject ManhVai() {
		GameObject manh = Tao("manh");
		collider_banla ui = manh.AddComponent<collider_banla>();
		ui.countCollision = 2;
		ui.fromToFade = new Vector2(1f, 0.2f);
		return manh;
	}

	/// <summary>
	/// One frame so scripts added since the last step get Start, then the click, then 50 frames so
	/// whatever it scheduled within a second has run.
	/// </summary>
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
		// These two are unkept roots like logo, so their survival shows the play click kept them.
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
		// nhacnen was kept, so its absence shows the confirm click itself removed or hid it.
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
	public void StyleChoiceWrapsBothWaysInEveryVisit() {
		Sprite[] kv = { Anh("1"), Anh("2"), Anh("3"), Anh("4"), Anh("5"), Anh("6") };
		for (int vong = 0; vong < 2; vong++) {
			// Each round reloads Scene2, clearing the last round's objects but not
			// cllick_chonkieuvay.count, which the constructor resets only once.
			Application.LoadLevel("Scene2");
			GameObject kieuvay = Tao("kieuvay");
			kieuvay.GetComponent<SpriteRenderer>().sprite = kv[0];
			foreach (string ten in new[] { "next", "back" }) {
				cllick_chonkieuvay nut = Tao(ten).AddComponent<cllick_chonkieuvay>();
				nut.kieuvay = kieuvay;
				nut.kv = kv;
			}
			// From "1", back wraps to "6"; two nexts then go through "1" to "2".
			Bam("back");
			Assert.Equal("6", kieuvay.GetComponent<SpriteRenderer>().sprite.name);
			Bam("next");
			Bam("next");
			Assert.Equal("2", kieuvay.GetComponent<SpriteRenderer>().sprite.name);
		}
	}

	[Fact]
	public void PressEffectShrinksToHalfAndGrowsBack() {
		GameObject nut = Tao("nut");
		nut.AddComponent<hieuung_button>();
		Engine.Step(0.02f);
		// The click sets scale 0.5 at once, before any frame; ten frames of 0.02 s then bring both
		// axes back to 1.
		Engine.Click(nut);
		Assert.Equal(0.5f, nut.transform.localScale.x);
		Engine.Step(0.2f);
		Assert.Equal(1f, nut.transform.localScale.x);
		Assert.Equal(1f, nut.transform.localScale.y);
	}

	[Fact]
	public void IroningFadesAPieceStepByStepUntilItIsGone() {
		GameObject banla = Tao("banla");
		GameObject manh = ManhVai();
		Engine.Step(0.02f);
		// A touch by anything but banla, here keo, neither fades the piece nor starts its sound.
		Engine.Touch(manh, Tao("keo"));
		Engine.Step(0.5f);
		Assert.Equal(1f, Alpha(manh));
		Assert.False(manh.GetComponent<AudioSource>().isPlaying);
		Engine.Touch(manh, banla);
		Engine.Step(0.5f);
		// 0.6 is halfway from 1 to 0.2, after one of the two touches countCollision asks for.
		Assert.Equal(0.6f, Alpha(manh), 3);
		Assert.True(manh.GetComponent<AudioSource>().isPlaying);
		Engine.Touch(manh, banla);
		Engine.Step(0.02f);
		Assert.Null(GameObject.Find("manh"));
	}

	[Fact]
	public void TheFourthIronedPieceMovesTheStepOnInEveryRound() {
		click_level.name_kieuvay = "2";
		GameObject banla = Tao("banla");
		GameObject icon = Tao("icon");
		GameObject icon_1 = Tao("icon_1", icon), icon_2 = Tao("icon_2", icon);
		GameObject vay = Tao("vay");
		GameObject vay_2 = Tao("vay_2", vay), vay_3 = Tao("vay_3", vay);
		// The second round, with the flags set back, shows the count of ironed pieces starts over
		// after the fourth.
		for (int vong = 0; vong < 2; vong++) {
			banla.SetActive(true);
			icon_1.SetActive(true);
			icon_2.SetActive(false);
			vay_2.SetActive(false);
			vay_3.SetActive(false);
			for (int i = 0; i < 4; i++) {
				GameObject manh = ManhVai();
				Engine.Step(0.02f);
				Engine.Touch(manh, banla);
				Engine.Touch(manh, banla);
				Engine.Step(0.02f);
				Assert.Equal(i < 3, banla.activeSelf);
			}
			// The fourth piece turns off banla, moves from icon_1 to icon_2 and shows vay_2, the
			// child matching name_kieuvay "2".
			Assert.False(icon_1.activeSelf);
			Assert.True(icon_2.activeSelf);
			Assert.True(vay_2.activeSelf);
			Assert.False(vay_3.activeSelf);
		}
	}

	[Fact]
	public void ChalkMarksThePiecesOfTheStyleThenHandsOnToTheScissors() {
		click_level.name_kieuvay = "2";
		GameObject muiten = Tao("muiten", Tao("vay_2", Tao("vay")));
		GameObject icon_2 = Tao("icon_2", Tao("icon"));
		GameObject keo = Tao("keo", icon_2), phanke = Tao("phanke", icon_2);
		keo.GetComponent<Collider2D>().enabled = false;
		keo.GetComponent<Animator>().enabled = false;
		phanke.SetActive(false);
		// keo starts with collider and animator off and phanke hidden; the tag "3" piece must be
		// ignored, as only tags equal to name_kieuvay count.
		GameObject[] manh = { Tao("manh", null, "2"), Tao("manh", null, "2"), Tao("khac", null, "3") };
		foreach (GameObject m in manh) m.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.3f);
		GameObject mask = Tao("mask");
		mask.AddComponent<collider_mask>();
		Engine.Step(0.02f);
		Engine.Touch(mask, manh[2]);
		Engine.Touch(mask, manh[0]);
		Engine.Step(0.1f);
		Assert.Equal(1f, Alpha(manh[0]));
		Assert.False(manh[0].GetComponent<Collider2D>().enabled);
		Assert.False(muiten.activeSelf);
		Assert.Equal(0.3f, Alpha(manh[2]));
		Assert.True(manh[2].GetComponent<Collider2D>().enabled);
		Assert.True(mask.activeSelf);
		// The second matching piece ends the marking: the mask goes, the scissors come on and the
		// chalk shows without a working collider.
		Engine.Touch(mask, manh[1]);
		Engine.Step(0.02f);
		Assert.False(mask.activeSelf);
		Assert.True(keo.GetComponent<Collider2D>().enabled);
		Assert.True(keo.GetComponent<Animator>().enabled);
		Assert.True(phanke.activeSelf);
		Assert.False(phanke.GetComponent<Collider2D>().enabled);
	}

	[Fact]
	public void ScissorsCutOnlyThePiecesOfTheStyle() {
		click_level.name_kieuvay = "2";
		GameObject keo = Tao("keo");
		keo.AddComponent<collider_keo>().chicatxong = Anh("catxong");
		GameObject manh = Tao("manh", null, "2"), khac = Tao("khac", null, "3");
		Engine.Step(0.02f);
		// With no Step after the touches, the sprite is set within OnTriggerEnter2D itself.
		Engine.Touch(keo, manh);
		Engine.Touch(keo, khac);
		Assert.Equal("catxong", manh.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Null(khac.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void ToolPagesShareOneCountBetweenNextAndBackInEveryVisit() {
		for (int vong = 0; vong < 2; vong++) {
			Application.LoadLevel("laquanao");
			GameObject icon_1 = Tao("icon_1", Tao("icon"));
			GameObject icon0 = Tao("icon0", icon_1), icon1 = Tao("icon1", icon_1);
			icon1.SetActive(false);
			Tao("next").AddComponent<click_nexback>();
			Tao("back").AddComponent<click_nexback>();
			// next shows icon1, back icon0, and a second back wraps to icon1: the two buttons move
			// one shared position.
			Bam("next");
			Assert.False(icon0.activeSelf);
			Assert.True(icon1.activeSelf);
			Bam("back");
			Assert.True(icon0.activeSelf);
			Assert.False(icon1.activeSelf);
			Bam("back");
			Assert.False(icon0.activeSelf);
			Assert.True(icon1.activeSelf);
		}
	}

	[Fact]
	public void TheChosenFabricIsSewnInFourStitchesThenFinished() {
		click_level.name_kieuvay = "2";
		Tao("do").AddComponent<load_vai>();
		// This makes "do" the colour through load_vai.Name_mau, matching vay_mau_do under vay_2.
		Bam("do");
		GameObject catxong = Tao("catxong");
		GameObject vay = Tao("vay_mau_do", Tao("vay_2", catxong));
		Tao("vay_mau_xanh", GameObject.Find("vay_2"));
		GameObject hoanthanh = Tao("vay_mau_do", Tao("vay_2", Tao("vay_finish")));
		hoanthanh.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		GameObject maymay = Tao("maymay"), muiten = Tao("muiten", Tao("bg_maymay"));
		GameObject bg2 = Tao("bg2", Tao("bg")), nutnext = Tao("nut", Tao("next"));
		bg2.SetActive(false);
		nutnext.SetActive(false);
		GameObject nv = Tao("nv"), nhacnen = Tao("nhacnen"), khung = Tao("khung");
		nv.transform.localScale = new Vector3(0f, 0f, 0f);
		nhacnen.GetComponent<AudioSource>().Play();
		GameObject nut = Tao("nut_maymay", khung);
		nut.AddComponent<click_maymay>().maymay = maymay;
		Engine.Step(0.02f);
		// The first stitch plays "2_1", style then stitch number, and moves catxong to x -3.47.
		Engine.Click(nut);
		Assert.Equal("2_1", vay.GetComponent<Animator>().state);
		Assert.True(maymay.GetComponent<Animator>().enabled);
		Assert.True(nut.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1f, catxong.transform.localScale.x);
		Assert.Equal(-3.47f, catxong.transform.localPosition.x);
		Assert.False(muiten.activeSelf);
		// Ignored: the first click turned the button's Collider2D off, so Engine.Click's Hit check
		// drops this one.
		Engine.Click(nut);
		Assert.Equal("2_1", vay.GetComponent<Animator>().state);
		// Seconds until the button returns after stitches 1 to 3, then from stitch 4 to the
		// finish; each is stepped 0.1 s short, then the last 0.1 s.
		float[] doi = { 5f, 5f, 4.5f, 4.7f };
		for (int lan = 2; lan <= 4; lan++) {
			Engine.Step(doi[lan - 2] - 0.1f);
			Assert.False(nut.GetComponent<Collider2D>().enabled);
			Engine.Step(0.1f);
			Assert.True(nut.GetComponent<Collider2D>().enabled);
			Assert.False(nut.GetComponent<AudioSource>().isPlaying);
			Assert.False(maymay.GetComponent<Animator>().enabled);
			Engine.Click(nut);
			Assert.Equal("2_" + lan, vay.GetComponent<Animator>().state);
		}
		// 4.6 plus 0.1 s is doi[3], 4.7 s: that frame hides khung, shows bg2 and the next button,
		// stops the music and sets the dress to "dungyen".
		Engine.Step(4.6f);
		Assert.True(khung.activeSelf);
		Engine.Step(0.1f);
		Assert.False(nhacnen.GetComponent<AudioSource>().isPlaying);
		Assert.True(bg2.activeSelf);
		Assert.False(khung.activeSelf);
		Assert.Equal("dungyen", vay.GetComponent<Animator>().state);
		Assert.True(nutnext.activeSelf);
		Assert.Equal(-0.52f, catxong.transform.localPosition.x);
		Assert.Equal(-0.52f, GameObject.Find("vay_finish").transform.localPosition.x);
		// From the finish: by 3 s the finished dress is opaque and the sewn one clear while nv is
		// still at 0; nv is full size by 4.1 s; music returns between 7.4 and 7.5 s; nv is back at
		// 0 by 9.1 s.
		Engine.Step(3f);
		Assert.Equal(1f, Alpha(hoanthanh));
		Assert.Equal(0f, Alpha(vay));
		Assert.Equal(0f, nv.transform.localScale.x);
		Engine.Step(1.1f);
		Assert.Equal(1f, nv.transform.localScale.x);
		Engine.Step(3.3f);
		Assert.False(nhacnen.GetComponent<AudioSource>().isPlaying);
		Engine.Step(0.1f);
		Assert.True(nhacnen.GetComponent<AudioSource>().isPlaying);
		Engine.Step(1.6f);
		Assert.Equal(0f, nv.transform.localScale.x);
	}

	[Fact]
	public void TheNeedleMakesOnlyThePiecesOfTheStyleOpaque() {
		click_level.name_kieuvay = "2";
		GameObject kim = Tao("kim");
		kim.AddComponent<collider_maymay>();
		GameObject manh = Tao("manh", null, "2"), khac = Tao("khac", null, "3");
		foreach (GameObject m in new[] { manh, khac }) m.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.3f);
		Engine.Step(0.02f);
		// Only the piece tagged like name_kieuvay "2" goes from alpha 0.3 to 1.
		Engine.Touch(kim, manh);
		Engine.Touch(kim, khac);
		Engine.Step(0.02f);
		Assert.Equal(1f, Alpha(manh));
		Assert.Equal(0.3f, Alpha(khac));
	}
}
