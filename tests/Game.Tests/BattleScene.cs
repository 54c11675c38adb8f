/*
 * Builds a battle scene for tests out of objects named as the game scripts look them up.
 * BuildBattle puts the given card ids and exp into the store's first three slots and registers a
 * card prefab under each slot's name. It then creates each slot's card, fighter, health bar and
 * menu with a basic and a super attack button, followed by the shared texts and icons, the song,
 * the dice and roll controls, and the boss. Card and Attack drive a fight afterwards, so
 * BuildBattle must run first.
 */
using UnityEngine;

namespace Game.Tests
{
	/// <summary>The battle scene as the scripts look it up by name, with the saved team's card
	/// prefabs registered for Resources.Load; effects and art are blank placeholders.</summary>
	public abstract class BattleScene : Scene
	{
		/// <summary>
		/// All of these stay null until BuildBattle fills them.
		/// </summary>
		protected StoreData store;
		protected ChaStats stats;
		protected enemyAttack enemy;
		protected RollButton rollButton;
		protected RollCount rollCount;
		protected SceneSong song;
		protected readonly AudioClip victoryClip = new AudioClip(), gameOverClip = new AudioClip();
		/// <summary>
		/// Indexed by slot from 0 to 2; each button's own ButtonID is that index plus one.
		/// </summary>
		protected readonly ButtonAttack[] basic = new ButtonAttack[3], super = new ButtonAttack[3];

		/// <summary>The team's card ids in slots 1 to 3, their saved exp, the boss and the stage.</summary>
		protected void BuildBattle(int[] cardIds, int[] exps, int bossId, int stageNumber = 4, int attackCountLimit = 3)
		{
			store = AddStore(true);
			// Find gives null when no live object has this name, so this line throws unless a Main
			// Stats object exists once AddStore returns.
			stats = GameObject.Find("Main Stats").GetComponent<ChaStats>();
			for (int slot = 0; slot < 3; slot++)
			{
				// cardIds and exps need at least three entries, and each card id indexes
				// store.exp, so it must be below that array's length. For id 53 in slot 0, the
				// slot holds card_53, exp[53] takes exps[0], and the prefab is registered under
				// that same string.
				store.slot[slot] = "card_" + cardIds[slot];
				store.exp[cardIds[slot]] = exps[slot];
				Host.Register(store.slot[slot], CardPrefab(cardIds[slot]));
				// n is 01, 02 or 03 for slots 0 to 2.
				string n = "0" + (slot + 1);
				// The second argument, 0.15 + 0.2 × slot, gives 0.15, 0.35 and 0.55, the same
				// values AttackButton passes for that slot's basic and super buttons.
				Add(n + "Card", 0.15f + 0.2f * slot, 0.1f, 1);
				Add(n + "Cha", -4 + 2 * slot, 0);
				Add(n + "ChaAttk", -6 + 2 * slot, 0);
				Add("healthbar_" + n);
				Text("healthbar_text_" + n);
				Add("TargetSlot" + n, -4 + 2 * slot, 0);
				Gui("ChaPotrait" + n);
				GameObject menu = Add("ButtonCha" + n);
				menu.tag = "ButtonMenu";
				TransAsset door = menu.AddComponent<TransAsset>();
				door.OpenLocation = 0.5f;
				door.CloseLocation = 0;
				basic[slot] = AttackButton("ButtonBasic" + n, slot, 0.3f, menu);
				basic[slot].FunctionBasic = true;
				super[slot] = AttackButton("ButtonSuper" + n, slot, 0.5f, menu);
				super[slot].FunctionSuper = true;
			}
			Add<TransAsset>("ChaCards").OpenLocation = 0.5f;
			Add<TransAsset>("DialogueEnd").OpenLocation = 0.5f;
			Add<TransAsset>("PopUpGameOver").OpenLocation = 0.5f;
			Add<TransAsset>("speedlines_dice").OpenLocation = 0.5f;
			Add<CameraShake>("CameraShaker");
			Text("Text_Damage").gameObject.AddComponent<CameraShake>();
			Text("Text_Damage2");
			Add<ScaleObject>("Text_DamageParent").TextChild01 = Text("Text_DamageText").gameObject;
			Add<ScaleObject>("Text_CriticalParent").TextChild01 = Text("Text_Critical").gameObject;
			Text("Text_Critical2");
			Text("Text_ChaInfo");
			Text("Text_Stats");
			Text("Text_DiceCombo");
			Text("Text_GoldReward");
			Text("Text_Bleed");
			Text("Text_BleedCount");
			Text("healthbar_text_04enemy");
			Text("name_text_enemy");
			Add("characterinfo");
			Add("indicator");
			Add("EffectHitSpot", 4, 0);
			Add("EnemyStartPos", 4, 0);
			Add("EnemyAttkPos", 6, 0);
			Gui("Icon_Bleed");
			Gui("Icon_BadLuck");
			Gui("Icon_Blind");

			GameObject songObject = Add("SceneSong");
			songObject.AddComponent<AudioSource>().loop = true;
			song = songObject.AddComponent<SceneSong>();
			song.SoundClip = new[] { new AudioClip(), new AudioClip() };
			song.VictoryClip = victoryClip;
			song.GameOverClip = gameOverClip;

			// Each face clip from num1 to num6 gets a length of 0.5 seconds, which Animation's
			// indexer then reports.
			GameObject dice = Add("Dice", 100, 0);
			Animation faces = dice.AddComponent<Animation>();
			for (int face = 1; face <= 6; face++) faces.SetClip("num" + face, 0.5f);
			rollButton = Add<RollButton>("ButtonRoll");
			rollButton.dice = dice;
			rollButton.DiceResultGui = new GameObject[6];
			for (int face = 0; face < 6; face++) rollButton.DiceResultGui[face] = Gui("DiceResult" + (face + 1));
			rollCount = Add<RollCount>("RollCounter");
			rollCount.DiceIcon = new Texture[7];
			for (int face = 0; face < 7; face++) rollCount.DiceIcon[face] = new Texture();
			// The three dice icons come first and the marker is entry 3.
			rollCount.DiceObjectIcon = new[] { Gui("DiceIcon1"), Gui("DiceIcon2"), Gui("DiceIcon3"), Gui("DiceMarker") };
			rollCount.DiceObjectSlot = new GameObject[3];
			GameObject slots = Add("DiceSlots");
			for (int i = 0; i < 3; i++)
			{
				// The three slots get 3.27, 2.0 and 0.73 as their third argument. Parenting them
				// afterwards leaves each world position as it was, since the parent setter
				// restores it.
				rollCount.DiceObjectSlot[i] = Add("DiceSlot" + (i + 1), 0, 3.27f - 1.27f * i);
				rollCount.DiceObjectSlot[i].AddComponent<Renderer>();
				rollCount.DiceObjectSlot[i].transform.parent = slots.transform;
			}
			rollCount.ComboParticle = Effect("ComboParticle");
			rollCount.ComboParticlePos = Add("ComboParticlePos");
			rollCount.ComboParticlePos.transform.parent = slots.transform;
			rollCount.ParticleLine = Add("ParticleLine");
			ParticleEmitter line = rollCount.ParticleLine.AddComponent<ParticleEmitter>();
			line.maxSize = 2;
			line.maxEnergy = 3;

			GameObject boss = Add("Enemy");
			enemy = boss.AddComponent<enemyAttack>();
			enemy.bossID = bossId;
			enemy.StageNumber = stageNumber;
			enemy.AttackCountLimit = attackCountLimit;
			enemy.character = Add("Boss", 4, 0);
			enemy.BossCharacter = enemy.character;
			enemy.BossCharacter.AddComponent<Renderer>();
			enemy.healthBar = Add("healthbar_04enemy").transform;
			enemy.bosspivot = Add("BossPivot", 4, 1);
			enemy.dice = dice;
			enemy.basicparticle = Effect("BossBasicEffect");
			enemy.superparticle = Effect("BossSuperEffect");
			enemy.moveparticle = Effect("BossMoveEffect");
			enemy.dieparticle = Effect("BossDieEffect");
		}

		/// <summary>
		/// Made with the same arguments as Gui's textures, so these texts are kept off screen as
		/// well.
		/// </summary>
		protected static GUIText Text(string name) { return Add<GUIText>(name, 2, 2, -1); }

		/// <summary>A GUI element kept off screen, so that it takes no presses.</summary>
		protected static GameObject Gui(string name) { return Add<GUITexture>(name, 2, 2, -1).gameObject; }

		/// <summary>
		/// The effect is switched off as soon as it is made, and nothing here switches it back on.
		/// </summary>
		protected static GameObject Effect(string name)
		{
			GameObject effect = Add(name);
			effect.SetActive(false);
			return effect;
		}

		/// <summary>
		/// The button shares its card's column and gets a GUITexture to take presses. Its count
		/// text is named after it with Count added, for example ButtonBasic01Count.
		/// </summary>
		ButtonAttack AttackButton(string name, int slot, float y, GameObject menu)
		{
			GameObject button = Add(name, 0.15f + 0.2f * slot, y, 1);
			button.AddComponent<GUITexture>();
			ButtonAttack attack = button.AddComponent<ButtonAttack>();
			attack.ButtonID = slot + 1;
			attack.ParentButton = menu;
			attack.activatebutton = new[] { new Texture(), new Texture() };
			attack.SuperNumberText = Text(name + "Count").gameObject;
			return attack;
		}

		static GameObject CardPrefab(int cardId)
		{
			GameObject card = Add("card_" + cardId);
			card.tag = "Card";
			card.AddComponent<GUITexture>().texture = new Texture();
			GameObject fighter = Add("Fighter_" + cardId);
			fighter.AddComponent<Renderer>();
			fighter.transform.parent = card.transform;
			CardClick click = card.AddComponent<CardClick>();
			click.cardID = cardId;
			click.cardbutton = new[] { new Texture(), new Texture(), new Texture() };
			click.cardcharacter = fighter;
			click.chaname = "Card " + cardId;
			click.moveparticle = Effect("MoveEffect");
			click.basicparticle = Effect("BasicEffect");
			click.superparticle = Effect("SuperEffect");
			// The order in each array fixes the index each effect has there.
			click.skillparticle = new[] { Effect("HealEffect"), Effect("JinxEffect"), Effect("BlindEffect"), Effect("BleedEffect"), Effect("BlessEff") };
			click.diceparticle = new[] { Effect("DiceEffect") };
			click.elementparticle = new[] { Effect("FireEffect"), Effect("IceEffect"), Effect("PoisonEffect") };
			click.dieparticle = Effect("DieEffect");
			click.missparticle = Effect("MissEffect");
			// Together these three loops parent all fourteen effects made above to the card.
			foreach (GameObject effect in new[] { click.moveparticle, click.basicparticle, click.superparticle, click.diceparticle[0], click.dieparticle, click.missparticle })
				effect.transform.parent = card.transform;
			foreach (GameObject effect in click.skillparticle) effect.transform.parent = card.transform;
			foreach (GameObject effect in click.elementparticle) effect.transform.parent = card.transform;
			return card;
		}

		/// <summary>
		/// slot counts from 1 here, matching the 01 to 03 names, while basic and super count from
		/// 0, so the first slot attacks with Attack(1, basic[0]). The lookup throws unless an
		/// object with that name exists.
		/// </summary>
		protected CardClick Card(int slot) { return GameObject.Find("MonsterCard0" + slot).GetComponent<CardClick>(); }

		/// <summary>A press on the card opens its menu; a press on its attack button rolls.</summary>
		protected void Attack(int slot, ButtonAttack button)
		{
			Host.Click(Card(slot).gameObject);
			// The two presses come in separate frames, with 1.1 seconds of game time run between
			// them.
			Host.Run(1.1f);
			Host.Click(button.gameObject);
		}
	}
}
