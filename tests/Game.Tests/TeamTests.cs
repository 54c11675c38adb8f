/*
 * Builds a team screen with three saved monsters in three slots, then drags monsters onto slots
 * and saves. BuildTeam must run first. It sets the save record, the slots, their cross-links and
 * the save button that the tests use. Drag feeds matching mouse and touch input in small steps.
 * The save button is expected to write the slots to XML and load StageSelect, or to open the
 * not-enough popup if a slot is empty.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class TeamTests : Scene
	{
		/// <summary>
		/// These names serve both as object names and as the saved slot values.
		/// </summary>
		const string Sandra = "card_battle_001_Butterfly_Sandra", Blair = "card_battle_002_Butterfly_Blair", Arwen = "card_battle_003_Butterfly_Arwen";
		StoreData store;
		SlotEquip[] slots = new SlotEquip[3];
		ButtonSave save;
		GameObject notEnoughPopup;
		readonly Texture[] pictures = { new Texture(), new Texture(), new Texture(), new Texture() };

		void BuildTeam()
		{
			Add("Main Camera", 0, 0, -10).AddComponent<Camera>().gameObject.tag = "MainCamera";
			store = AddStore();
			store.slot[0] = Sandra;
			store.slot[1] = Blair;
			store.slot[2] = Arwen;
			store.usedID = new[] { 1, 2, 3 };
			Add("ObjHighlight");
			Collider weaponCollider = Add<Collider>("ObjCollider");
			weaponCollider.size = new Vector3(0.2f, 0.2f, 0.2f);
			weaponCollider.isTrigger = true;
			// The tag and trigger let slots notice the dragged object's collider.
			weaponCollider.gameObject.tag = "weaponcollider";
			GameObject board = Add("boardtouch", 0.1f, 0.1f);
			board.AddComponent<GUITexture>();
			board.AddComponent<ButtonPopUpScript>();
			NextDetect detect = board.AddComponent<NextDetect>();
			detect.ChildObj = Add("TeamChild");
			GameObject saveButton = Add("button save", 0.9f, 0.9f);
			saveButton.AddComponent<GUITexture>();
			notEnoughPopup = Add("PopUpNotEnough");
			saveButton.AddComponent<ButtonPopUpScript>().PopUpCancel = notEnoughPopup;
			save = saveButton.AddComponent<ButtonSave>();
			save.locked = save.EnableSave = true;
			save.activatebutton = new[] { new Texture(), new Texture() };
			save.ParentPopUp = Add("SavePopUp");
			save.slotname = new string[3];
			save.slotID = new int[3];
			save.pagename = "StageSelect";
			for (int i = 0; i < 3; i++)
			{
				// The slots sit at x -3, 0 and 3 with y 2, above items at the same x values with y
				// -1.5.
				GameObject slot = Add("Slot0" + (i + 1), -3 + 3 * i, 2);
				Collider trigger = slot.AddComponent<Collider>();
				trigger.isTrigger = true;
				trigger.size = new Vector3(1.5f, 1.5f, 10);
				slots[i] = slot.AddComponent<SlotEquip>();
				slots[i].SlotNumber = i + 1;
				slots[i].weapongui = pictures;
				slots[i].buttonobject = saveButton;
				slots[i].SlotEquipGui = Add<GUITexture>("SlotGui0" + (i + 1), 0.2f + 0.3f * i, 0.6f).gameObject;
			}
			save.slotobject = new[] { slots[0].gameObject, slots[1].gameObject, slots[2].gameObject };
			for (int i = 0; i < 3; i++)
				slots[i].otherslot = new[] { slots[(i + 1) % 3].gameObject, slots[(i + 2) % 3].gameObject };
			detect.aimplatform = Item(Sandra, 1, -3);
			Item(Blair, 2, 0);
			Item(Arwen, 3, 3);
			notEnoughPopup.SetActive(false);
			Host.Run(1f);
		}

		static GameObject Item(string name, int weaponid, float x)
		{
			GameObject item = Add(name, x, -1.5f);
			item.AddComponent<Collider>();
			NextChangeObj change = item.AddComponent<NextChangeObj>();
			change.weaponbox = true;
			change.weaponid = weaponid;
			change.nextobj = item;
			change.OriSpot = Add(name + "Spot", x, -1.5f);
			change.ChildObj = Add(name + "Child", x, -1.5f);
			return item;
		}

		/// <summary>A finger pressed on the item, moved in small steps onto the slot, then lifted;
		/// the pointer follows the finger, as on the device.</summary>
		static void Drag(GameObject item, GameObject slot)
		{
			Vector3 from = Host.ScreenPoint(item), to = Host.ScreenPoint(slot);
			Host.Mouse(from, true);
			Host.Touch(TouchPhase.Began, from);
			Host.Step();
			// Twenty steps, each moving 1/20 of the way, so the item passes smoothly onto the
			// slot.
			for (int n = 1; n <= 20; n++)
			{
				Vector3 at = Vector3.Lerp(from, to, n / 20f);
				Host.Mouse(at, true);
				Host.Touch(TouchPhase.Moved, at);
				Host.Step();
			}
			// Only the pointer is released here. The final 0.3 run lets the drop settle.
			Host.Mouse(to, false);
			Host.Step();
			Host.Run(0.3f);
		}

		[Fact]
		public void SlotsShowTheSavedTeam()
		{
			BuildTeam();
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal(store.slot[i], slots[i].weaponname);
				Assert.Equal(i + 1, slots[i].weaponID);
				Assert.Same(GameObject.Find(store.slot[i]), slots[i].equipedweapon);
				Assert.True(slots[i].SlotEquipGui.guiTexture.enabled);
				// Slot i shows weapon i+1 and pictures[i+1].
				Assert.Same(pictures[i + 1], slots[i].SlotEquipGui.guiTexture.texture);
			}
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void DraggingAMonsterOntoASlotEquipsItAndClearsItsOldSlot()
		{
			BuildTeam();
			Drag(GameObject.Find(Blair), slots[0].gameObject);
			Assert.Equal(Blair, slots[0].weaponname);
			Assert.Same(pictures[2], slots[0].SlotEquipGui.guiTexture.texture);
			// The save button's name list still holds Blair at index 1, while slot 1 itself is
			// expected to be empty with its picture hidden.
			Assert.Equal(new[] { Blair, Blair, Arwen }, save.slotname);
			Assert.Equal(2, save.slotID[0]);
			Assert.Null(slots[1].weaponname);
			Assert.Equal(0, slots[1].SlotTotal);
			Assert.False(slots[1].SlotEquipGui.guiTexture.enabled);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void SavingAFullTeamWritesItAndLoadsTheNextPage()
		{
			BuildTeam();
			Drag(GameObject.Find(Arwen), slots[0].gameObject);
			Drag(GameObject.Find(Sandra), slots[2].gameObject);
			Host.Click(save.gameObject);
			Host.Run(0.7f);
			Assert.False(notEnoughPopup.activeSelf);
			Assert.Equal(new[] { "StageSelect" }, Host.levelsLoaded);
			// One log line is written per slot, three in all.
			Assert.Equal(3, Host.log.Count(line => line == "slotname information send"));
			string saved = File.ReadAllText(SavePath);
			Assert.Contains("<slot01>" + Arwen + "</slot01><slot02>" + Blair + "</slot02><slot03>" + Sandra + "</slot03>", saved);
			// The saved IDs 3, 2, 1 belong to Arwen, Blair and Sandra in slot order.
			Assert.Contains("<x>3</x><y>2</y><z>1</z>", saved);
		}

		[Fact]
		public void SavingWithAnEmptySlotOpensTheNotEnoughPopup()
		{
			BuildTeam();
			Drag(GameObject.Find(Arwen), slots[0].gameObject);
			Host.Click(save.gameObject);
			// The popup is expected right after the click, and no page loads after waiting.
			Assert.True(notEnoughPopup.activeSelf);
			Host.Run(0.7f);
			Assert.Empty(Host.levelsLoaded);
		}
	}
}
