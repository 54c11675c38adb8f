/*
 * Presses the developer GUI buttons by label through Host.Press and checks what they change.
 * StoreData's own panel unlocks everything, sets gold, picks team slots, scales and deletes the
 * save, while the ResetFile panel relocks stages and monsters. LoadLevelAdd places the saved team
 * on demand, and the testing buttons of cards, panels and the camera shaker move, roll, open and
 * shake. Each press is followed by one step so the button's effect is applied before the next
 * assertion.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The makers' GUI button panels, pressed through GUI.Button.</summary>
	public class DeveloperPanelTests : BattleScene
	{
		/// <summary>
		/// The index picks among several buttons that share a label, such as the three "-" buttons.
		/// </summary>
		static void Press(string label, int index = 0)
		{
			Host.Press(label, index);
			Host.Step();
		}

		[Fact]
		public void TheStoreDataPanelEditsAndSavesTheRecord()
		{
			StoreData panel = AddStore();
			// ForDeveloper makes the store draw its button panel.
			panel.ForDeveloper = true;
			Host.Step();
			Press("AllBanshee");
			// AllBanshee unlocks every monster in memory and saves at once, as the weapon72 tag in
			// the file shows.
			Assert.All(panel.weapon, w => Assert.Equal("unlocked", w));
			Assert.Contains("<weapon72>unlocked</weapon72>", File.ReadAllText(SavePath));
			Press("AllMap");
			Assert.Contains("<stage60>unlocked</stage60>", File.ReadAllText(SavePath));
			Press("Gold");
			Assert.Contains("<gold>999999999</gold>", File.ReadAllText(SavePath));

			Press("0");
			Press("1");
			Press("0");
			Press("0");
			// The digit presses followed by the third "-" button leave the three slot numbers at
			// 2, 1 and 0.
			Press("-", 2);
			Assert.Equal(new[] { 2, 1, 0 }, new[] { panel.slotnum01, panel.slotnum02, panel.slotnum03 });
			Press("0");
			Press("Save");
			// Save turns the slot numbers into card names in the record and writes them to the
			// file under two-digit slot tags.
			Assert.Equal(new[] { "card_battle_002_Butterfly_Blair", "card_battle_001_Butterfly_Sandra", "card_battle_001_Butterfly_Sandra" }, panel.slot.Take(3));
			Assert.Contains("<slot01>card_battle_002_Butterfly_Blair</slot01>", File.ReadAllText(SavePath));
			Press("SCALE");
			// SCALE sets the button scale to 1.25.
			Assert.Equal(1.25f, panel.scalebutton);
			Press("XMLDelete");
			Assert.False(File.Exists(SavePath));
		}

		[Fact]
		public void TheResetPanelLocksStagesAndMonstersAndSaves()
		{
			StoreData store = AddStore();
			for (int i = 0; i < 61; i++) store.stage[i] = "unlocked";
			for (int i = 0; i < 73; i++) store.weapon[i] = "unlocked";
			store.exp[4] = 77;
			Add<ResetFile>("Reset");
			Host.Step();
			// Set Stage leaves two stages unlocked in memory, but the file still shows stage05
			// unlocked until SaveStage writes it.
			Press("Set Stage");
			Assert.Equal(2, store.stage.Count(s => s == "unlocked"));
			Assert.Contains("<stage05>unlocked</stage05>", File.ReadAllText(SavePath));
			Press("SaveStage");
			Assert.Contains("<stage05>locked</stage05>", File.ReadAllText(SavePath));
			Press("Set Weapon");
			// Set Weapon keeps exactly monsters 0, 1, 9, 37 and 53 unlocked and saves at once, so
			// weapon02 is already locked in the file.
			Assert.Equal(new[] { 0, 1, 9, 37, 53 }, Enumerable.Range(0, 73).Where(i => store.weapon[i] == "unlocked"));
			Assert.Contains("<weapon02>locked</weapon02>", File.ReadAllText(SavePath));
			Press("Save Exp");
			// Save Exp writes the stored experience unchanged.
			Assert.Contains("<exp04>77</exp04>", File.ReadAllText(SavePath));
		}

		[Fact]
		public void LoadLevelAddPlacesTheSavedTeam()
		{
			BuildBattle(new[] { 1, 9, 53 }, new[] { 0, 0, 0 }, 0);
			// With EnableGameData off, the battle places no cards by itself, so they appear only
			// after LoadLevelAdd's Shake button is pressed.
			store.EnableGameData = false;
			Add<LoadLevelAdd>("LoadLevelAdd");
			Host.Run(0.5f);
			Assert.Null(GameObject.Find("MonsterCard01"));
			Press("Shake");
			Host.Run(0.5f);
			for (int slot = 1; slot <= 3; slot++)
				Assert.Equal(GameObject.Find("0" + slot + "Card").transform.position.x, Card(slot).transform.position.x);
			Assert.Equal(9, Card(2).cardID);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void TheTestingButtonsMoveRollOpenAndShake()
		{
			BuildBattle(new[] { 8, 9, 53 }, new[] { 0, 0, 0 }, 0);
			// The testing flags are set on the loaded prefab so that card 1, made from card_8,
			// spawns with its testing buttons.
			CardClick prefab = ((GameObject)Resources.Load("card_8")).GetComponent<CardClick>();
			prefab.testing = prefab.basicattack = true;
			test mover = Add<test>("Tester");
			// front and back move this fighter between the 01ChaAttk and 01Cha markers, and each
			// move spawns one TestEffect clone.
			GameObject fighter = Add("mon_001_Butterfly_Sandra");
			mover.testobjpar = Effect("TestEffect");
			Host.Seed(3);
			Host.Run(7.5f);

			Press("front");
			Host.Run(0.1f);
			Assert.Equal(GameObject.Find("01ChaAttk").transform.position.x, fighter.transform.position.x);
			Press("back");
			Host.Run(0.1f);
			Assert.Equal(GameObject.Find("01Cha").transform.position.x, fighter.transform.position.x);
			Assert.Equal(2, Host.Objects().Count(o => o.name == "TestEffect(Clone)"));

			Press("DoneRoll");
			Host.Run(2);
			// DoneRoll attacks with a base of 2500 and face 6: (2500 * 1.2 + 2500) * 0.5 = 2750,
			// enough to bring the boss to 0.
			Assert.Equal((int)((2500 * (6 / 5f) + 2500) * 0.5f), Card(1).chadamage);
			Assert.Equal(0, enemy.BossHealth);

			TransAsset door = GameObject.Find("ButtonCha02").GetComponent<TransAsset>();
			door.testing = true;
			Host.Step();
			Press("CheckStat");
			Host.Run(1);
			// CheckStat slides the door to its 0.5 open location; BackToPos returns it to x 0 and
			// clears Active.
			Assert.Equal(0.5f, door.transform.localPosition.x);
			Press("BackToPos");
			Assert.Equal(0f, door.transform.position.x);
			Assert.False(door.Active);

			CameraShake shaker = GameObject.Find("CameraShaker").GetComponent<CameraShake>();
			shaker.testing = true;
			Host.Step();
			Press("Shake");
			Host.Step();
			// Shake moves the camera off x 0 at once, and after two seconds the position and
			// rotation are back to rest.
			Assert.NotEqual(0f, shaker.transform.position.x);
			Host.Run(2);
			Assert.Equal(0f, shaker.transform.position.x);
			Assert.Equal(1f, shaker.transform.rotation.w);
			Assert.Empty(Host.errors);
		}
	}
}
