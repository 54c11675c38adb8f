/*
 * Checks three things about StoreData: its XML save round trip, which batches it opens from the
 * stage record, and its gold text and unlock counts. The round trip calls Host.Reset on the same
 * folder and adds a second store, so that store reads the file the first one wrote.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SaveRecordTests : Scene
	{
		[Fact]
		public void FirstStartWritesTheFileAndALaterStartLoadsItBack()
		{
			StoreData first = AddStore();
			first.stage[0] = "unlocked";
			Host.Step();
			Assert.True(File.Exists(SavePath));
			Assert.False(first.firsttime);

			first.gold = 4321;
			first.slot[0] = "card_battle_002_Butterfly_Blair";
			first.weapon[7] = "unlocked";
			first.exp[7] = 250;
			first.stage[5] = "unlocked";
			// All three writers are called, because the reload checks gold, slots, weapons, exp
			// and stages.
			first.Save();
			first.SaveExp();
			first.SaveStage();

			Host.Reset(folder);
			StoreData second = AddStore();
			Host.Step();
			Assert.Equal(4321, second.gold);
			Assert.Equal("card_battle_002_Butterfly_Blair", second.slot[0]);
			Assert.Equal("unlocked", second.weapon[7]);
			Assert.Equal(250, second.exp[7]);
			Assert.Equal("unlocked", second.stage[5]);
			Assert.False(second.firsttime);
			Assert.Empty(Host.errors);
		}

		[Fact]
		public void BatchesOpenUpToTheHighestUnlockedCheckpoint()
		{
			StoreData store = AddStore();
			// Stages 0 through 21 are unlocked and stage 26 is locked. Only the first six batches
			// are expected to open.
			for (int i = 0; i <= 21; i++) store.stage[i] = "unlocked";
			store.stage[26] = "locked";
			Host.Step();
			Assert.Equal(new[] { true, true, true, true, true, true, false, false }, store.batchlock.Take(8));
		}

		[Fact]
		public void GoldTextFollowsTheGoldAndCountObjectCountsUnlocked()
		{
			GUIText text = Add<GUIText>("Text_Gold");
			StoreData store = AddStore();
			store.weapon[1] = store.weapon[9] = "unlocked";
			store.stage[0] = "unlocked";
			Host.Step();
			store.gold = 777;
			Host.Step();
			Assert.Equal("777", text.text);
			store.CountObject();
			// Weapons 1 and 9 are unlocked, giving 2 monsters; stage 0 alone gives 1 map.
			Assert.Equal(2, store.monsCount);
			Assert.Equal(1, store.mapsCount);
		}
	}
}
