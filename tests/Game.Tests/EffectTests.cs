/*
 * Checks the small effect, timing and tool components one at a time, each placed on a bare object
 * with Add and driven by Host.Run or Host.Step. TitleAndFadeTests cover the title slide and the
 * two fades, and MovementTests the movers, spinners, shakers, hover and popups. TimingTests cover
 * blinking, timed destroy and activation, particle toggling and scaling, renaming, and scaling
 * over time, while ToolTests cover the pointer raycast tool and the level counter's log. Where a
 * value comes from frame-by-frame motion, the assertion passes a precision argument or a range
 * rather than demanding an exact match.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class TitleAndFadeTests : Scene
	{
		[Fact]
		public void TheTitleSlidesInWaitsSlidesOutAndHides()
		{
			GameObject title = Add<TranslateTitle>("Title", 1.5f).gameObject;
			// The title holds at its start x of 1.5 for almost two seconds, slides to 0.54 within
			// half a second, holds there for 1.5 seconds, then hides and returns to 1.5.
			Host.Run(1.9f);
			Assert.Equal(1.5f, title.transform.position.x);
			Host.Run(0.5f);
			Assert.Equal(0.54f, title.transform.position.x);
			Host.Run(1.5f);
			Assert.Equal(0.54f, title.transform.position.x);
			Host.Run(1);
			Assert.False(title.activeSelf);
			Assert.Equal(1.5f, title.transform.position.x);
		}

		[Fact]
		public void FadesClimbToBlackOrFallToClearThenHide()
		{
			GUITexture black = Add<GUITexture>("FadeBlack");
			// The black fade starts clear and climbs, and the white fade starts opaque and falls.
			black.color = new Color(0, 0, 0, 0);
			black.gameObject.AddComponent<BlackFadeOut>();
			GUITexture white = Add<GUITexture>("FadeWhite");
			white.color = new Color(1, 1, 1, 1);
			BlackFadeOut fadeWhite = white.gameObject.AddComponent<BlackFadeOut>();
			fadeWhite.fadeblack = false;
			fadeWhite.fadewhite = true;
			Host.Run(1.1f);
			// The last argument is the number of decimal places compared, so these alphas need
			// only match to one place.
			Assert.Equal(0.3f, black.color.a, 1);
			Assert.Equal(0.7f, white.color.a, 1);
			Host.Run(2.5f);
			// Each fade hides once it reaches its end value.
			Assert.False(black.gameObject.activeSelf || white.gameObject.activeSelf);
			Assert.True(black.color.a >= 1 && white.color.a <= 0);
		}
	}

	public class MovementTests : Scene
	{
		[Fact]
		public void MoveThisAndRotateThisGoAtTheirSpeeds()
		{
			moveThis move = Add<moveThis>("Mover");
			rotateThis spin = Add<rotateThis>("Spinner");
			Host.Run(1);
			// One second moves the mover one unit up y.
			Assert.Equal(1f, move.transform.position.y, 3);
			// A quaternion with x and w both at 0.7071 is a 90-degree turn about x, made in one
			// second.
			Assert.Equal(0.7071f, spin.transform.rotation.x, 3);
			Assert.Equal(0.7071f, spin.transform.rotation.w, 3);
		}

		[Fact]
		public void MoveThisAdvancedRisesFallsUnderGravityAndSlowsByItsDampening()
		{
			moveThisAdvanced thrown = Add<moveThisAdvanced>("Thrown");
			moveThisAdvanced damped = Add<moveThisAdvanced>("Damped");
			damped.gravity = 0;
			damped.dampening = 0.5f;
			Host.Run(0.1f);
			// With gravity, the thrown object first rises a little, then falls to between -4.5 and
			// -3.5 by the first second.
			Assert.InRange(thrown.transform.position.y, 0.01f, 0.1f);
			Host.Run(0.9f);
			Assert.InRange(thrown.transform.position.y, -4.5f, -3.5f);
			Host.Run(1);
			// With no gravity, a dampening of 0.5 leaves the speed between 0.3 and 0.45 after one
			// second.
			Assert.InRange(damped.translationSpeedY, 0.3f, 0.45f);
		}

		[Fact]
		public void RotationLoopSpinsAboutYAndDisablesOnlyWhenAllowed()
		{
			RotationLoop loop = Add<RotationLoop>("Loop");
			RotationLoop keep = Add<RotationLoop>("Keep");
			loop.yaxis = 90;
			loop.disablefunction = true;
			Host.Run(1);
			// A y of 0.7071 is a 90-degree turn about y, matching yaxis 90 over one second.
			Assert.Equal(0.7071f, loop.transform.rotation.y, 3);
			loop.gameObject.SendMessage("DisablePopup");
			keep.gameObject.SendMessage("DisablePopup");
			// DisablePopup hides only the loop that has disablefunction set.
			Assert.False(loop.gameObject.activeSelf);
			Assert.True(keep.gameObject.activeSelf);
		}

		[Fact]
		public void RandomShakeStaysWithinItsBounds()
		{
			randomShake shake = Add<randomShake>("Shaker");
			shake.shakeobject = Add("Shaken");
			shake.XminPosition = -1; shake.XmaxPosition = 1;
			shake.YminPosition = 2; shake.YmaxPosition = 3;
			shake.ZminPosition = 0; shake.ZmaxPosition = 0.5f;
			HashSet<float> seen = new HashSet<float>();
			for (int n = 0; n < 50; n++)
			{
				Host.Step();
				Vector3 p = shake.shakeobject.transform.position;
				Assert.InRange(p.x, -1, 1);
				Assert.InRange(p.y, 2, 3);
				Assert.InRange(p.z, 0, 0.5f);
				seen.Add(p.x);
			}
			// More than 40 distinct x values in 50 steps show a new position is picked almost
			// every step.
			Assert.True(seen.Count > 40);
		}

		[Fact]
		public void LookAtObjectPingPongsFacingItsTarget()
		{
			LookAtObject look = Add<LookAtObject>("Looker");
			look.pointB = Add("PointB", 2).transform;
			look.target = Add("Target", 50).transform;
			Host.Run(0.5f);
			// The looker ping-pongs from x 0 to pointB at x 2 and back, taking a second each way,
			// while facing the target far along x: a y of 0.7071 is a 90-degree turn.
			Assert.Equal(1f, look.transform.position.x, 1);
			Assert.Equal(0.7071f, look.transform.rotation.y, 3);
			Host.Run(0.5f);
			Assert.Equal(2f, look.transform.position.x, 1);
			Host.Run(0.5f);
			Assert.Equal(1f, look.transform.position.x, 1);
		}

		[Fact]
		public void SmoothRandomPositionHoversThenBlinksAndDies()
		{
			SmoothRandomPosition hover = Add<SmoothRandomPosition>("Hover", 0, 1);
			hover.gameObject.AddComponent<Renderer>();
			enemyAttack enemy = Add<enemyAttack>("Enemy");
			enemy.enabled = false;
			List<float> heights = new List<float>();
			for (int n = 0; n < 200; n++)
			{
				Host.Step();
				heights.Add(hover.transform.position.y);
			}
			Assert.Contains(heights.Zip(heights.Skip(1), (a, b) => b - a), d => d < 0);
			Assert.Contains(heights.Zip(heights.Skip(1), (a, b) => b - a), d => d > 0);
			// Over 200 steps, the height both rises and falls but stays within 0.2 of its start of
			// 1.
			Assert.All(heights, h => Assert.InRange(h, 0.8f, 1.2f));

			hover.BlinkThenDie();
			// BlinkThenDie turns the renderer off at once and back on within 0.1 seconds, then
			// hides the object with its renderer off.
			Assert.False(hover.renderer.enabled);
			Host.Run(0.1f);
			Assert.True(hover.renderer.enabled);
			Host.Run(1.6f);
			Assert.False(hover.gameObject.activeSelf);
			Assert.False(hover.renderer.enabled);
			Assert.Equal(0, enemy.AttackCountLimit);
		}

		[Fact]
		public void TheDamagePopupRisesFadesAndHides()
		{
			ScaleObject popup = Add<ScaleObject>("Text_CriticalParent", 0.5f, 0.3f);
			popup.TextChild01 = Add<GUIText>("Text_Critical").gameObject;
			popup.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
			Host.Step();
			popup.StartScale();
			Host.Run(1);
			// In one second, the popup rises to y 0.77 and its text alpha falls to about 0.5.
			Assert.Equal(0.72f + 0.05f, popup.transform.position.y, 2);
			Assert.Equal(0.5f, popup.TextChild01.guiText.color.a, 1);
			popup.transform.localScale = new Vector3(1, 1, 1);
			Host.Run(1.6f);
			Assert.False(popup.gameObject.activeSelf);
		}
	}

	public class TimingTests : Scene
	{
		[Fact]
		public void BlinkingTogglesEveryHalfSecondAfterThree()
		{
			Renderer shown = Add<Renderer>("Blinker");
			shown.gameObject.AddComponent<blinking>();
			// The renderer stays on for three seconds, then turns off and on every half second.
			Host.Run(2.9f);
			Assert.True(shown.enabled);
			Host.Run(0.2f);
			Assert.False(shown.enabled);
			Host.Run(0.5f);
			Assert.True(shown.enabled);
		}

		[Fact]
		public void TimedDestroyAndDelayedActivation()
		{
			destroyThisTimed doomed = Add<destroyThisTimed>("Doomed");
			doomed.destroyTime = 1;
			activateWithDelay delay = Add<activateWithDelay>("Delay");
			delay.activateThis = Add("Later");
			delay.activateThis.SetActive(false);
			Host.Run(0.9f);
			// Unity's overloaded equality makes a destroyed object compare equal to null, which is
			// how these checks see the destroy.
			Assert.True(doomed != null);
			Assert.False(delay.activateThis.activeSelf);
			Host.Run(1.2f);
			Assert.True(doomed == null);
			Assert.True(delay.activateThis.activeSelf);
		}

		[Fact]
		public void APressOnKilScriptHidesTheEnemyAndRunsTheParticlesForASecond()
		{
			KilScript kill = Add<GUITexture>("Kill", 0.5f, 0.5f).gameObject.AddComponent<KilScript>();
			kill.enermy = Add("Enemy");
			kill.particle = Add<ParticleSystem>("Particles");
			Host.Step();
			// Emission is off until the click; a click turns it on and hides the enemy, and it is
			// off again a second later.
			Assert.False(kill.particle.enableEmission);
			Host.Click(kill.gameObject);
			Host.Run(0.5f);
			Assert.False(kill.enermy.activeSelf);
			Assert.True(kill.particle.enableEmission);
			Host.Run(1);
			Assert.False(kill.particle.enableEmission);
		}

		[Fact]
		public void ParticleScaleScalesEveryEmitter()
		{
			ParticleScale scale = Add<ParticleScale>("Scale");
			ParticleEmitter emitter = Add<ParticleEmitter>("Emitter");
			emitter.minSize = 1; emitter.maxSize = 2; emitter.angularVelocity = 3; emitter.rndAngularVelocity = 4;
			emitter.worldVelocity = emitter.localVelocity = emitter.rndVelocity = new Vector3(1, 2, 3);
			scale.particleobj = new[] { emitter.gameObject };
			scale.particleScale = 2;
			Host.Step();
			// A scale of 2 doubles every size, angular velocity and velocity component of the
			// emitter.
			Assert.Equal(new[] { 2f, 4f, 6f, 8f }, new[] { emitter.minSize, emitter.maxSize, emitter.angularVelocity, emitter.rndAngularVelocity });
			Assert.Equal(4f, emitter.worldVelocity.y);
			Assert.Equal(6f, emitter.localVelocity.z);
			Assert.Equal(2f, emitter.rndVelocity.x);
		}

		[Fact]
		public void DisablePopupHidesAndRenameScriptRenamesAtAwake()
		{
			b popup = Add<b>("Popup");
			RenameScript boss = Add<RenameScript>("Boss");
			RenameScript generic = Add<RenameScript>("Generic");
			generic.GenericUsage = true;
			generic.GenericName = "ShopKeeper";
			Host.Step();
			// Without GenericUsage the object is renamed StageBoss; with it, it takes GenericName.
			Assert.Equal("StageBoss", boss.name);
			Assert.Equal("ShopKeeper", generic.name);
			popup.gameObject.SendMessage("DisablePopup");
			Assert.False(popup.gameObject.activeSelf);
		}

		[Fact]
		public void ScaleThisTimedGrowsStaysAndShrinksBack()
		{
			scaleThisTimed pulse = Add<scaleThisTimed>("Pulse");
			pulse.transform.localScale = new Vector3(2, 2, 2);
			pulse.scale = 3;
			pulse.delayBeforeBegin = 1;
			pulse.scaleUpTime = 1;
			pulse.remainScaled = 1;
			pulse.scaleDownTime = 2;
			// Base scale 2 times 3 gives 6: a one-second delay, one second of growth (4 at the
			// midpoint), one second held, then two seconds of shrinking (4 at the midpoint, back
			// to 2 at the end).
			Host.Run(1);
			Assert.Equal(2f, pulse.transform.localScale.x, 2);
			Host.Run(0.5f);
			Assert.Equal(4f, pulse.transform.localScale.x, 1);
			Host.Run(1);
			Assert.Equal(6f, pulse.transform.localScale.y, 2);
			Host.Run(1.5f);
			Assert.Equal(4f, pulse.transform.localScale.z, 1);
			Host.Run(1.5f);
			Assert.Equal(2f, pulse.transform.localScale.x, 2);
		}
	}

	public class ToolTests : Scene
	{
		[Fact]
		public void RaycastFollowsThePointerPlacesClonesAndChangesTheSelection()
		{
			// Tagging the camera MainCamera lets Camera.main find it for the ray.
			Add("Main Camera", 0, 0, -10).AddComponent<Camera>().gameObject.tag = "MainCamera";
			Add<Collider>("Ground").size = new Vector3(20, 20, 1);
			Raycast tool = Add<Raycast>("Tool");
			tool.moveThis = Add("Cursor");
			tool.createThis = new[] { Add("Tree"), Add("Rock") };
			tool.writeThis = Add<GUIText>("Selection");
			// With the button up, the pointer's ray puts the cursor on the ground at x 1 and z
			// -0.5, and the selection reads 0.
			Host.Mouse(new Vector3(580, 320, 0), false);
			Host.Step();
			Assert.Equal(1f, tool.moveThis.transform.position.x, 3);
			Assert.Equal(-0.5f, tool.moveThis.transform.position.z, 3);
			Assert.Equal("0", tool.writeThis.text);

			Host.Mouse(new Vector3(580, 320, 0), true);
			Host.Run(0.25f);
			// Holding the button for a quarter second places three clones of the selected first
			// object.
			Assert.Equal(3, Host.Objects().Count(o => o.name == "Tree(Clone)"));
			Host.Mouse(new Vector3(580, 320, 0), false);
			// Space selects the next object; the up arrow goes back to 0 and the down arrow
			// forward to 1.
			Host.Key("space");
			Host.Step();
			Assert.Equal("1", tool.writeThis.text);
			Host.Run(0.2f);
			Host.Key(KeyCode.UpArrow);
			Host.Step();
			Assert.Equal("0", tool.writeThis.text);
			Host.Run(0.2f);
			Host.Key(KeyCode.DownArrow);
			Host.Step();
			Assert.Equal("1", tool.writeThis.text);
		}

		[Theory]
		[InlineData(20, new[] { "you are now level 2 Power is 20" })]
		[InlineData(45, new[] { "you are now level 4 Power is 40" })]
		[InlineData(50, new[] { "LEVEL CAPPED", "LEVEL CAPPED", "LEVEL CAPPED", "LEVEL CAPPED" })]
		public void LevelCounterLogsTheLevelAndPower(int exp, string[] lines)
		{
			Add<LevelCounter>("Counter").CurrentExp = exp;
			Host.Step();
			Assert.Equal(lines, Host.log);
		}
	}
}
