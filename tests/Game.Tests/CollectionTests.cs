/*
 * Checks the collection and progress screens against a StoreData record. The tests cover which
 * monster portraits show and open their story, how the monster and map counts are read back on a
 * second start, when collectall changes, and which row groups CollectionHide shows at a given
 * height. Two tests write a record and step once so it is saved, then call Host.Reset on the same
 * folder so that a fresh StoreData loads it from disk.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CollectionTests : Scene
	{
		[Fact]
		public void RecruitedMonstersShowAndOpenTheirStory()
		{
			// Only monster 2 is unlocked, and collectall already reads "unlocked" before the
			// screen opens.
			StoreData store = AddStore();
			store.weapon[2] = "unlocked";
			store.collectall = "unlocked";
			Add<DragStuff>("slidecontrol").targetItem = Add("CollectionList");
			CollectionDetect collection = Add<CollectionDetect>("cardcontrol");
			collection.BansheeGUI = Enumerable.Range(0, 4).Select(i => new Texture()).ToArray();
			// Four slots at x 0.1, 0.3, 0.5 and 0.7, each holding a ButtonCollection whose
			// BansheeID is its index.
			collection.GUIpos = Enumerable.Range(0, 4).Select(i =>
			{
				GameObject slot = Add("Banshee" + i, 0.2f * i + 0.1f, 0.5f, 1);
				slot.AddComponent<GUITexture>();
				slot.AddComponent<ButtonCollection>().BansheeID = i;
				return slot;
			}).ToArray();
			collection.BansheeText = Add<GUIText>("BansheeStory", 2, 2).gameObject;
			collection.PopUpPic = Add<GUITexture>("BansheePicture", 2, 2).gameObject;
			collection.PopUpGrats = Add("PopUpGrats");
			collection.PopUpGrats.SetActive(false);
			Host.Run(0.1f);
			// Only the unlocked slot gets its texture, and the locked slot 3 stays null.
			Assert.Same(collection.BansheeGUI[2], collection.GUIpos[2].guiTexture.texture);
			Assert.Null(collection.GUIpos[3].guiTexture.texture);
			// Opening the screen turns an "unlocked" collectall into "done" and writes it to the
			// save file.
			Assert.Equal("done", store.collectall);
			Assert.Contains("<collectall>done</collectall>", File.ReadAllText(SavePath));

			// Clicking a locked slot leaves the story text empty.
			Host.Click(collection.GUIpos[3]);
			Assert.Equal("", collection.BansheeText.guiText.text);
			Host.Click(collection.GUIpos[2]);
			Assert.StartsWith("Alea\nCousin to Psyche.", collection.BansheeText.guiText.text);
			Assert.Same(collection.BansheeGUI[2], collection.PopUpPic.guiTexture.texture);
			Assert.False(collection.PopUpGrats.activeSelf);
			// The congratulation popup appears only after about two seconds, not on the click.
			Host.Run(2);
			Assert.True(collection.PopUpGrats.activeSelf);
			Assert.Empty(Host.errors);
		}

		/// <summary>
		/// Builds a DetectStats with its two text targets for the monster and map counts.
		/// </summary>
		static DetectStats Stats(StoreData store)
		{
			DetectStats stats = Add<DetectStats>("Stats");
			stats.monscounttext = Add<GUIText>("MonsterCount").gameObject;
			stats.mapscounttext = Add<GUIText>("MapCount").gameObject;
			return stats;
		}

		[Fact]
		public void ProgressCountsComeFromTheRecordAfterTheFirstStart()
		{
			StoreData first = AddStore();
			// Index 0 is unlocked in both arrays, yet the expected counts are 2 and 1, so the
			// counts leave index 0 out of 72 monsters and 60 maps.
			first.weapon[0] = first.weapon[5] = first.weapon[6] = "unlocked";
			first.stage[0] = first.stage[1] = "unlocked";
			// One step saves the record; the reset below then loads it from the same folder.
			Host.Step();

			Host.Reset(folder);
			DetectStats stats = Stats(AddStore());
			Host.Run(1.2f);
			Assert.Equal("Banshee : 2/72", stats.monscounttext.guiText.text);
			Assert.Equal("Map Unlocked : 1/60", stats.mapscounttext.guiText.text);
			// With only a few monsters unlocked, collectall stays null.
			Assert.Null(GameObject.Find("xmlstorage").GetComponent<StoreData>().collectall);
		}

		[Fact]
		public void CollectingAllSeventyTwoUnlocksCollectAll()
		{
			StoreData first = AddStore();
			// Indexes 0 to 72 give all 72 counted monsters plus index 0.
			for (int i = 0; i < 73; i++) first.weapon[i] = "unlocked";
			Host.Step();
			Host.Reset(folder);
			StoreData store = AddStore();
			DetectStats stats = Stats(store);
			Host.Run(1.2f);
			Assert.Equal("Banshee : 72/72", stats.monscounttext.guiText.text);
			Assert.Equal("unlocked", store.collectall);
			Assert.Contains("<collectall>unlocked</collectall>", File.ReadAllText(SavePath));
		}

		[Fact]
		public void RowGroupsShowBelowTheirHeightAndHideAbove()
		{
			GameObject[] rows = Enumerable.Range(0, 7).Select(i => Add("Row" + i)).ToArray();
			CollectionHide hide = Add<CollectionHide>("CollectionList");
			hide.HideGroup = rows;
			Host.Step();
			// At the origin, the first three rows are hidden and the last four are shown.
			Assert.Equal(new[] { false, false, false, true, true, true, true }, rows.Select(r => r.activeSelf));
			hide.transform.position = new Vector3(0, 2.5f, 0);
			Host.Step();
			// Raising the list to y 2.5 leaves only the last row shown.
			Assert.Equal(new[] { false, false, false, false, false, false, true }, rows.Select(r => r.activeSelf));
			hide.transform.position = new Vector3(0, -3, 0);
			Host.Step();
			// At y -3, every row is shown.
			Assert.All(rows, r => Assert.True(r.activeSelf));
		}
	}
}
