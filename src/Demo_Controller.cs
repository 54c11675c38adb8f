/*
 * Defines the saved player state as plain data. DemoData keeps every value in its own public field
 * with a starting default, and UserData wraps one DemoData that it creates when constructed. Both
 * classes are marked Serializable and have public parameterless constructors, so Unity's
 * serializer or XmlSerializer, which the using directive brings in, can build an instance and then
 * overwrite the fields it finds in stored data. Fields missing from the stored data keep their
 * initializer values, so a field added later gets its default when older data is loaded.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;




/// <summary>
/// Default values live in the field initializers rather than in the constructor. They take effect
/// on every construction, including the one a serializer performs before it copies in stored
/// values.
/// </summary>
[System.Serializable]
public class DemoData{
	// constructor
	public DemoData() {
		
	}

	
	/// <summary>
	/// This has no initializer, so it is null until something assigns it. The same holds for name,
	/// name2, name3 and slot03 to slot06.
	/// </summary>
	public string collectall;
	/// <summary>
	/// This is the only flag here that starts as true; the other three flags start as false.
	/// </summary>
	public bool firsttime = true;
	public bool FaceBookDone = false;
	public bool WeiboDone = false;
	public bool WBConnectDone = false;

	/// <summary>
	/// These are starting balances of type int. Unchecked addition past int.MaxValue wraps to a
	/// negative number.
	/// </summary>
	public int gold = 99;
	public int diamond = 0;

	/// <summary>
	/// These are plain integer defaults of 1, 53 and 9, and nothing in this class depends on them.
	/// </summary>
	public int x = 1;
	public int y = 53;
	public int z = 9;
	public string name;

	public string name2;

	public string name3;

	/// <summary>
	/// There are seven slots, from slot00 to slot06. Only the first three start filled, so any code
	/// reading slot03 to slot06 must handle null.
	/// </summary>
	public string slot00 = "card_battle_001_Butterfly_Sandra";
	public string slot01 = "card_battle_053_scorpn_fire";
	public string slot02 = "card_battle_009_spider";
	public string slot03;
	public string slot04;
	public string slot05;
	public string slot06;


	/// <summary>
	/// There are 73 weapon entries, from weapon00 to weapon72, each stored as the string "locked"
	/// or "unlocked". Four entries start unlocked: 00, 01, 09 and 53. Comparisons against these
	/// literals are exact and case-sensitive, so any other text matches neither state.
	/// </summary>
	public string weapon00 = "unlocked";
	public string weapon01 = "unlocked";
	public string weapon02 = "locked";
	public string weapon03 = "locked";
	public string weapon04 = "locked";
	public string weapon05 = "locked";
	public string weapon06 = "locked";
	public string weapon07 = "locked";
	public string weapon08 = "locked";
	public string weapon09 = "unlocked";
	public string weapon10 = "locked";
	public string weapon11 = "locked";
	public string weapon12 = "locked";
	public string weapon13 = "locked";
	public string weapon14 = "locked";
	public string weapon15 = "locked";
	public string weapon16 = "locked";
	public string weapon17 = "locked";
	public string weapon18 = "locked";
	public string weapon19 = "locked";
	public string weapon20 = "locked";
	public string weapon21 = "locked";
	public string weapon22 = "locked";
	public string weapon23 = "locked";
	public string weapon24 = "locked";
	public string weapon25 = "locked";
	public string weapon26 = "locked";
	public string weapon27 = "locked";
	public string weapon28 = "locked";
	public string weapon29 = "locked";
	public string weapon30 = "locked";
	public string weapon31 = "locked";
	public string weapon32 = "locked";
	public string weapon33 = "locked";
	public string weapon34 = "locked";
	public string weapon35 = "locked";
	public string weapon36 = "locked";
	public string weapon37 = "locked";
	public string weapon38 = "locked";
	public string weapon39 = "locked";
	public string weapon40 = "locked";
	public string weapon41 = "locked";
	public string weapon42 = "locked";
	public string weapon43 = "locked";
	public string weapon44 = "locked";
	public string weapon45 = "locked";
	public string weapon46 = "locked";
	public string weapon47 = "locked";
	public string weapon48 = "locked";
	public string weapon49 = "locked";
	public string weapon50 = "locked";
	public string weapon51 = "locked";
	public string weapon52 = "locked";
	public string weapon53 = "unlocked";
	public string weapon54 = "locked";
	public string weapon55 = "locked";
	public string weapon56 = "locked";
	public string weapon57 = "locked";
	public string weapon58 = "locked";
	public string weapon59 = "locked";
	public string weapon60 = "locked";
	public string weapon61 = "locked";
	public string weapon62 = "locked";
	public string weapon63 = "locked";
	public string weapon64 = "locked";
	public string weapon65 = "locked";
	public string weapon66 = "locked";
	public string weapon67 = "locked";
	public string weapon68 = "locked";
	public string weapon69 = "locked";
	public string weapon70 = "locked";
	public string weapon71 = "locked";
	public string weapon72 = "locked";

	/// <summary>
	/// The exp fields use the same 00 to 72 suffix range as the weapon fields, giving 73 of each,
	/// so one index can address both. All of them start at zero.
	/// </summary>
	public int exp00 = 0;
	public int exp01 = 0;
	public int exp02 = 0;
	public int exp03 = 0;
	public int exp04 = 0;
	public int exp05 = 0;
	public int exp06 = 0;
	public int exp07 = 0;
	public int exp08 = 0;
	public int exp09 = 0;
	public int exp10 = 0;
	public int exp11 = 0;
	public int exp12 = 0;
	public int exp13 = 0;
	public int exp14 = 0;
	public int exp15 = 0;
	public int exp16 = 0;
	public int exp17 = 0;
	public int exp18 = 0;
	public int exp19 = 0;
	public int exp20 = 0;
	public int exp21 = 0;
	public int exp22 = 0;
	public int exp23 = 0;
	public int exp24 = 0;
	public int exp25 = 0;
	public int exp26 = 0;
	public int exp27 = 0;
	public int exp28 = 0;
	public int exp29 = 0;
	public int exp30 = 0;
	public int exp31 = 0;
	public int exp32 = 0;
	public int exp33 = 0;
	public int exp34 = 0;
	public int exp35 = 0;
	public int exp36 = 0;
	public int exp37 = 0;
	public int exp38 = 0;
	public int exp39 = 0;
	public int exp40 = 0;
	public int exp41 = 0;
	public int exp42 = 0;
	public int exp43 = 0;
	public int exp44 = 0;
	public int exp45 = 0;
	public int exp46 = 0;
	public int exp47 = 0;
	public int exp48 = 0;
	public int exp49 = 0;
	public int exp50 = 0;
	public int exp51 = 0;
	public int exp52 = 0;
	public int exp53 = 0;
	public int exp54 = 0;
	public int exp55 = 0;
	public int exp56 = 0;
	public int exp57 = 0;
	public int exp58 = 0;
	public int exp59 = 0;
	public int exp60 = 0;
	public int exp61 = 0;
	public int exp62 = 0;
	public int exp63 = 0;
	public int exp64 = 0;
	public int exp65 = 0;
	public int exp66 = 0;
	public int exp67 = 0;
	public int exp68 = 0;
	public int exp69 = 0;
	public int exp70 = 0;
	public int exp71 = 0;
	public int exp72 = 0;

	/// <summary>
	/// There are 61 stage entries, from stage00 to stage60, using the same "locked" and "unlocked"
	/// strings. Only stage00 and stage01 start unlocked.
	/// </summary>
	public string  stage00 = "unlocked";
	public string  stage01 = "unlocked";
	public string  stage02 = "locked";
	public string  stage03 = "locked";
	public string  stage04 = "locked";
	public string  stage05 = "locked";
	public string  stage06 = "locked";
	public string  stage07 = "locked";
	public string  stage08 = "locked";
	public string  stage09 = "locked";
	public string  stage10 = "locked";
	public string  stage11 = "locked";
	public string  stage12 = "locked";
	public string  stage13 = "locked";
	public string  stage14 = "locked";
	public string  stage15 = "locked";
	public string  stage16 = "locked";
	public string  stage17 = "locked";
	public string  stage18 = "locked";
	public string  stage19 = "locked";
	public string  stage20 = "locked";
	public string  stage21 = "locked";
	public string  stage22 = "locked";
	public string  stage23 = "locked";
	public string  stage24 = "locked";
	public string  stage25 = "locked";
	public string  stage26 = "locked";
	public string  stage27 = "locked";
	public string  stage28 = "locked";
	public string  stage29 = "locked";
	public string  stage30 = "locked";
	public string  stage31 = "locked";
	public string  stage32 = "locked";
	public string  stage33 = "locked";
	public string  stage34 = "locked";
	public string  stage35 = "locked";
	public string  stage36 = "locked";
	public string  stage37 = "locked";
	public string  stage38 = "locked";
	public string  stage39 = "locked";
	public string  stage40 = "locked";
	public string  stage41 = "locked";
	public string  stage42 = "locked";
	public string  stage43 = "locked";
	public string  stage44 = "locked";
	public string  stage45 = "locked";
	public string  stage46 = "locked";
	public string  stage47 = "locked";
	public string  stage48 = "locked";
	public string  stage49 = "locked";
	public string  stage50 = "locked";
	public string  stage51 = "locked";
	public string  stage52 = "locked";
	public string  stage53 = "locked";
	public string  stage54 = "locked";
	public string  stage55 = "locked";
	public string  stage56 = "locked";
	public string  stage57 = "locked";
	public string  stage58 = "locked";
	public string  stage59 = "locked";
	public string  stage60 = "locked";
	
}

/// <summary>
/// This is a serializable container whose only member is the DemoData record.
/// </summary>
[System.Serializable]
public class UserData{
	
	
	/// <summary>
	/// The constructor sets this field, so it is not null after new UserData(). A serializer may
	/// replace it with an instance loaded from stored data.
	/// </summary>
	public DemoData iUser;
	
	/// <summary>
	/// Creating DemoData here gives a new UserData every default from DemoData's field
	/// initializers.
	/// </summary>
	public UserData() {
		iUser = new DemoData();
	}
	
}
