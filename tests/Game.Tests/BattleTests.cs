/*
 * Drives whole battle scenes through BuildBattle and the Host clock, then checks the state the
 * scene's components reach. The tests cover card placement and stats after set-up, a die roll and
 * the damage it deals, the boss's counter-attack once the turn limit is hit, and the rewards and
 * save after the boss falls. Each test builds its own team by card ID and experience, and seeds
 * the random source where a roll matters. It runs enough simulated seconds for each animation to
 * finish before asserting, and most tests end by requiring Host.errors to be empty, so any logged
 * error fails them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class BattleTests : BattleScene
	{
		[Fact]
		public void SetUpPlacesTheSavedTeamAndTheBoss()
		{
			// Team IDs 1, 9 and 53 with experience 50, 0 and 0; the assertions below expect the
			// first card's experience to put it at level 3.
			BuildBattle(new[] { 1, 9, 53 }, new[] { 50, 0, 0 }, 0);
			// Seven simulated seconds let the set-up finish before anything is read.
			Host.Run(7);
			// Each slot's card must sit on its "0nCard" marker, share its texture with the
			// matching portrait, and show its hit points in its health text.
			for (int slot = 1; slot <= 3; slot++)
			{
				CardClick card = Card(slot);
				Assert.Equal(GameObject.Find("0" + slot + "Card").transform.position.x, card.transform.position.x);
				Assert.Same(card.guiTexture.texture, GameObject.Find("ChaPotrait0" + slot).guiTexture.texture);
				Assert.Equal("" + card.HitPoints, GameObject.Find("healthbar_text_0" + slot).guiText.text);
			}
			CardClick psyche = Card(1);
			Assert.Equal(3, psyche.cardlevel);
			// Expected hit points are a base of 500 raised by 0.2 of itself, truncated: 500 + 100
			// = 600.
			Assert.Equal((int)(500 + 500 * 0.2f), psyche.HitPoints);
			Assert.Equal("Jinx", Card(3).SkillName);
			Assert.Equal(0.5f, psyche.ElementDamage);
			// A card with zero experience keeps the hit points from the stats table unchanged.
			Assert.Equal(stats.HitPoints[9], Card(2).HitPoints);
			Assert.Equal(530, enemy.BossHealth);
			Assert.Equal(30, enemy.BossDamage);
			Assert.Equal(25, enemy.BossExp);
			Assert.Equal(1000, enemy.BossGold);
			Assert.True(enemy.Fire && enemy.LowClass);
			Assert.Equal("Eve", GameObject.Find("name_text_enemy").guiText.text);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void SortingAssetPlacesTheFirstThreeOfEachKind()
		{
			SortingAsset sorting = Add<SortingAsset>("Sorting");
			// The holders sit at x 1 to 9, so each asserted x below names the holder an object was
			// moved to.
			sorting.chaholder = new[] { Add("H1", 1), Add("H2", 2), Add("H3", 3) };
			sorting.chacardholder = new[] { Add("C1", 4), Add("C2", 5), Add("C3", 6) };
			sorting.chatextholder = new[] { Add("T1", 7), Add("T2", 8), Add("T3", 9) };
			// Four IDs give four objects of each kind, one more than there are holders.
			foreach (int id in new[] { 4, 7, 12, 30 })
			{
				Add(string.Format("Monster{0:00}", id));
				Add(string.Format("MonsterCard{0:00}", id));
				Add(string.Format("textgethit{0:00}", id));
			}
			Host.Run(0.6f);
			// The first three monsters by ID land on holders 1 to 3, and the fourth stays at x 0.
			Assert.Equal(new[] { 1f, 2f, 3f, 0f }, new[] { "Monster04", "Monster07", "Monster12", "Monster30" }.Select(n => GameObject.Find(n).transform.position.x));
			Assert.Equal(6f, GameObject.Find("MonsterCard12").transform.position.x);
			Assert.Equal(8f, GameObject.Find("textgethit07").transform.position.x);
		}

		[Fact]
		public void AnAttackRollsTheDieAndHurtsTheBoss()
		{
			BuildBattle(new[] { 1, 9, 53 }, new[] { 0, 0, 0 }, 0);
			// Seeding makes the roll repeatable, but the test still reads the rolled face back
			// rather than assuming it.
			Host.Seed(3);
			Host.Run(7);
			Host.Click(Card(2).gameObject);
			// Choosing card 2 locks the other two cards and sets the shared static ultimatelock.
			Assert.True(Card(1).lockcard && Card(3).lockcard && CardClick.ultimatelock);
			Host.Run(1.1f);
			// The second basic-attack button belongs to card 2.
			Host.Click(basic[1].gameObject);
			Host.Run(8);
			CardClick neith = Card(2);
			int n = rollButton.randomNumber;
			Assert.Equal(n, rollCount.DiceNumber01);
			Assert.Same(rollCount.DiceIcon[n - 1], rollCount.DiceObjectSlot[0].renderer.material.GetTexture("_MainTex"));
			Assert.True(neith.HitChance > neith.MissChance);
			// Damage is (18 * (n / 5) + 18) * 0.5, truncated; for n = 5 that is (18 + 18) * 0.5 =
			// 18.
			int damage = (int)((18 * (n / 5f) + 18) * 0.5f);
			Assert.Equal(damage, neith.chadamage);
			Assert.Equal(530 - damage, enemy.BossHealth);
			Assert.Equal("" + (530 - damage), GameObject.Find("healthbar_text_04enemy").guiText.text);
			// The scale is an integer percent divided by 100: for 530 - 18 = 512, 51200 / 530 =
			// 96, giving 0.96.
			Assert.Equal((530 - damage) * 100 / 530 / 100f, enemy.healthBar.localScale.x);
			Assert.True(neith.usedcard);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void TheBossHitsACardAfterTheTurnLimitAndReleasesTheCards()
		{
			// A limit of one attack makes the boss strike back right after the first card acts.
			BuildBattle(new[] { 1, 9, 53 }, new[] { 0, 0, 0 }, 0, attackCountLimit: 1);
			Host.Seed(3);
			Host.Run(7);
			Attack(2, basic[1]);
			Host.Run(14);
			// AttackCount is back to 0 once the boss has struck.
			Assert.Equal(0, enemy.AttackCount);
			CardClick hit = GameObject.Find(enemy.ChosenCard).GetComponent<CardClick>();
			// Boss damage is 30 raised by randomNumber * 0.2 of itself and truncated, then scaled
			// by the card's ElementDefend and truncated again; randomNumber 5 with ElementDefend 1
			// would give 60.
			int damage = (int)((int)(30 * (enemy.randomNumber * 0.2f) + 30) * hit.ElementDefend);
			int full = stats.HitPoints[hit.cardID];
			Assert.Equal(full - damage, hit.HitPoints);
			Assert.Equal("" + (full - damage), hit.chatext.guiText.text);
			Assert.Equal((float)((full - damage) * 100 / full) / 100, hit.healthBar.transform.localScale.x);
			// After the boss's turn every card is free again.
			for (int slot = 1; slot <= 3; slot++)
				Assert.False(Card(slot).usedcard || Card(slot).lockcard);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void DefeatingTheBossRewardsAndUnlocksTheNextStage()
		{
			// Stage index 4 is used so that winning unlocks index 5, which is checked both in the
			// store and in the save file.
			BuildBattle(new[] { 1, 8, 53 }, new[] { 0, 0, 0 }, 0, stageNumber: 4);
			Host.Seed(3);
			Host.Run(7);
			Attack(2, basic[1]);
			Host.Run(6);
			Assert.True(enemy.bossdeath);
			Assert.Equal(0, enemy.BossHealth);
			Assert.False(enemy.BossCharacter.activeSelf);
			// The boss's death spawns a clone of the death effect.
			Assert.Contains(Host.Objects(), o => o.name == "BossDieEffect(Clone)");
			Host.Run(5);
			Assert.Same(victoryClip, song.GetComponent<AudioSource>().clip);
			Assert.False(song.GetComponent<AudioSource>().loop);
			Assert.Equal("1000", GameObject.Find("Text_GoldReward").guiText.text);
			// Both panels slide to their open location of 0.5.
			Assert.Equal(0.5f, GameObject.Find("ChaCards").transform.localPosition.x);
			Assert.Equal(0.5f, GameObject.Find("DialogueEnd").transform.localPosition.x);
			Assert.Equal("unlocked", store.stage[5]);
			Assert.Contains("<stage05>unlocked</stage05>", File.ReadAllText(SavePath));
			Assert.Empty(Host.errors);
		}
	}
}
