/*
 * Runs the dialogue box over a battle scene and checks the line shown after each tap, the portrait
 * texture for each line, the panels opened when the talk ends, and the experience tally that
 * follows a won battle. Talk builds the scene, the box and three CountingExp tallies, then sets
 * the script's public fields by reflection. DialogueScript and ConvoCard therefore share one
 * set-up, as long as both declare EndChat, emotion, parentasset, textasset and imageasset. The
 * fields box, text and portrait hold the current test's objects for its assertions.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class DialogueTests : BattleScene
	{
		/// <summary>
		/// Four distinct textures let the assertions tell by reference which emotion the portrait
		/// shows.
		/// </summary>
		readonly Texture[] emotion = { new Texture(), new Texture(), new Texture(), new Texture() };
		GameObject box, text, portrait;
		/// <summary>
		/// One tally per team slot, kept for assertions.
		/// </summary>
		readonly CountingExp[] tallies = new CountingExp[3];

		/// <summary>The dialogue box over a battle scene of the given stage.</summary>
		T Talk<T>(int stage, bool endChat, int[] exps = null) where T : MonoBehaviour, new()
		{
			BuildBattle(new[] { 1, 9, 53 }, exps ?? new[] { 0, 0, 0 }, 0, stage);
			// The victory panel opens to x 0.5, and the dialogue box below closes to x -1.
			Add<TransAsset>("PopUpVictory").OpenLocation = 0.5f;
			box = Add("DialogueBox");
			TransAsset door = box.AddComponent<TransAsset>();
			door.CloseLocation = -1;
			text = Text("Text_Dialogue").gameObject;
			portrait = Gui("Portrait");
			GameObject talk = Add("Dialogue", 0.5f, 0.8f, 1);
			talk.AddComponent<GUITexture>();
			T script = talk.AddComponent<T>();
			for (int slot = 0; slot < 3; slot++)
			{
				GameObject tally = Add("CardPotrait0" + (slot + 1));
				tally.tag = "CardPotrait";
				tallies[slot] = tally.AddComponent<CountingExp>();
				// Exactly one SlotNNCounter flag is set on each tally, matching its slot.
				tallies[slot].Slot01Counter = slot == 0;
				tallies[slot].Slot02Counter = slot == 1;
				tallies[slot].Slot03Counter = slot == 2;
				tallies[slot].counttext = Text("TallyCount0" + (slot + 1)).gameObject;
				tallies[slot].countlevel = Text("TallyLevel0" + (slot + 1)).gameObject;
				tallies[slot].levelupimage = Effect("LevelUp0" + (slot + 1));
			}
			// GetField finds only public fields; if T lacks one, it returns null and SetValue
			// throws.
			typeof(T).GetField("EndChat").SetValue(script, endChat);
			typeof(T).GetField("emotion").SetValue(script, emotion);
			typeof(T).GetField("parentasset").SetValue(script, box);
			typeof(T).GetField("textasset").SetValue(script, text);
			typeof(T).GetField("imageasset").SetValue(script, portrait);
			return script;
		}

		string Line { get { return text.guiText.text; } }

		[Fact]
		public void BeforeABattleTheStageLinesShowOnePerTapThenTheCardsOpen()
		{
			// Stage 3 before a battle, so the opening lines run.
			Talk<DialogueScript>(3, false);
			Host.Run(0.2f);
			Assert.Equal("The elements actually\naffect the damage directly,", Line);
			Assert.Same(emotion[0], portrait.guiTexture.texture);
			Host.Run(0.3f);
			Host.Click(GameObject.Find("Dialogue"));
			// Two taps move on to the "For example" line, shown with the second emotion.
			Host.Click(GameObject.Find("Dialogue"));
			Assert.StartsWith("For example", Line);
			Assert.Same(emotion[1], portrait.guiTexture.texture);
			for (int tap = 0; tap < 3; tap++)
			{
				Host.Run(0.3f);
				Host.Click(GameObject.Find("Dialogue"));
			}
			Assert.Equal("And ice can damage \nfire more effectively.", Line);
			// One second after the last line, the card panel opens and the box closes.
			Host.Run(1);
			Assert.Equal(0.5f, GameObject.Find("ChaCards").transform.localPosition.x);
			Assert.Equal(-1f, box.transform.localPosition.x);
			Assert.Empty(Host.errors);
		}

		/// <summary>Taps through the closing lines once the tallies have found their cards.</summary>
		void EndTalk(int lines)
		{
			Host.Run(7);
			for (int tap = 0; tap < lines; tap++)
			{
				Host.Click(GameObject.Find("Dialogue"));
				// The 0.3-second wait after each tap matches the pacing the other tests use
				// between taps.
				Host.Run(0.3f);
			}
		}

		[Fact]
		public void AfterABattleTheClosingLinesOpenTheVictoryPanelAndStartTheTally()
		{
			// Stage 1 after a battle, so the closing lines run.
			Talk<DialogueScript>(1, true);
			EndTalk(2);
			Assert.Equal("Let’s move on!", Line);
			// The victory panel stays closed until the last closing line has been tapped.
			Assert.Equal(0f, GameObject.Find("PopUpVictory").transform.localPosition.x);
			EndTalk(1);
			Host.Run(1.5f);
			Assert.Equal(0.5f, GameObject.Find("PopUpVictory").transform.localPosition.x);
			Assert.Equal(-1f, box.transform.localPosition.x);
			// Every tally has LowRank set once the talk ends.
			Assert.All(tallies, t => Assert.True(t.LowRank));
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void ConvoCardTalksByStageGroup()
		{
			// Stage 7 gives ConvoCard a two-line exchange before the cards open.
			Talk<ConvoCard>(7, false);
			Host.Run(0.2f);
			Assert.Equal("Let's get her!", Line);
			Host.Run(0.3f);
			Host.Click(GameObject.Find("Dialogue"));
			Assert.Equal("We can do it!", Line);
			Host.Run(0.3f);
			Host.Click(GameObject.Find("Dialogue"));
			Host.Run(1);
			Assert.Equal(0.5f, GameObject.Find("ChaCards").transform.localPosition.x);
			Assert.Equal(-1f, box.transform.localPosition.x);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void TheTallySavesTheRewardAndCountsUpThroughLevels()
		{
			// Starting experience is 10, 250 and 0 for cards 1, 9 and 53.
			Talk<DialogueScript>(1, true, new[] { 10, 250, 0 });
			int gold = store.gold;
			EndTalk(3);
			Host.Run(1.2f);
			// Card 1 goes from 10 to 35, 25 more, and card 9 is expected at 225; gold rises by the
			// 1000 reward, and both are saved to the file.
			Assert.Equal(35, store.exp[1]);
			Assert.Equal(225, store.exp[9]);
			Assert.Equal(gold + 1000, store.gold);
			string saved = File.ReadAllText(SavePath);
			Assert.Contains("<exp01>35</exp01>", saved);
			Assert.Contains("<gold>" + (gold + 1000) + "</gold>", saved);
			// Card 2's tally shows a full 200 / 200 at level 10, and its level stays there.
			Assert.Equal("200 / 200", tallies[1].counttext.guiText.text);
			Assert.Equal("Level 10", tallies[1].countlevel.guiText.text);
			Host.Run(3);
			// Three seconds later, card 1's tally has counted up to level 2 and shows its level-up
			// image.
			Assert.Equal("Level 2", tallies[0].countlevel.guiText.text);
			Assert.True(tallies[0].levelupimage.activeSelf);
			Assert.Equal("Level 10", tallies[1].countlevel.guiText.text);
			Assert.Empty(Host.errors);
		}
	}
}
