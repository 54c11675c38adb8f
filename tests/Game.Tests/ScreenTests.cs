/*
 * Covers stage select buttons, stage pages with Go and Cancel, scrolling the stage list,
 * scene-change buttons and music. The helpers build buttons with a GUITexture at z 1, and Page
 * also opens the page popup and checks that it opened. Tests click and touch through Host, then
 * read textures, popup state, AudioListener.volume and Host.levelsLoaded.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Stage select, stage pages, moving between screens and music.</summary>
	public class ScreenTests : Scene
	{
		/// <summary>
		/// Each texture is a new object, so Assert.Same can tell which one a button shows.
		/// </summary>
		static Texture[] Textures(int n) { return Enumerable.Range(0, n).Select(i => new Texture()).ToArray(); }

		static GameObject Button(string name, float x, float y)
		{
			GameObject button = Add(name, x, y, 1);
			button.AddComponent<GUITexture>();
			return button;
		}

		/// <summary>
		/// All stage buttons share one popup and text, and each gets three textures.
		/// </summary>
		StageSelect Stage(int id, float x, GameObject popup, GUIText text)
		{
			StageSelect stage = Button("Stage" + id, x, 0.5f).AddComponent<StageSelect>();
			stage.StageId = id;
			stage.BossId = 17;
			stage.activatebutton = Textures(3);
			stage.popupmenu = popup;
			stage.popuptext = text.gameObject;
			return stage;
		}

		[Fact]
		public void StageButtonsFollowTheRecordAndOpenOnePopupAtATime()
		{
			StoreData store = AddStore();
			store.stage[1] = store.stage[2] = "unlocked";
			GameObject popup = Add("StagePopUp");
			GUIText text = Add<GUIText>("StagePopUpText");
			ButtonConfirm close = Button("StageConfirm", 0.5f, 0.9f).AddComponent<ButtonConfirm>();
			close.transform.parent = popup.transform;
			// The close button is a child of the popup and is flagged locked and for stage select
			// use.
			close.locked = close.StageSelectUse = true;
			close.ParentPopUp = popup;
			close.TextPopUp = text.gameObject;
			StageSelect one = Stage(1, 0.2f, popup, text), two = Stage(2, 0.5f, popup, text), three = Stage(3, 0.8f, popup, text);
			popup.SetActive(false);
			text.gameObject.SetActive(false);
			// After start, unlocked stage 1 is expected to show texture 0 and locked stage 3
			// texture 2.
			Host.Run(0.3f);
			Assert.Same(one.activatebutton[0], one.guiTexture.texture);
			Assert.Same(three.activatebutton[2], three.guiTexture.texture);

			// Clicking the locked stage must not open the popup.
			Host.Click(three.gameObject);
			Host.Run(0.2f);
			Assert.False(popup.activeSelf);
			Host.Click(one.gameObject);
			Host.Run(0.2f);
			Assert.True(popup.activeSelf);
			// Opening stage 1 shows "50  Crystals" (two spaces) and sets the static DisableButton.
			// With that flag set, the click on stage 2 is expected to leave its texture at 0.
			Assert.Equal("50  Crystals", text.text);
			Assert.True(StageSelect.DisableButton);
			Host.Click(two.gameObject);
			Host.Run(0.2f);
			Assert.Same(two.activatebutton[0], two.guiTexture.texture);

			// The popup, its text and DisableButton are checked straight after the click, with no
			// further run.
			Host.Click(close.gameObject);
			Assert.False(popup.activeSelf || text.gameObject.activeSelf);
			Assert.False(StageSelect.DisableButton);
			Assert.Empty(Host.errors);
		}

		/// <summary>A stage page whose popup holds its Go and Cancel buttons.</summary>
		PlayStoryScript Page(int number)
		{
			// A page needs a main camera tagged MainCamera and a slidecontrol with a target.
			Add("Main Camera", 0, 0, -10).AddComponent<Camera>().gameObject.tag = "MainCamera";
			Add<DragStuff>("slidecontrol").targetItem = Add("StageList");
			PlayStoryScript page = Button("Page" + number, 0.5f, 0.5f).AddComponent<PlayStoryScript>();
			page.pagenumber = number;
			page.stagelockbutton = Textures(3);
			page.popupmenu = Add("PagePopUp");
			// Go sits at x 0.3 and Cancel at 0.7. Both are children of the popup and carry
			// opposite confirm and cancel flags.
			foreach (bool confirm in new[] { true, false })
			{
				MapInfoButton info = Button(confirm ? "Go" : "Cancel", confirm ? 0.3f : 0.7f, 0.9f).AddComponent<MapInfoButton>();
				info.transform.parent = page.popupmenu.transform;
				info.activatebutton = Textures(2);
				info.StageButton = page.gameObject;
				info.confirmbutton = confirm;
				info.cancelbutton = !confirm;
			}
			page.popupmenu.SetActive(false);
			Host.Run(0.1f);
			Host.Click(page.gameObject);
			Host.Run(1);
			Assert.True(page.popupmenu.activeSelf);
			// Music volume is still full once the popup is open.
			Assert.Equal(1f, AudioListener.volume);
			return page;
		}

		[Fact]
		public void GoOnAPagePopUpFadesTheMusicThenLoadsItsStage()
		{
			PlayStoryScript page = Page(7);
			Host.Click(GameObject.Find("Go"));
			Host.Run(0.2f);
			// The fade is checked at several points: 0.9 after 0.2, about 0.5 after 1.3, 0 after
			// 2.6, and the level loaded only after 3.2 in total.
			Assert.Equal(0.9f, AudioListener.volume);
			Host.Run(1.1f);
			Assert.Equal(0.5f, AudioListener.volume, 3);
			Host.Run(1.3f);
			Assert.Equal(0f, AudioListener.volume);
			Assert.Empty(Host.levelsLoaded);
			Host.Run(0.6f);
			// Page 7 loads PlayPage07, a two-digit number, and the static currentpagenumber keeps
			// 7.
			Assert.Equal(new[] { "PlayPage07" }, Host.levelsLoaded);
			Assert.Equal(7, PlayStoryScript.currentpagenumber);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void CancelClosesThePagePopUpAndKeepsTheMusic()
		{
			PlayStoryScript page = Page(12);
			Host.Click(GameObject.Find("Cancel"));
			Host.Run(3);
			Assert.False(page.popupmenu.activeSelf);
			Assert.Same(page.stagelockbutton[0], page.guiTexture.texture);
			Assert.Equal(1f, AudioListener.volume);
			Assert.Empty(Host.levelsLoaded);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void TheSlideControlAndArrowsScrollWithinTheirLimits()
		{
			Add("Main Camera", 0, 0, -10).AddComponent<Camera>().gameObject.tag = "MainCamera";
			GameObject list = Add("StageList");
			list.AddComponent<Collider>().size = new Vector3(20, 20, 1);
			DragStuff slide = Add<DragStuff>("slidecontrol");
			slide.targetItem = list;
			// 150 upward drags of 100 are expected to clamp the list at y 2.5. The 300 downward
			// drags that follow clamp it at -2.5.
			for (int n = 0; n < 150; n++)
			{
				Host.Touch(new Touch(TouchPhase.Moved, new Vector2(480, 320), new Vector2(0, 100)));
				Host.Step();
			}
			Assert.Equal(2.5f, list.transform.position.y);
			for (int n = 0; n < 300; n++)
			{
				Host.Touch(new Touch(TouchPhase.Moved, new Vector2(480, 320), new Vector2(0, -100)));
				Host.Step();
			}
			Assert.Equal(-2.5f, list.transform.position.y);

			TranslateAsset up = Button("ArrowUp", 0.9f, 0.9f).AddComponent<TranslateAsset>();
			up.MoveAsset = list;
			// Holding the up arrow for 0.2 is expected to move the list from -2.5 to its maxlimit
			// of -2.3 and stop there.
			up.maxlimit = -2.3f;
			Host.Mouse(Host.ScreenPoint(up.gameObject), true);
			Host.Run(0.2f);
			Host.Mouse(Host.ScreenPoint(up.gameObject), false);
			Host.Step();
			Assert.Equal(-2.3f, list.transform.position.y);
		}

		[Fact]
		public void ScreenButtonsFlashThenLoadTheirPageAndCountReleasedTaps()
		{
			GameObject song = Add("MainSong");
			song.AddComponent<AudioSource>();
			song.AddComponent<MainSong>();
			NextScene next = Button("Next", 0.2f, 0.2f).AddComponent<NextScene>();
			next.goToPage = "Shop";
			next.activatebutton = Textures(2);
			next.StageSelectUse = true;
			Host.Step();
			// DisableButton is set so the test can check that loading a page clears it.
			StageSelect.DisableButton = true;
			Host.Click(next.gameObject);
			Host.Run(0.4f);
			// After 0.4 the pressed texture shows and nothing has loaded. After 0.8, Shop has
			// loaded and the MainSong object is gone.
			Assert.Same(next.activatebutton[1], next.guiTexture.texture);
			Assert.Empty(Host.levelsLoaded);
			Host.Run(0.4f);
			Assert.Equal(new[] { "Shop" }, Host.levelsLoaded);
			Assert.False(StageSelect.DisableButton);
			Assert.True(song == null);

			GameObject secondSong = Add("MainSong");
			secondSong.AddComponent<AudioSource>();
			secondSong.AddComponent<MainSong>();
			GenericSceneSelect generic = Button("Generic", 0.5f, 0.2f).AddComponent<GenericSceneSelect>();
			generic.pagename = "Team";
			generic.activatebutton = Textures(2);
			generic.DestroySong = true;
			NextSceneScript counter = Button("Counter", 0.8f, 0.2f).AddComponent<NextSceneScript>();
			Host.Step();
			// One Ended touch and then one Began touch on the counter are expected to give
			// addnumber 1.
			Host.Touch(TouchPhase.Ended, Host.ScreenPoint(counter.gameObject));
			Host.Step();
			Host.Touch(TouchPhase.Began, Host.ScreenPoint(counter.gameObject));
			Host.Step();
			Assert.Equal(1, counter.addnumber);
			Host.Click(generic.gameObject);
			Host.Run(0.8f);
			Assert.Equal(new[] { "Shop", "Team" }, Host.levelsLoaded);
			Assert.True(secondSong == null);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void TheMenuSongLivesOnAndABattleSongStartsAfterThreeSeconds()
		{
			AudioClip menu = new AudioClip();
			GameObject song = Add("MainSong");
			AudioSource player = song.AddComponent<AudioSource>();
			song.AddComponent<MainSong>().SoundClip = menu;
			Host.Step();
			Assert.Same(menu, player.clip);
			Assert.True(player.isPlaying);
			// The menu song survives a level load. A second MainSong added afterwards is destroyed
			// on its first step, so only the first remains.
			Application.LoadLevel("StageSelect");
			Host.Step();
			Assert.True(song != null);
			GameObject copy = Add("MainSong");
			copy.AddComponent<AudioSource>();
			copy.AddComponent<MainSong>();
			Host.Step();
			Assert.True(copy == null);
			Assert.True(song != null);

			SceneSong battle = Add("SceneSong").AddComponent<SceneSong>();
			AudioSource battlePlayer = battle.gameObject.AddComponent<AudioSource>();
			battle.SoundClip = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
			battlePlayer.loop = true;
			// The battle song must not play at 2.9 but must play by 3.1, using the clip picked by
			// SongNumber.
			Host.Run(2.9f);
			Assert.False(battlePlayer.isPlaying);
			Host.Run(0.2f);
			Assert.True(battlePlayer.isPlaying);
			Assert.Same(battle.SoundClip[battle.SongNumber], battlePlayer.clip);
			battle.VictoryClip = new AudioClip();
			// StopAndVictory swaps in VictoryClip and turns looping off.
			battle.StopAndVictory();
			Assert.Same(battle.VictoryClip, battlePlayer.clip);
			Assert.False(battlePlayer.loop);
		}
	}
}
