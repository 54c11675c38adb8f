/*
 * Plays full rounds with seeded dice to check the three-roll combos, a missed attack, the team
 * dying one card at a time, and the cancel button. ThreeRolls attacks once from each slot with
 * that slot's basic button. Seeds 51, 2 and 1 give the faces 5-5-5, 3-3-5 and 1-6-5, which lead to
 * the triple, double and no-combo paths. The waits between steps are sized to each animation, so
 * changing them changes what the assertions see.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Dice combos after the third roll, a missed roll, defeat and cancelling a card.</summary>
	public class DiceAndDefeatTests : BattleScene
	{
		/// <summary>Each card of the team attacks once, so the third roll closes the round.</summary>
		void ThreeRolls(int seed)
		{
			BuildBattle(new[] { 1, 9, 53 }, new[] { 0, 0, 0 }, 8);
			Host.Seed(seed);
			Host.Run(7);
			for (int slot = 1; slot <= 3; slot++)
			{
				Attack(slot, basic[slot - 1]);
				// Eight seconds between attacks; after the third, only 5.3 seconds, so the
				// assertions catch the dice before the combo plays.
				Host.Run(slot < 3 ? 8 : 5.3f);
			}
		}

		[Fact]
		public void ThreeEqualFacesStartTheTripleComboThenTheRollGoesOn()
		{
			ThreeRolls(51);
			Assert.Equal(new[] { 5, 5, 5 }, new[] { rollCount.DiceNumber01, rollCount.DiceNumber02, rollCount.DiceNumber03 });
			// Boss health is taken before the combo so its damage can be measured alone.
			int before = enemy.BossHealth;
			Host.Run(4);
			Assert.Equal("TRIPLE FIVE!", GameObject.Find("Text_DiceCombo").guiText.text);
			Host.Run(4);
			// The triple combo deals 18 * 10 * 5 = 900.
			Assert.Equal(18 * 10 * 5, Card(3).chadamage);
			Assert.Equal(before - 900, enemy.BossHealth);
			// The third card is marked used only after the combo ends, eight seconds later.
			Assert.False(Card(3).usedcard);
			Host.Run(8);
			Assert.True(Card(3).usedcard);
			// The particle line's maxEnergy ends at 3.
			Assert.Equal(3f, rollCount.ParticleLine.particleEmitter.maxEnergy);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void TwoEqualFacesStartTheDoubleCombo()
		{
			ThreeRolls(2);
			Assert.Equal(new[] { 3, 3, 5 }, new[] { rollCount.DiceNumber01, rollCount.DiceNumber02, rollCount.DiceNumber03 });
			int before = enemy.BossHealth;
			Host.Run(1.7f);
			Assert.Equal("DOUBLE DICE!", GameObject.Find("Text_DiceCombo").guiText.text);
			Host.Run(1.8f);
			// The double combo deals 18 * 2 * 5 = 180.
			Assert.Equal(18 * 2 * 5, Card(3).chadamage);
			Assert.Equal(before - 180, enemy.BossHealth);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void NoMatchHandsBackToTheRollButton()
		{
			ThreeRolls(1);
			Assert.Equal(new[] { 1, 6, 5 }, new[] { rollCount.DiceNumber01, rollCount.DiceNumber02, rollCount.DiceNumber03 });
			int before = enemy.BossHealth;
			Host.Run(2);
			// Without a match, the last roll alone counts: (18 * (5 / 5) + 18) * 2 = 72.
			Assert.Equal((int)((18 * (5 / 5f) + 18) * 2), Card(3).chadamage);
			Assert.Equal(before - 72, enemy.BossHealth);
			// No combo text is shown.
			Assert.Equal("", GameObject.Find("Text_DiceCombo").guiText.text);
		}

		[Fact]
		public void AMissUsesUpTheCardAndPassesTheTurn()
		{
			BuildBattle(new[] { 1, 9, 53 }, new[] { 0, 0, 0 }, 8);
			// Seed 1 makes card 2's hit roll fail.
			Host.Seed(1);
			Host.Run(7);
			Attack(2, basic[1]);
			Host.Run(5.5f);
			CardClick neith = Card(2);
			Assert.True(neith.HitChance <= neith.MissChance);
			Assert.Equal("MISS!", GameObject.Find("Text_Critical").guiText.text);
			Assert.True(neith.usedcard);
			// The boss is untouched, but the card is used up and AttackCount still rises to 1.
			Assert.Equal(25000, enemy.BossHealth);
			Assert.Equal(1, enemy.AttackCount);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void DeadCardsLeaveAndTheThirdDeathEndsTheGame()
		{
			// Team 0, 53 and 9 with a limit of one attack, so the boss strikes after every turn.
			BuildBattle(new[] { 0, 53, 9 }, new[] { 0, 0, 0 }, 8, attackCountLimit: 1);
			Host.Seed(1);
			Host.Run(7);
			TransAsset gameOver = GameObject.Find("PopUpGameOver").GetComponent<TransAsset>();
			// At most eight turns, stopping early once the game-over panel has moved from x 0.
			for (int turn = 0; turn < 8 && gameOver.transform.localPosition.x == 0; turn++)
			{
				// Attacks with the first card that is still alive and unused.
				int slot = Enumerable.Range(1, 3).First(s => GameObject.Find("MonsterCard0" + s) != null && !Card(s).usedcard);
				Attack(slot, basic[slot - 1]);
				Host.Run(20);
				int alive = Enumerable.Range(1, 3).Count(s => GameObject.Find("MonsterCard0" + s) != null);
				// The boss's attack limit stays at 1 while all three cards live, then follows the
				// number of living cards.
				Assert.Equal(alive == 3 ? 1 : alive, enemy.AttackCountLimit);
			}
			Assert.DoesNotContain(Enumerable.Range(1, 3), s => GameObject.Find("MonsterCard0" + s) != null);
			// Each dead card leaves one death-effect clone, three in all.
			Assert.Equal(3, Host.Objects().Count(o => o.name == "DieEffect(Clone)"));
			Assert.Equal(0.5f, gameOver.transform.localPosition.x);
			Assert.Same(gameOverClip, song.GetComponent<AudioSource>().clip);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void CancelReleasesTheCardsAndClosesTheirMenus()
		{
			BuildBattle(new[] { 1, 9, 53 }, new[] { 0, 0, 0 }, 0);
			GameObject cancel = Add("ButtonCancel", 0.85f, 0.5f, 1);
			cancel.AddComponent<GUITexture>();
			cancel.AddComponent<ButtonHideMenu>();
			Host.Run(7);
			Host.Click(Card(1).gameObject);
			Host.Run(1.5f);
			Assert.Equal(0.5f, GameObject.Find("ButtonCha01").transform.localPosition.x);
			// Opening card 1's menu locks card 2 and sets the static ultimatelock.
			Assert.True(Card(2).lockcard && CardClick.ultimatelock);
			Host.Click(cancel);
			Host.Run(1);
			Assert.False(CardClick.ultimatelock);
			for (int slot = 1; slot <= 3; slot++)
			{
				// Cancel clears every card's lockcard and Allcardlock and slides each menu button
				// back to x 0.
				Assert.False(Card(slot).lockcard || Card(slot).Allcardlock);
				Assert.Equal(0f, GameObject.Find("ButtonCha0" + slot).transform.localPosition.x);
			}
			// The character info panel returns to y -0.09.
			Assert.Equal(-0.09f, GameObject.Find("characterinfo").transform.position.y);
			Assert.Empty(Host.errors);
		}
	}
}
