/*
 * Builds a shop with two monsters and a touch board, then checks what picking and recruiting a
 * monster does. BuildShop must run first, because it sets the gold and fills the fields the tests
 * read. Alea (weapon 2, batch 0) is the board's aim platform. Anansi (weapon 10, batch 3) stays
 * locked, since only stage 0 is unlocked. Recruit picks Alea and presses buy, and the confirm
 * button then spends gold or opens the not-enough popup.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ShopTests : Scene
	{
		StoreData store;
		NextDetect detect;
		ButtonPopUpScript buy;
		GameObject confirmPopup, notEnoughPopup, confirm;
		readonly Texture[] pictures = { new Texture(), new Texture(), new Texture() };
		readonly Texture lockedPicture = new Texture();

		void BuildShop(int gold)
		{
			Add("Main Camera", 0, 0, -10).AddComponent<Camera>().gameObject.tag = "MainCamera";
			Add<ChaStats>("ChaStats");
			store = AddStore();
			store.gold = gold;
			store.stage[0] = "unlocked";
			store.GUI_discription = Add<GUIText>("TextDiscription").gameObject;
			store.GUI_discription2 = Add<GUIText>("TextDiscription2").gameObject;
			store.GUI_name = Add<GUIText>("Text_MonsterName").gameObject;
			store.GUI_Price = Add<GUIText>("Text_Price").gameObject;
			Add("ObjHighlight");
			Collider objCollider = Add<Collider>("ObjCollider");
			objCollider.size = new Vector3(0.2f, 0.2f, 0.2f);

			GameObject board = Add("boardtouch", 0.9f, 0.1f, 1);
			// The board's texture starts disabled. It is expected to enable only when a monster
			// that can be recruited is picked.
			board.AddComponent<GUITexture>().enabled = false;
			detect = board.AddComponent<NextDetect>();
			buy = board.AddComponent<ButtonPopUpScript>();
			detect.GUITransform = Add<GUITexture>("InfoPicture", 0.2f, 0.8f).gameObject;
			detect.GUITransformTexture = pictures;
			detect.LockedPicture = lockedPicture;
			detect.ChildObj = Add("ShopChild");
			buy.activatebutton = new[] { new Texture(), new Texture() };
			confirmPopup = Add("PopUpConfirm");
			// The confirm button sits at z 2 inside the confirm popup, so it is found only while
			// that popup shows.
			confirm = Add("ButtonConfirm", 0.5f, 0.85f, 2);
			confirm.transform.parent = confirmPopup.transform;
			confirm.AddComponent<GUITexture>();
			ButtonConfirm confirmButton = confirm.AddComponent<ButtonConfirm>();
			confirmButton.locked = confirmButton.EnableConfirm = true;
			confirmButton.activatebutton = new[] { new Texture(), new Texture() };
			confirmButton.ParentPopUp = confirmPopup;
			notEnoughPopup = Add("PopUpNotEnough");
			buy.PopUp = confirmPopup;
			buy.PopUpCancel = notEnoughPopup;
			// Alea is at x -2 and Anansi at x 0. Each has its own spot and child objects.
			detect.aimplatform = Item("Alea", 2, 0, -2);
			Item("Anansi", 10, 3, 0);
			confirmPopup.SetActive(false);
			notEnoughPopup.SetActive(false);
			Host.Run(0.6f);
		}

		static GameObject Item(string name, int weaponid, int batch, float x)
		{
			GameObject item = Add(name, x, 0, 0);
			item.AddComponent<Collider>();
			item.AddComponent<Renderer>();
			NextChangeObj change = item.AddComponent<NextChangeObj>();
			change.weaponbox = true;
			change.weaponid = weaponid;
			change.nextobj = item;
			change.OriSpot = Add(name + "Spot", x, 0, 0);
			change.ChildObj = Add(name + "Child", x, 0, 0);
			item.AddComponent<MouseUsage>();
			WeaponData data = item.AddComponent<WeaponData>();
			data.weaponid = weaponid;
			data.batchlockID = batch;
			return item;
		}

		[Fact]
		public void PressingAMonsterShowsItsPictureAndInfo()
		{
			BuildShop(100);
			GameObject alea = GameObject.Find("Alea");
			Host.Click(alea);
			Host.Run(0.2f);
			// Weapon 2 is expected to show pictures[1], with its price, stats and a recruit prompt
			// of 2500 gold.
			Assert.Same(pictures[1], detect.GUITransform.guiTexture.texture);
			Assert.Equal("Price : 2500\nRank : Mid\nExp : 0/30\nLvl : 1", store.GUI_discription.guiText.text);
			Assert.Equal("Hp : 1700\nDmg : 140\nSkill : Heal\nEle : Poison", store.GUI_discription2.guiText.text);
			Assert.Equal("Alea", store.GUI_name.guiText.text);
			Assert.Equal("Recruit Alea for \n2500 gold?", store.GUI_Price.guiText.text);
			Assert.True(buy.guiTexture.enabled);

			GameObject anansi = GameObject.Find("Anansi");
			// Anansi's renderer starts hidden because its batch is locked.
			Assert.False(anansi.renderer.enabled);
			Host.Click(anansi);
			Host.Run(0.2f);
			// A locked monster shows LockedPicture and an unlock hint, and disables the buy
			// button.
			Assert.Same(lockedPicture, detect.GUITransform.guiTexture.texture);
			Assert.Equal("You need to defeat Freya \nto recruit her", GameObject.Find("TextDiscription").guiText.text);
			Assert.False(buy.guiTexture.enabled);
			Assert.Empty(Host.errors);
		}

		void Recruit()
		{
			Host.Click(GameObject.Find("Alea"));
			Host.Run(0.2f);
			Host.Click(buy.gameObject);
			Host.Run(0.2f);
		}

		[Fact]
		public void ConfirmingWithEnoughGoldRecruitsTheMonster()
		{
			BuildShop(3000);
			Recruit();
			Assert.True(confirmPopup.activeSelf);
			Host.Click(confirm);
			Host.Run(0.2f);
			// 3000 minus the 2500 price leaves 500. weapon[2], indexed by Alea's weaponid, becomes
			// unlocked, and Alea's renderer turns on.
			Assert.Equal(500, store.gold);
			Assert.Equal("unlocked", store.weapon[2]);
			Assert.True(GameObject.Find("Alea").renderer.enabled);
			Assert.False(buy.guiTexture.enabled);
			Assert.False(confirmPopup.activeSelf);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void ConfirmingWithTooLittleGoldOpensTheNotEnoughPopup()
		{
			// 2499 is one gold short of the price, so gold, the weapon record and the renderer
			// must stay unchanged.
			BuildShop(2499);
			Recruit();
			Host.Click(confirm);
			Host.Run(0.2f);
			Assert.True(notEnoughPopup.activeSelf);
			Assert.Equal(2499, store.gold);
			Assert.Equal("locked", store.weapon[2]);
			Assert.False(GameObject.Find("Alea").renderer.enabled);
		}
	}
}
