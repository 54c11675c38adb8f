/*
 * Builds an egg-roll scene, drives it through Host, and checks three things: egg counts, where the
 * roll buttons sit, and which of the 41 monsters is shown. BuildEggs must run first in every test
 * because it fills the shared fields that the assertions read. Its eight range values become the
 * first button's min and max for the Beginner, Normal, Expert and Legend tiers.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class EggTests : Scene
	{
		SetValue draw;
		EggAmount eggs;
		GameObject egg, menu;
		/// <summary>
		/// Only the first of the five buttons gets ranges and the ButtonRoll01 flag. The others
		/// exist so their positions can be checked.
		/// </summary>
		EggButtonControl[] buttons = new EggButtonControl[5];

		void BuildEggs(float[] ranges)
		{
			GameObject controller = Add("MainController");
			draw = controller.AddComponent<SetValue>();
			eggs = controller.AddComponent<EggAmount>();
			eggs.Egg01 = 1;
			eggs.Egg02 = 3;
			// Index 0 is never expected to show. Each tier owns ten indices: tier t covers t*10+1
			// through t*10+10.
			draw.Monster = Enumerable.Range(0, 41).Select(i => Add("Monster" + i)).ToArray();
			foreach (GameObject monster in draw.Monster) monster.SetActive(false);
			Add("FX_lightning_strike").AddComponent<Animation>().SetClip("Strike", 0.5f);
			menu = Add("BeforeBetmenu", 0, -0.05f);
			egg = Add("Egg");
			egg.AddComponent<Animation>().SetClip("Spin", 2);
			egg.SetActive(false);
			for (int i = 0; i < 5; i++)
			{
				// Button i sits at x 0.1, 0.3, 0.5, 0.7, 0.9, and every button starts at y 0.3.
				GameObject button = Add("ButtonRoll0" + (i + 1), 0.1f + 0.2f * i, 0.3f, 1);
				button.AddComponent<GUITexture>();
				buttons[i] = button.AddComponent<EggButtonControl>();
				buttons[i].activatebutton = new[] { new Texture(), new Texture() };
				buttons[i].Egg = egg;
			}
			EggButtonControl first = buttons[0];
			first.ButtonRoll01 = true;
			first.Beginnermin = ranges[0]; first.Beginnermax = ranges[1];
			first.Normalmin = ranges[2]; first.Normalmax = ranges[3];
			first.Expertmin = ranges[4]; first.Expertmax = ranges[5];
			first.Legendmin = ranges[6]; first.Legendmax = ranges[7];
			// One step lets the components start. After it, the third button, whose egg count was
			// never set, is expected at y -1, while the second, holding three eggs, stays at 0.3.
			Host.Step();
		}

		[Fact]
		public void PressingAnEggSpinsItAndShowsAMonsterOfTheDrawnTier()
		{
			BuildEggs(new[] { 0, 25, 25.01f, 50, 50.01f, 75, 75.01f, 100 });
			Assert.Equal(-1f, buttons[2].transform.position.y);
			Assert.Equal(0.3f, buttons[1].transform.position.y);
			// A fixed seed makes the drawn number repeatable between runs.
			Host.Seed(5);
			Host.Click(buttons[0].gameObject);
			Host.Run(0.2f);
			Assert.Equal(0, eggs.Egg01);
			Assert.True(egg.activeSelf);
			Assert.Equal("Spin", egg.animation.lastPlayed);
			Assert.Equal(-1f, menu.transform.position.y);
			Host.Run(1);
			Assert.Equal("Strike", GameObject.Find("FX_lightning_strike").animation.lastPlayed);
			Assert.Equal(25.01f, draw.Normalmin);
			// Maps the draw to a tier using the same bounds passed in. For example, a draw of 60
			// gives tier 2, so the shown monster must be index 21 to 30.
			int tier = draw.number <= 25 ? 0 : draw.number <= 50 ? 1 : draw.number <= 75 ? 2 : 3;
			GameObject shown = Assert.Single(draw.Monster, m => m.activeSelf);
			int index = System.Array.IndexOf(draw.Monster, shown);
			Assert.InRange(index, tier * 10 + 1, tier * 10 + 10);
			Host.Run(1);
			Assert.False(egg.activeSelf);
			Assert.Equal(-0.05f, menu.transform.position.y);
			// With Egg01 spent down to zero, the first button is expected to leave the screen like
			// the empty ones.
			Assert.Equal(-1f, buttons[0].transform.position.y);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void TwoTouchesOnTheLastEggStillHideItsButton()
		{
			BuildEggs(new[] { 0, 25, 25.01f, 50, 50.01f, 75, 75.01f, 100 });
			// One egg is left, and two Began touches land in the same step. Both are expected to
			// take an egg, so the count reaches -1, and the button still hides.
			eggs.Egg02 = 1;
			buttons[1].ButtonRoll02 = true;
			Vector3 point = Host.ScreenPoint(buttons[1].gameObject);
			Touch press = new Touch(TouchPhase.Began, new Vector2(point.x, point.y), new Vector2(0, 0));
			Host.Touch(press, press);
			Host.Step();
			Host.Run(2.2f);
			Assert.Equal(-1, eggs.Egg02);
			Assert.Equal(-1f, buttons[1].transform.position.y);
		}

		[Fact]
		public void ADrawOutsideEveryRangeShowsNoMonster()
		{
			// Every range lies above 100, while the draw is asserted to stay within 0 to 100, so
			// no tier can match.
			BuildEggs(new float[] { 200, 210, 220, 230, 240, 250, 260, 270 });
			Host.Click(buttons[0].gameObject);
			Host.Run(1.5f);
			Assert.InRange(draw.number, 0, 100);
			Assert.DoesNotContain(draw.Monster, m => m.activeSelf);
			Assert.Empty(Host.errors);
		}
	}
}
