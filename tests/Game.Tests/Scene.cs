/*
 * Base class for every test class. It gives each instance its own temp folder, points Host at that
 * folder on construction, and points Host back to "." and deletes the folder on Dispose. Parallel
 * runs are turned off for the assembly because Host and static flags such as
 * StageSelect.DisableButton are shared by all tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>Each test starts from an empty scene and a save folder of its own.</summary>
	public abstract class Scene : IDisposable
	{
		protected readonly string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

		protected Scene()
		{
			Directory.CreateDirectory(folder);
			Host.Reset(folder);
		}

		public void Dispose()
		{
			Host.Reset(".");
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Tests read this file to see what StoreData wrote.
		/// </summary>
		protected string SavePath { get { return Path.Combine(folder, "SaveData.xml"); } }

		protected static GameObject Add(string name, float x = 0, float y = 0, float z = 0)
		{
			GameObject go = new GameObject(name);
			go.transform.position = new Vector3(x, y, z);
			return go;
		}

		protected static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new()
		{
			return Add(name, x, y, z).AddComponent<T>();
		}

		/// <summary>The save record as the inspector sizes and fills its arrays, beside ChaStats.</summary>
		protected static StoreData AddStore(bool enableGameData = false)
		{
			StoreData store = Add<StoreData>("xmlstorage");
			store.slot = new string[6];
			// Sizes: 73 weapons and exp entries, 61 stages, 72 prices, 6 slots and 3 used IDs.
			// Weapons and stages start as "locked".
			store.weapon = Enumerable.Repeat("locked", 73).ToArray();
			store.exp = new int[73];
			store.stage = Enumerable.Repeat("locked", 61).ToArray();
			store.usedID = new int[3];
			store.weaponprice = new int[72];
			store.EnableGameData = enableGameData;
			Add<ChaStats>("Main Stats");
			return store;
		}
	}
}
