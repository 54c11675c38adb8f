/*
 * Casts each special skill through a card's super button in a battle built by BattleScene, then
 * checks health, curses, icons and rolls. Start builds the battle with the given team, seeds Host
 * and runs 7 before any cast. Each test then casts with Attack and waits long enough for the turn
 * to play out.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The special skills, cast through each card's super button.</summary>
	public class SkillTests : BattleScene
	{
		/// <summary>
		/// Used for the status icons, whose hidden state is asserted as well as their shown state.
		/// </summary>
		static GameObject Object(string name) { return Host.Objects().First(o => o.name == name); }

		void Start(int[] team, int seed, int attackCountLimit = 3)
		{
			BuildBattle(team, new[] { 0, 0, 0 }, 0, attackCountLimit: attackCountLimit);
			Host.Seed(seed);
			Host.Run(7);
		}

		[Fact]
		public void HealingHealsEveryLivingCardByHalfItsMaximum()
		{
			Start(new[] { 0, 53, 9 }, 1);
			Card(2).HitPoints = 100;
			Card(3).HitPoints = 600;
			Attack(1, super[0]);
			Host.Run(6);
			// Healing adds half of each card's maximum. Card 2 goes from 100 to 400, card 3 from
			// 600 to 650, and card 1 is expected at 100.
			Assert.Equal(100 + 600 / 2, Card(2).HitPoints);
			Assert.Equal(650, Card(3).HitPoints);
			Assert.Equal("650", Card(3).chatext.guiText.text);
			Assert.Equal(100, Card(1).HitPoints);
			Assert.Equal("HEAL!", GameObject.Find("Text_Critical").guiText.text);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void TheSuperButtonCountsDownAndLocksAfterTheLast()
		{
			// With an attack limit of 1, the counter is expected to read " x 2", " x 1", " x 0"
			// over three casts and then lock. A fourth cast leaves " x 0" and does not leave the
			// roll locked.
			Start(new[] { 0, 53, 9 }, 1, 1);
			GUIText count = super[1].SuperNumberText.guiText;
			foreach (string shown in new[] { " x 2", " x 1", " x 0" })
			{
				Attack(2, super[1]);
				Host.Run(0.7f);
				Assert.Equal(shown, count.text);
				Host.Run(16);
			}
			Assert.True(super[1].LockSkill);
			Attack(2, super[1]);
			Host.Run(1);
			Assert.Equal(" x 0", count.text);
			Assert.False(ButtonAttack.lockroll);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void JinxForcesTheBossNextRollToOne()
		{
			Start(new[] { 0, 53, 9 }, 1, 1);
			Attack(2, super[1]);
			Host.Run(7);
			Assert.True(enemy.BadLuckCurse);
			Assert.True(Object("Icon_BadLuck").activeSelf);
			Host.Run(3.5f);
			// After the curse, the boss's next roll is expected to be 1, and the icon hides later.
			Assert.Equal(1, enemy.randomNumber);
			Host.Run(5);
			Assert.False(Object("Icon_BadLuck").activeSelf);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void BlindMakesTheBossNextAttackDealNothing()
		{
			Start(new[] { 0, 53, 9 }, 1, 1);
			Attack(3, super[2]);
			Host.Run(7);
			Assert.True(enemy.BlindCurse);
			Assert.True(Object("Icon_Blind").activeSelf);
			Host.Run(10);
			CardClick hit = GameObject.Find(enemy.ChosenCard).GetComponent<CardClick>();
			// The card the blinded boss picks keeps the full hit points from stats.
			Assert.Equal(stats.HitPoints[hit.cardID], hit.HitPoints);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void BleedTakesATenthOfTheBossHealthBeforeEachHit()
		{
			Start(new[] { 6, 38, 1 }, 1);
			Attack(1, super[0]);
			Host.Run(8);
			int stacks = rollButton.randomNumber;
			Assert.Equal(stacks, enemy.BleedCount);
			Assert.True(Object("Icon_Bleed").activeSelf);
			Assert.Equal("x" + stacks, GameObject.Find("Text_BleedCount").guiText.text);
			Attack(3, basic[2]);
			Host.Run(6);
			// The boss starts this battle at 530, so one bleed takes 53. The stack count drops by
			// one, and the card's own damage lands after.
			Assert.Equal(530 - 53, enemy.BossHealth);
			Assert.Equal("53 Bleed", GameObject.Find("Text_Bleed").guiText.text);
			Assert.Equal("x" + (stacks - 1), GameObject.Find("Text_BleedCount").guiText.text);
			Host.Run(2);
			Assert.Equal(530 - 53 - Card(3).chadamage, enemy.BossHealth);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void BlessForcesTheNextRollToSix()
		{
			Start(new[] { 6, 38, 1 }, 1);
			Attack(2, super[1]);
			Host.Run(8);
			Assert.True(rollButton.bless);
			Assert.Equal("BLESSING!", GameObject.Find("Text_Critical").guiText.text);
			Attack(3, basic[2]);
			Host.Run(5);
			// The next roll after a blessing is 6, and the bless flag is then cleared.
			Assert.Equal(6, rollButton.randomNumber);
			Assert.False(rollButton.bless);
			Assert.Empty(Host.errors);
		}
	}
}
