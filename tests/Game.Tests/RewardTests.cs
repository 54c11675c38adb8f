/*
 * Checks the social reward buttons and gold bought through a BillingBridge. Each test makes the
 * save record with AddStore, builds buttons through Button<T>, clicks them via Host, and then
 * checks gold, done flags, the saved XML, opened URLs and loaded levels. For a purchase, the
 * button sends a request name to the bridge. Gold is expected to change only after the test calls
 * AnswerPaid with a reply name and clicks again.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Social rewards, and gold bought through the billing stand-in.</summary>
	public class RewardTests : Scene
	{
		StoreData store;
		GameObject popUp;
		GUIText popUpText;

		/// <summary>
		/// Every button gets z 1 and a GUITexture before the component T is added.
		/// </summary>
		T Button<T>(string name, float x, float y) where T : Component, new()
		{
			GameObject button = Add(name, x, y, 1);
			button.AddComponent<GUITexture>();
			return button.AddComponent<T>();
		}

		/// <summary>
		/// popUp and popUpText must already be set, because Social copies them into each button.
		/// All four social buttons share one popup.
		/// </summary>
		FacebookScript Social(string name, float x)
		{
			FacebookScript social = Button<FacebookScript>(name, x, 0.2f);
			social.activatebutton = new[] { new Texture(), new Texture() };
			social.PopUp = popUp;
			social.PopUpText = popUpText.gameObject;
			return social;
		}

		[Fact]
		public void SocialButtonsRewardOnceAndOpenTheirPages()
		{
			store = AddStore();
			store.gold = 1000;
			popUp = Add("PopUp");
			popUpText = Add<GUIText>("PopUpText", 2, 2);
			// The buttons are spaced 0.2 apart in x, so each click hits only one of them.
			FacebookScript facebook = Social("Facebook", 0.1f), weibo = Social("Weibo", 0.3f), connect = Social("WeiboConnect", 0.5f), cancel = Social("Cancel", 0.7f);
			facebook.EnableFacebook = true;
			weibo.EnableWeibo = true;
			connect.EnableWeiboConnect = true;
			cancel.EnableCancel = true;
			popUp.SetActive(false);
			Host.Step();

			Host.Click(facebook.gameObject);
			Host.Run(0.5f);
			Assert.True(popUp.activeSelf);
			// The reward adds 100 gold, taking 1000 to 1100, and the done flag reaches the save
			// file.
			Assert.Equal("Thank you for liking us.\nReward you 100g", popUpText.text);
			Assert.Equal(1100, store.gold);
			Assert.True(store.FaceBookDone);
			Assert.Contains("<FaceBookDone>true</FaceBookDone>", File.ReadAllText(SavePath));
			Host.Click(cancel.gameObject);
			Host.Run(0.5f);
			Assert.False(popUp.activeSelf);
			// A second Facebook click gives no more gold and shows no popup. The URL count still
			// reaches 2, so the page opens on every click.
			Host.Click(facebook.gameObject);
			Host.Run(0.5f);
			Assert.Equal(1100, store.gold);
			Assert.False(popUp.activeSelf);
			Assert.Equal(2, Host.urlsOpened.Count);

			// Weibo is clicked twice. Gold rises only once, from 1100 to 1200, while URLs go from
			// 2 to 4.
			Host.Click(weibo.gameObject);
			Host.Run(0.5f);
			Host.Click(weibo.gameObject);
			Host.Run(0.5f);
			Assert.Equal(1200, store.gold);
			Assert.True(store.WeiboDone);
			Assert.Equal(4, Host.urlsOpened.Count);

			Host.Click(connect.gameObject);
			Host.Run(0.5f);
			Assert.True(store.WBConnectDone);
			// The level load is delayed: nothing has loaded after 0.5, and UniWeiboDemo has loaded
			// after a further 1.
			Assert.Empty(Host.levelsLoaded);
			Host.Run(1);
			Assert.Equal(new[] { "UniWeiboDemo" }, Host.levelsLoaded);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void BuyButtonsAskTheStoreAndGetGoldOnlyWhenPaid()
		{
			store = AddStore();
			store.gold = 100;
			BillingBridge bridge = Add<BillingBridge>("bridge");
			AndroidInApp buy = Button<AndroidInApp>("Buy10000", 0.5f, 0.5f);
			buy.activatebutton = new[] { new Texture(), new Texture() };
			// With item02 set, the request is expected to be named PurchaseItem02.
			buy.item02 = true;
			buy.bridge = bridge.gameObject;
			// The two objects point at each other: the button sends requests to the bridge, and
			// the bridge answers its listener.
			bridge.listener = buy.gameObject;
			Host.Step();
			Host.Click(buy.gameObject);
			Host.Run(0.4f);
			Assert.Equal(new[] { "PurchaseItem02" }, bridge.requests);
			// A request alone must leave gold at 100.
			Assert.Equal(100, store.gold);

			// The ReceiveFeedback reply is expected to add 10000 gold for item02, giving 10100,
			// and to write it to the save.
			bridge.AnswerPaid("ReceiveFeedback");
			Host.Click(buy.gameObject);
			Host.Run(0.4f);
			Assert.Equal(10100, store.gold);
			Assert.Contains("<gold>10100</gold>", File.ReadAllText(SavePath));
			Assert.Empty(Host.errors);
		}

		/// <summary>
		/// ThankYou, ThankYouValue and Loading are looked up by name, so they must exist before
		/// Popup is called.
		/// </summary>
		PopupScript2 Popup(string name, float x, GameObject menu, BillingBridge bridge)
		{
			PopupScript2 button = Button<PopupScript2>(name, x, 0.1f);
			button.activatebutton = new[] { new Texture(), new Texture() };
			button.popmenu = menu;
			button.popmenuthankyou = GameObject.Find("ThankYou");
			button.popmenuvalue = GameObject.Find("ThankYouValue");
			button.popmenuloading = GameObject.Find("Loading");
			button.Gui = bridge.gameObject;
			return button;
		}

		[Fact]
		public void TheGoldMenuOpensClosesAndBuysThroughTheStore()
		{
			store = AddStore();
			store.gold = 100;
			TransDoorScript door = Add<TransDoorScript>("ButtonPopUp");
			// The door is expected to rest at OpenLocation (0.5) while the menu is closed, and to
			// move to CloseLocation (0) while it is open.
			door.OpenLocation = 0.5f;
			door.CloseLocation = 0;
			door.EnableButtonMode = true;
			door.doorInterval = 1;
			door.mutesound = true;
			GameObject menu = Add("GoldMenu"), thankYou = Add("ThankYou"), loading = Add("Loading");
			Add<GUIText>("ThankYouValue", 2, 2);
			BillingBridge bridge = Add<BillingBridge>("Gui");
			PopupScript2 open = Popup("OpenGold", 0.1f, menu, bridge), close = Popup("CloseGold", 0.3f, menu, bridge), confirm = Popup("BuyGold", 0.5f, menu, bridge);
			open.EnablePopup = true;
			close.DisablePopup = true;
			confirm.EnableConfirm = true;
			bridge.listener = confirm.gameObject;
			menu.SetActive(false);
			thankYou.SetActive(false);
			loading.SetActive(false);
			// This settling run brings the door to 0.5 before the first click.
			Host.Run(1.5f);
			Assert.Equal(0.5f, door.transform.localPosition.x);

			Host.Click(open.gameObject);
			Host.Run(0.5f);
			Assert.True(menu.activeSelf);
			Assert.Equal(0f, door.transform.localPosition.x);
			Host.Click(close.gameObject);
			Host.Run(0.5f);
			Assert.False(menu.activeSelf);
			Assert.Equal(0.5f, door.transform.localPosition.x);

			Host.Click(open.gameObject);
			Host.Run(0.2f);
			Host.Click(confirm.gameObject);
			Host.Run(0.2f);
			// Confirming sends BuyCredit, shows Loading and hides the menu, but adds no gold yet.
			Assert.Equal(new[] { "BuyCredit" }, bridge.requests);
			Assert.True(loading.activeSelf);
			Assert.False(menu.activeSelf);
			Assert.False(thankYou.activeSelf);
			Assert.Equal(100, store.gold);

			// The InAppGold3 reply is expected to add 25000, taking 100 to 25100. It then shows
			// ThankYou with 25000 in place of Loading.
			bridge.AnswerPaid("InAppGold3");
			Host.Click(confirm.gameObject);
			Host.Run(0.2f);
			Assert.Equal(25100, store.gold);
			Assert.Contains("<gold>25100</gold>", File.ReadAllText(SavePath));
			Assert.True(thankYou.activeSelf);
			Assert.False(loading.activeSelf);
			Assert.Equal("25000", GameObject.Find("ThankYouValue").guiText.text);
			Assert.Empty(Host.errors);
		}
	}
}
