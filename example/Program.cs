// The start: plays the engine's part for the game's save record and nothing more. It loads the
// objects named xmlstorage (StoreData) and Main Stats (ChaStats) into the stand-in's scene, runs a
// few frames and prints what the record holds. The first run writes SaveData.xml; later runs load it.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		string folder = args.Length > 0 ? args[0] : Path.Combine(Environment.CurrentDirectory, "save");
		Directory.CreateDirectory(folder);
		Host.Reset(folder);

		// The inspector values of the save object, sized as StoreData reads them.
		StoreData store = new GameObject("xmlstorage").AddComponent<StoreData>();
		store.slot = new[] { "card_battle_001_Butterfly_Sandra", "card_battle_053_scorpn_fire", "card_battle_009_scorpion", "", "", "" };
		store.weapon = Enumerable.Range(0, 73).Select(i => i == 0 || i == 1 || i == 9 || i == 53 ? "unlocked" : "locked").ToArray();
		store.exp = new int[73];
		store.stage = Enumerable.Range(0, 61).Select(i => i < 2 ? "unlocked" : "locked").ToArray();
		store.usedID = new[] { 1, 53, 9 };
		store.weaponprice = new int[72];
		new GameObject("Main Stats").AddComponent<ChaStats>();
		bool existed = File.Exists(Path.Combine(folder, "SaveData.xml")) && new FileInfo(Path.Combine(folder, "SaveData.xml")).Length > 0;

		Host.Run(0.1f);
		store.CountObject();

		Console.WriteLine((existed ? "Loaded " : "Wrote ") + Path.Combine(Application.persistentDataPath, "SaveData.xml"));
		Console.WriteLine("Gold: " + store.gold);
		Console.WriteLine("Team: " + string.Join(", ", store.slot.Take(3)));
		// As the game's progress screen counts them: entry 0 of each list is no monster or stage.
		Console.WriteLine("Monsters unlocked: " + (store.monsCount - 1) + " of 72");
		Console.WriteLine("Stages unlocked: " + (store.mapsCount - 1) + " of 60");
		foreach (Exception e in Host.errors) Console.Error.WriteLine(e);
		return Host.errors.Count == 0 ? 0 : 1;
	}
}
