/*
 * Keeps a player's progress in memory and mirrors it to an XML save file in the application's
 * persistent data folder. Awake makes sure the file exists and copies any saved values into the
 * public fields before Start runs. Start writes a first save when the firsttime flag is set, can
 * place three saved cards in the scene, and builds the name table, batch locks and price table.
 * The Save, SaveExp and SaveStage methods each copy one group of fields into the shared myData
 * object, then serialize the whole object into the data string and rewrite the file. ShowInfo
 * turns experience and a ChaStats component's tables into text for a recruit panel, and OnGUI
 * draws developer buttons that edit and save this state.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Text;

[Serializable]
public class StoreData : MonoBehaviour {
  /// <summary>
  /// Set in Awake from Application.persistentDataPath; every file method builds the path as
  /// FileLocation + "/" + FileName.
  /// </summary>
  string FileLocation;
  string FileName = "SaveData.xml";
  /// <summary>
  /// In-memory save object shared by every save and load method. Each save method fills only its
  /// own group of fields and then serializes the whole object, so values from other groups are
  /// written as they were last copied in or loaded.
  /// </summary>
  UserData myData;
  /// <summary>
  /// XML text buffer shared by the serializer and the file methods: save methods fill it before
  /// CreateXML writes it out, and LoadXML fills it before it is deserialized.
  /// </summary>
  string data;
  /// <summary>
  /// Shows the OnGUI developer buttons when true.
  /// </summary>
  public bool ForDeveloper;
  public GameObject goldtext;
  /// <summary>
  /// When true, Start runs LoadToScene to spawn the three saved slot cards.
  /// </summary>
  public bool EnableGameData;
  public string collectall;
  public bool FaceBookDone;
  public bool WeiboDone;
  public bool WBConnectDone;
  /// <summary>
  /// Starts true for a new player; PreLoadGame replaces it with the saved value before Start reads
  /// it.
  /// </summary>
  public bool firsttime = true;
  public int gold = 100;
  public int diamond = 1;
  public string PlayerName = "Joe Schmoe";
  public string PlayerName2 = "Jim Carrey";
  public string PlayerName3 = "Jack Black";
  /// <summary>
  /// Card names by slot. Save and PreLoadGame use indices 0 to 5, and LoadToScene spawns the first
  /// three.
  /// </summary>
  public string[] slot;
  /// <summary>
  /// Unlock state per card, matched against the exact text "unlocked". Save and PreLoadGame use
  /// indices 0 to 72, so the array needs at least 73 entries.
  /// </summary>
  public string[] weapon;
  /// <summary>
  /// Gold cost per card, filled by index at the end of Start. The highest index written there is
  /// 71, so at least 72 entries are needed.
  /// </summary>
  public int[] weaponprice;
  /// <summary>
  /// Experience per card, indices 0 to 72. ShowInfo reads it at n + 1.
  /// </summary>
  public int[] exp;
  /// <summary>
  /// Unlock state per stage, indices 0 to 60. Start reads it to set batchlock.
  /// </summary>
  public string[] stage;
  /// <summary>
  /// Three ids saved as x, y and z.
  /// </summary>
  public int[] usedID;
  /// <summary>
  /// Fourteen flags rebuilt in each Start from stage progress. Index 0 is always true.
  /// </summary>
  public bool[] batchlock;
  /// <summary>
  /// Resource names indexed by the developer slot counters. Index 0 holds an empty string and 1 to
  /// 72 hold card names.
  /// </summary>
  string[] usedname;
  public GameObject GUI_discription;
  public GameObject GUI_discription2;
  public GameObject GUI_name;
  public GameObject GUI_Price;
  /// <summary>
  /// Running totals filled by CountObject.
  /// </summary>
  public int monsCount;
  public int mapsCount;
  /// <summary>
  /// Developer counters turned into usedname indices by SaveChanges. They must stay in 0..72, or
  /// the lookup throws.
  /// </summary>
  public int slotnum01;
  public int slotnum02;
  public int slotnum03;
  /// <summary>
  /// Multiplies every developer button rectangle. Each click on SCALE adds 0.25 to it.
  /// </summary>
  public float scalebutton = 1;
  /// <summary>
  /// Writes the current gold into the label found in Awake once per frame. The label is skipped if
  /// no object named Text_Gold existed.
  /// </summary>
  public void Update () {
    if (goldtext != null)
      goldtext.guiText.text = "" + gold;
  }
  /// <summary>
  /// Unity calls Awake before Start, so the fields tested here already hold the values loaded from
  /// the file.
  /// </summary>
  public void Start () {
    // On a first run the file is empty and the inspector value true survives loading. The flag is
    // cleared, and Save plus SaveStage write a full file with firsttime false, so the next launch
    // loads false and skips this block.
    if (firsttime == true) {
      firsttime = false;
      Save ();
      SaveStage ();
    }
    // StartCoroutine runs LoadToScene at once up to its first yield. The file read and the three
    // card spawns therefore happen inside Start, after the first-run save above has written the
    // file.
    if (EnableGameData)
      StartCoroutine (LoadToScene());
    // Table of resource names for SaveChanges. Entry k is the card numbered k, so index 0 is left
    // empty.
    usedname = new string [73];
    usedname[0] = "";
    usedname[1] = "card_battle_001_Butterfly_Sandra";
    usedname[2] = "card_battle_002_Butterfly_Blair";
    usedname[3] = "card_battle_003_Butterfly_Arwen";
    usedname[4] = "card_battle_004_Butterfly_Dawn";
    usedname[5] = "card_battle_005_scorpion";
    usedname[6] = "card_battle_006_scorpion";
    usedname[7] = "card_battle_007_scorpion";
    usedname[8] = "card_battle_008_scorpion";
    usedname[9] = "card_battle_009_scorpion";
    usedname[10] = "card_battle_010_spider";
    usedname[11] = "card_battle_011_spider";
    usedname[12] = "card_battle_012_spider";
    usedname[13] = "card_battle_013_snake";
    usedname[14] = "card_battle_014_snake";
    usedname[15] = "card_battle_015_snake";
    usedname[16] = "card_battle_016_snake";
    usedname[17] = "card_battle_017_bat";
    usedname[18] = "card_battle_018_bat";
    usedname[19] = "card_battle_019_bat";
    usedname[20] = "card_battle_020_bat";
    usedname[21] = "card_battle_021_bee";
    usedname[22] = "card_battle_022_bee";
    usedname[23] = "card_battle_023_bee";
    usedname[24] = "card_battle_024_bee";
    usedname[25] = "card_battle_025_Butterfly_ice";
    usedname[26] = "card_battle_026_Butterfly_ice";
    usedname[27] = "card_battle_027_Butterfly_ice";
    usedname[28] = "card_battle_028_Butterfly_ice";
    usedname[29] = "card_battle_029_Scorpn_ice";
    usedname[30] = "card_battle_030_Scorpn_ice";
    usedname[31] = "card_battle_031_Scorpn_ice";
    usedname[32] = "card_battle_032_Scorpn_ice";
    usedname[33] = "card_battle_033_Spider_ice";
    usedname[34] = "card_battle_034_Spider_ice";
    usedname[35] = "card_battle_035_Spider_ice";
    usedname[36] = "card_battle_036_Spider_ice";
    usedname[37] = "card_battle_037_Snake_ice";
    usedname[38] = "card_battle_038_Snake_ice";
    usedname[39] = "card_battle_039_Snake_ice";
    usedname[40] = "card_battle_040_Snake_ice";
    usedname[41] = "card_battle_041_bat_ice";
    usedname[42] = "card_battle_042_bat_ice";
    usedname[43] = "card_battle_043_bat_ice";
    usedname[44] = "card_battle_044_bat_ice";
    usedname[45] = "card_battle_045_bee_ice";
    usedname[46] = "card_battle_046_bee_ice";
    usedname[47] = "card_battle_047_bee_ice";
    usedname[48] = "card_battle_048_bee_ice";
    usedname[49] = "card_battle_049_bfly_fire";
    usedname[50] = "card_battle_050_bfly_fire";
    usedname[51] = "card_battle_051_bfly_fire";
    usedname[52] = "card_battle_052_bfly_fire";
    usedname[53] = "card_battle_053_scorpn_fire";
    usedname[54] = "card_battle_054_scorpn_fire";
    usedname[55] = "card_battle_055_scorpn_fire";
    usedname[56] = "card_battle_056_scorpn_fire";
    usedname[57] = "card_battle_057_spider_fire";
    usedname[58] = "card_battle_058_spider_fire";
    usedname[59] = "card_battle_059_spider_fire";
    usedname[60] = "card_battle_060_spider_fire";
    usedname[61] = "card_battle_061_snake_fire";
    usedname[62] = "card_battle_062_snake_fire";
    usedname[63] = "card_battle_063_snake_fire";
    usedname[64] = "card_battle_064_snake_fire";
    usedname[65] = "card_battle_065_bat_fire";
    usedname[66] = "card_battle_066_bat_fire";
    usedname[67] = "card_battle_067_bat_fire";
    usedname[68] = "card_battle_068_bat_fire";
    usedname[69] = "card_battle_069_bee_fire";
    usedname[70] = "card_battle_070_bee_fire";
    usedname[71] = "card_battle_071_bee_fire";
    usedname[72] = "card_battle_072_bee_fire";
    // A new array is made on every Start, so all flags begin false and only the chain below sets
    // them.
    batchlock = new bool [14];
    batchlock[0] = true;
    // The highest unlocked checkpoint stage is tested first. The first match sets batch flags 1 up
    // to its batch number, and the lower branches are skipped. Example: stage[21] unlocked but
    // stage[26] not gives batches 0 to 5 true and 6 to 13 false. The stage number in each log
    // message is one less than the index tested.
    if (stage[60] == "unlocked") {
      batchlock[13] = true;
      batchlock[12] = true;
      batchlock[11] = true;
      batchlock[10] = true;
      batchlock[9] = true;
      batchlock[8] = true;
      batchlock[7] = true;
      batchlock[6] = true;
      batchlock[5] = true;
      batchlock[4] = true;
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage59 Batch13 unlocked");
    }
    else if (stage[56] == "unlocked") {
      batchlock[12] = true;
      batchlock[11] = true;
      batchlock[10] = true;
      batchlock[9] = true;
      batchlock[8] = true;
      batchlock[7] = true;
      batchlock[6] = true;
      batchlock[5] = true;
      batchlock[4] = true;
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage55 Batch12 unlocked");
    }
    else if (stage[51] == "unlocked") {
      batchlock[11] = true;
      batchlock[10] = true;
      batchlock[9] = true;
      batchlock[8] = true;
      batchlock[7] = true;
      batchlock[6] = true;
      batchlock[5] = true;
      batchlock[4] = true;
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage50 Batch11 unlocked");
    }
    else if (stage[46] == "unlocked") {
      batchlock[10] = true;
      batchlock[9] = true;
      batchlock[8] = true;
      batchlock[7] = true;
      batchlock[6] = true;
      batchlock[5] = true;
      batchlock[4] = true;
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage45 Batch10 unlocked");
    }
    else if (stage[41] == "unlocked") {
      batchlock[9] = true;
      batchlock[8] = true;
      batchlock[7] = true;
      batchlock[6] = true;
      batchlock[5] = true;
      batchlock[4] = true;
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage40 Batch9 unlocked");
    }
    else if (stage[36] == "unlocked") {
      batchlock[8] = true;
      batchlock[7] = true;
      batchlock[6] = true;
      batchlock[5] = true;
      batchlock[4] = true;
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage35 Batch8 unlocked");
    }
    else if (stage[31] == "unlocked") {
      batchlock[7] = true;
      batchlock[6] = true;
      batchlock[5] = true;
      batchlock[4] = true;
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage30 Batch7 unlocked");
    }
    else if (stage[26] == "unlocked") {
      batchlock[6] = true;
      batchlock[5] = true;
      batchlock[4] = true;
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage25 Batch6 unlocked");
    }
    else if (stage[21] == "unlocked") {
      batchlock[5] = true;
      batchlock[4] = true;
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage20 Batch5 unlocked");
    }
    else if (stage[16] == "unlocked") {
      batchlock[4] = true;
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage15 Batch4 unlocked");
    }
    else if (stage[11] == "unlocked") {
      batchlock[3] = true;
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage10 Batch3 unlocked");
    }
    else if (stage[7] == "unlocked") {
      batchlock[2] = true;
      batchlock[1] = true;
      Debug.Log ("stage6 Batch2 unlocked");
    }
    else if (stage[4] == "unlocked") {
      batchlock[1] = true;
      Debug.Log ("stage3 Batch1 unlocked");
    }
    // Prices are assigned by card index. The lines run in ascending price order rather than index
    // order, from three free cards up to 70000.
    weaponprice[0] = 0;
    weaponprice[52] = 0;
    weaponprice[8] = 0;
    weaponprice[20] = 250;
    weaponprice[24] = 280;
    weaponprice[4] = 300;
    weaponprice[16] = 350;
    weaponprice[36] = 350;
    weaponprice[56] = 400;
    weaponprice[60] = 450;
    weaponprice[64] = 500;
    weaponprice[68] = 580;
    weaponprice[48] = 600;
    weaponprice[28] = 700;
    weaponprice[12] = 720;
    weaponprice[32] = 800;
    weaponprice[44] = 850;
    weaponprice[40] = 900;
    weaponprice[5] = 1500;
    weaponprice[57] = 1600;
    weaponprice[13] = 1800;
    weaponprice[65] = 2000;
    weaponprice[1] = 2500;
    weaponprice[21] = 2700;
    weaponprice[53] = 2800;
    weaponprice[37] = 2900;
    weaponprice[41] = 3000;
    weaponprice[49] = 3150;
    weaponprice[69] = 3300;
    weaponprice[33] = 3400;
    weaponprice[45] = 3500;
    weaponprice[61] = 3600;
    weaponprice[17] = 3800;
    weaponprice[9] = 4000;
    weaponprice[25] = 4500;
    weaponprice[29] = 5000;
    weaponprice[42] = 10000;
    weaponprice[70] = 11000;
    weaponprice[6] = 12000;
    weaponprice[50] = 12500;
    weaponprice[10] = 13000;
    weaponprice[62] = 14000;
    weaponprice[30] = 15000;
    weaponprice[2] = 16000;
    weaponprice[46] = 17000;
    weaponprice[34] = 18000;
    weaponprice[14] = 19000;
    weaponprice[66] = 20000;
    weaponprice[38] = 21000;
    weaponprice[58] = 22000;
    weaponprice[18] = 23000;
    weaponprice[22] = 24000;
    weaponprice[54] = 25000;
    weaponprice[26] = 26000;
    weaponprice[11] = 30000;
    weaponprice[39] = 32000;
    weaponprice[31] = 34000;
    weaponprice[67] = 36000;
    weaponprice[3] = 38000;
    weaponprice[71] = 40000;
    weaponprice[15] = 42000;
    weaponprice[59] = 44000;
    weaponprice[47] = 46000;
    weaponprice[51] = 48000;
    weaponprice[7] = 50000;
    weaponprice[43] = 52000;
    weaponprice[27] = 54000;
    weaponprice[19] = 56000;
    weaponprice[55] = 58000;
    weaponprice[23] = 60000;
    weaponprice[35] = 65000;
    weaponprice[63] = 70000;
  }
  /// <summary>
  /// Runs before Start. It sets up the path and the myData object that every save and load method
  /// uses, then loads.
  /// </summary>
  public void Awake (){
    goldtext = GameObject.Find ("Text_Gold");
    FileLocation = Application.persistentDataPath;
    myData = new UserData ();
    // Creates an empty save file if none exists, so LoadXML can open it on the very first run.
    CreateFirstXML ();
    // A concatenated string is never null, so PreLoadGame runs on every Awake.
    if (FileLocation + "/" + FileName != null)
      PreLoadGame ();
  }
  /// <summary>
  /// Adds to monsCount and mapsCount without resetting them first, so a second call adds the same
  /// totals again.
  /// </summary>
  public void CountObject (){
    foreach (string i in weapon){
      if (i == "unlocked")
        monsCount ++;
    }
    foreach (string m in stage){
      if (m == "unlocked")
        mapsCount ++;
    }
  }
  /// <summary>
  /// Writes whatever the data buffer already holds, without serializing myData first. After a load,
  /// this rewrites the loaded text.
  /// </summary>
  public void PreSave(){
    CreateXML ();
    Debug.Log ("presave");
  }
  /// <summary>
  /// Copies the flags, currencies, ids, names, slots and weapons into myData, then writes the whole
  /// object. Experience and stage fields are written as they were last copied in or loaded.
  /// </summary>
  public void Save(){
    myData.iUser.firsttime = firsttime;
    myData.iUser.FaceBookDone = FaceBookDone;
    myData.iUser.WeiboDone = WeiboDone;
    myData.iUser.WBConnectDone = WBConnectDone;
    myData.iUser.collectall = collectall;

    myData.iUser.firsttime = firsttime;
    myData.iUser.gold = gold;
    myData.iUser.diamond = diamond;
    // usedID must hold at least three entries, and slot at least six for the lines that follow.
    myData.iUser.x = usedID[0];
    myData.iUser.y = usedID[1];
    myData.iUser.z = usedID[2];
    myData.iUser.name = PlayerName;
    myData.iUser.name2 = PlayerName2;
    myData.iUser.name3 = PlayerName3;
    myData.iUser.slot01 = slot[0];
    myData.iUser.slot02 = slot[1];
    myData.iUser.slot03 = slot[2];
    myData.iUser.slot04 = slot[3];
    myData.iUser.slot05 = slot[4];
    myData.iUser.slot06 = slot[5];
    myData.iUser.weapon00 = weapon[0];
    myData.iUser.weapon01 = weapon[1];
    myData.iUser.weapon02 = weapon[2];
    myData.iUser.weapon03 = weapon[3];
    myData.iUser.weapon04 = weapon[4];
    myData.iUser.weapon05 = weapon[5];
    myData.iUser.weapon06 = weapon[6];
    myData.iUser.weapon07 = weapon[7];
    myData.iUser.weapon08 = weapon[8];
    myData.iUser.weapon09 = weapon[9];
    myData.iUser.weapon10 = weapon[10];
    myData.iUser.weapon11 = weapon[11];
    myData.iUser.weapon12 = weapon[12];
    myData.iUser.weapon13 = weapon[13];
    myData.iUser.weapon14 = weapon[14];
    myData.iUser.weapon15 = weapon[15];
    myData.iUser.weapon16 = weapon[16];
    myData.iUser.weapon17 = weapon[17];
    myData.iUser.weapon18 = weapon[18];
    myData.iUser.weapon19 = weapon[19];
    myData.iUser.weapon20 = weapon[20];
    myData.iUser.weapon21 = weapon[21];
    myData.iUser.weapon22 = weapon[22];
    myData.iUser.weapon23 = weapon[23];
    myData.iUser.weapon24 = weapon[24];
    myData.iUser.weapon25 = weapon[25];
    myData.iUser.weapon26 = weapon[26];
    myData.iUser.weapon27 = weapon[27];
    myData.iUser.weapon28 = weapon[28];
    myData.iUser.weapon29 = weapon[29];
    myData.iUser.weapon30 = weapon[30];
    myData.iUser.weapon31 = weapon[31];
    myData.iUser.weapon32 = weapon[32];
    myData.iUser.weapon33 = weapon[33];
    myData.iUser.weapon34 = weapon[34];
    myData.iUser.weapon35 = weapon[35];
    myData.iUser.weapon36 = weapon[36];
    myData.iUser.weapon37 = weapon[37];
    myData.iUser.weapon38 = weapon[38];
    myData.iUser.weapon39 = weapon[39];
    myData.iUser.weapon40 = weapon[40];
    myData.iUser.weapon41 = weapon[41];
    myData.iUser.weapon42 = weapon[42];
    myData.iUser.weapon43 = weapon[43];
    myData.iUser.weapon44 = weapon[44];
    myData.iUser.weapon45 = weapon[45];
    myData.iUser.weapon46 = weapon[46];
    myData.iUser.weapon47 = weapon[47];
    myData.iUser.weapon48 = weapon[48];
    myData.iUser.weapon49 = weapon[49];
    myData.iUser.weapon50 = weapon[50];
    myData.iUser.weapon51 = weapon[51];
    myData.iUser.weapon52 = weapon[52];
    myData.iUser.weapon53 = weapon[53];
    myData.iUser.weapon54 = weapon[54];
    myData.iUser.weapon55 = weapon[55];
    myData.iUser.weapon56 = weapon[56];
    myData.iUser.weapon57 = weapon[57];
    myData.iUser.weapon58 = weapon[58];
    myData.iUser.weapon59 = weapon[59];
    myData.iUser.weapon60 = weapon[60];
    myData.iUser.weapon61 = weapon[61];
    myData.iUser.weapon62 = weapon[62];
    myData.iUser.weapon63 = weapon[63];
    myData.iUser.weapon64 = weapon[64];
    myData.iUser.weapon65 = weapon[65];
    myData.iUser.weapon66 = weapon[66];
    myData.iUser.weapon67 = weapon[67];
    myData.iUser.weapon68 = weapon[68];
    myData.iUser.weapon69 = weapon[69];
    myData.iUser.weapon70 = weapon[70];
    myData.iUser.weapon71 = weapon[71];
    myData.iUser.weapon72 = weapon[72];

    // Serialization must come before CreateXML, because CreateXML writes only the data buffer.
    data = SerializeObject(myData);
    CreateXML ();
    Debug.Log (data);
  }
  /// <summary>
  /// Copies all 73 experience values and the gold total into myData, then serializes and rewrites
  /// the file.
  /// </summary>
  public void SaveExp(){
    myData.iUser.exp00 = exp[0];
    myData.iUser.exp01 = exp[1];
    myData.iUser.exp02 = exp[2];
    myData.iUser.exp03 = exp[3];
    myData.iUser.exp04 = exp[4];
    myData.iUser.exp05 = exp[5];
    myData.iUser.exp06 = exp[6];
    myData.iUser.exp07 = exp[7];
    myData.iUser.exp08 = exp[8];
    myData.iUser.exp09 = exp[9];
    myData.iUser.exp10 = exp[10];
    myData.iUser.exp11 = exp[11];
    myData.iUser.exp12 = exp[12];
    myData.iUser.exp13 = exp[13];
    myData.iUser.exp14 = exp[14];
    myData.iUser.exp15 = exp[15];
    myData.iUser.exp16 = exp[16];
    myData.iUser.exp17 = exp[17];
    myData.iUser.exp18 = exp[18];
    myData.iUser.exp19 = exp[19];
    myData.iUser.exp20 = exp[20];
    myData.iUser.exp21 = exp[21];
    myData.iUser.exp22 = exp[22];
    myData.iUser.exp23 = exp[23];
    myData.iUser.exp24 = exp[24];
    myData.iUser.exp25 = exp[25];
    myData.iUser.exp26 = exp[26];
    myData.iUser.exp27 = exp[27];
    myData.iUser.exp28 = exp[28];
    myData.iUser.exp29 = exp[29];
    myData.iUser.exp30 = exp[30];
    myData.iUser.exp31 = exp[31];
    myData.iUser.exp32 = exp[32];
    myData.iUser.exp33 = exp[33];
    myData.iUser.exp34 = exp[34];
    myData.iUser.exp35 = exp[35];
    myData.iUser.exp36 = exp[36];
    myData.iUser.exp37 = exp[37];
    myData.iUser.exp38 = exp[38];
    myData.iUser.exp39 = exp[39];
    myData.iUser.exp40 = exp[40];
    myData.iUser.exp41 = exp[41];
    myData.iUser.exp42 = exp[42];
    myData.iUser.exp43 = exp[43];
    myData.iUser.exp44 = exp[44];
    myData.iUser.exp45 = exp[45];
    myData.iUser.exp46 = exp[46];
    myData.iUser.exp47 = exp[47];
    myData.iUser.exp48 = exp[48];
    myData.iUser.exp49 = exp[49];
    myData.iUser.exp50 = exp[50];
    myData.iUser.exp51 = exp[51];
    myData.iUser.exp52 = exp[52];
    myData.iUser.exp53 = exp[53];
    myData.iUser.exp54 = exp[54];
    myData.iUser.exp55 = exp[55];
    myData.iUser.exp56 = exp[56];
    myData.iUser.exp57 = exp[57];
    myData.iUser.exp58 = exp[58];
    myData.iUser.exp59 = exp[59];
    myData.iUser.exp60 = exp[60];
    myData.iUser.exp61 = exp[61];
    myData.iUser.exp62 = exp[62];
    myData.iUser.exp63 = exp[63];
    myData.iUser.exp64 = exp[64];
    myData.iUser.exp65 = exp[65];
    myData.iUser.exp66 = exp[66];
    myData.iUser.exp67 = exp[67];
    myData.iUser.exp68 = exp[68];
    myData.iUser.exp69 = exp[69];
    myData.iUser.exp70 = exp[70];
    myData.iUser.exp71 = exp[71];
    myData.iUser.exp72 = exp[72];
    // Gold is also saved here, so a gold change made together with experience is kept without
    // calling Save.
    myData.iUser.gold = gold;
    data = SerializeObject(myData);
    CreateXML ();
    Debug.Log ("saving experience");
  }
  /// <summary>
  /// Copies the 61 stage states into myData and rewrites the file. Start calls this right after
  /// Save on a first run, so both groups reach the file.
  /// </summary>
  public void SaveStage(){
    Debug.Log ("saved stage");
    myData.iUser.stage00 = stage[0];
    myData.iUser.stage01 = stage[1];
    myData.iUser.stage02 = stage[2];
    myData.iUser.stage03 = stage[3];
    myData.iUser.stage04 = stage[4];
    myData.iUser.stage05 = stage[5];
    myData.iUser.stage06 = stage[6];
    myData.iUser.stage07 = stage[7];
    myData.iUser.stage08 = stage[8];
    myData.iUser.stage09 = stage[9];
    myData.iUser.stage10 = stage[10];
    myData.iUser.stage11 = stage[11];
    myData.iUser.stage12 = stage[12];
    myData.iUser.stage13 = stage[13];
    myData.iUser.stage14 = stage[14];
    myData.iUser.stage15 = stage[15];
    myData.iUser.stage16 = stage[16];
    myData.iUser.stage17 = stage[17];
    myData.iUser.stage18 = stage[18];
    myData.iUser.stage19 = stage[19];
    myData.iUser.stage20 = stage[20];
    myData.iUser.stage21 = stage[21];
    myData.iUser.stage22 = stage[22];
    myData.iUser.stage23 = stage[23];
    myData.iUser.stage24 = stage[24];
    myData.iUser.stage25 = stage[25];
    myData.iUser.stage26 = stage[26];
    myData.iUser.stage27 = stage[27];
    myData.iUser.stage28 = stage[28];
    myData.iUser.stage29 = stage[29];
    myData.iUser.stage30 = stage[30];
    myData.iUser.stage31 = stage[31];
    myData.iUser.stage32 = stage[32];
    myData.iUser.stage33 = stage[33];
    myData.iUser.stage34 = stage[34];
    myData.iUser.stage35 = stage[35];
    myData.iUser.stage36 = stage[36];
    myData.iUser.stage37 = stage[37];
    myData.iUser.stage38 = stage[38];
    myData.iUser.stage39 = stage[39];
    myData.iUser.stage40 = stage[40];
    myData.iUser.stage41 = stage[41];
    myData.iUser.stage42 = stage[42];
    myData.iUser.stage43 = stage[43];
    myData.iUser.stage44 = stage[44];
    myData.iUser.stage45 = stage[45];
    myData.iUser.stage46 = stage[46];
    myData.iUser.stage47 = stage[47];
    myData.iUser.stage48 = stage[48];
    myData.iUser.stage49 = stage[49];
    myData.iUser.stage50 = stage[50];
    myData.iUser.stage51 = stage[51];
    myData.iUser.stage52 = stage[52];
    myData.iUser.stage53 = stage[53];
    myData.iUser.stage54 = stage[54];
    myData.iUser.stage55 = stage[55];
    myData.iUser.stage56 = stage[56];
    myData.iUser.stage57 = stage[57];
    myData.iUser.stage58 = stage[58];
    myData.iUser.stage59 = stage[59];
    myData.iUser.stage60 = stage[60];
    data = SerializeObject(myData);
    CreateXML ();
    Debug.Log ("saving stage");
  }
  /// <summary>
  /// The parameter is not read. It serializes myData as it stands, so only changes already copied
  /// into myData by another save method or a load reach the file.
  /// </summary>
  public void SaveEvolveMonster(int n){
    data = SerializeObject(myData);
    CreateXML ();
    Debug.Log (data);
  }
  /// <summary>
  /// Coroutine that reloads the saved file and spawns the cards named in the first three saved
  /// slots. The names are used as Resources paths, and the instances are renamed to match.
  /// </summary>
  public IEnumerator LoadToScene () {
    // Replaces myData with the file contents. Any values copied into myData but not yet written
    // are discarded.
    LoadXML ();
    if (data.ToString()!= string.Empty){
      myData = DeserializeObject(data) as UserData;
      GameObject instance01 = (GameObject)Instantiate (Resources.Load (myData.iUser.slot01));
      instance01.name = myData.iUser.slot01;
      GameObject instance02 = (GameObject)Instantiate (Resources.Load (myData.iUser.slot02));
      instance02.name = myData.iUser.slot02;
      GameObject instance03 = (GameObject)Instantiate (Resources.Load (myData.iUser.slot03));
      instance03.name = myData.iUser.slot03;

      // Waits 0.1 seconds before looking up the scene anchors and positioning the cards.
      yield return new WaitForSeconds (0.1f);
      instance01.transform.position = GameObject.Find ("01Card").transform.position;
      instance02.transform.position = GameObject.Find ("02Card").transform.position;
      instance03.transform.position = GameObject.Find ("03Card").transform.position;
      // Each card's CardClick component gets SortingAsset with its slot position 1, 2 or 3, run as
      // its own coroutine.
      CardClick cardclick1 = instance01.GetComponent("CardClick") as CardClick;
      StartCoroutine (cardclick1.SortingAsset (1));
      CardClick cardclick2 = instance02.GetComponent("CardClick") as CardClick;
      StartCoroutine (cardclick2.SortingAsset (2));
      CardClick cardclick3 = instance03.GetComponent("CardClick") as CardClick;
      StartCoroutine (cardclick3.SortingAsset (3));
      
    }
  }
  /// <summary>
  /// Reads the file into the data buffer and, if it holds any text, copies every saved value back
  /// into the fields. An empty file, such as the one CreateFirstXML makes, leaves the inspector
  /// values in place.
  /// </summary>
  public void PreLoadGame () {
    LoadXML ();
    // Empty text means nothing was ever saved. Deserializing it is skipped.
    if (data.ToString()!= string.Empty){
      myData = DeserializeObject(data) as UserData;
      collectall = myData.iUser.collectall;
      firsttime = myData.iUser.firsttime;
      FaceBookDone = myData.iUser.FaceBookDone;
      WeiboDone = myData.iUser.WeiboDone;
      WBConnectDone = myData.iUser.WBConnectDone;
      gold = myData.iUser.gold;
      diamond = myData.iUser.diamond;
      PlayerName = myData.iUser.name;
      PlayerName2 = myData.iUser.name2;
      PlayerName3 = myData.iUser.name3;
      // Writes into the existing arrays, so their lengths still come from the inspector and must
      // cover the indices used here.
      usedID[0] = myData.iUser.x;
      usedID[1] = myData.iUser.y;
      usedID[2] = myData.iUser.z;

      slot[0] = myData.iUser.slot01;
      slot[1] = myData.iUser.slot02;
      slot[2] = myData.iUser.slot03;
      slot[3] = myData.iUser.slot04;
      slot[4] = myData.iUser.slot05;
      slot[5] = myData.iUser.slot06;

      weapon[0] = myData.iUser.weapon00;
      weapon[1] = myData.iUser.weapon01;
      weapon[2] = myData.iUser.weapon02;
      weapon[3] = myData.iUser.weapon03;
      weapon[4] = myData.iUser.weapon04;
      weapon[5] = myData.iUser.weapon05;
      weapon[6] = myData.iUser.weapon06;
      weapon[7] = myData.iUser.weapon07;
      weapon[8] = myData.iUser.weapon08;
      weapon[9] = myData.iUser.weapon09;
      weapon[10] = myData.iUser.weapon10;
      weapon[11] = myData.iUser.weapon11;
      weapon[12] = myData.iUser.weapon12;
      weapon[13] = myData.iUser.weapon13;
      weapon[14] = myData.iUser.weapon14;
      weapon[15] = myData.iUser.weapon15;
      weapon[16] = myData.iUser.weapon16;
      weapon[17] = myData.iUser.weapon17;
      weapon[18] = myData.iUser.weapon18;
      weapon[19] = myData.iUser.weapon19;
      weapon[20] = myData.iUser.weapon20;
      weapon[21] = myData.iUser.weapon21;
      weapon[22] = myData.iUser.weapon22;
      weapon[23] = myData.iUser.weapon23;
      weapon[24] = myData.iUser.weapon24;
      weapon[25] = myData.iUser.weapon25;
      weapon[26] = myData.iUser.weapon26;
      weapon[27] = myData.iUser.weapon27;
      weapon[28] = myData.iUser.weapon28;
      weapon[29] = myData.iUser.weapon29;
      weapon[30] = myData.iUser.weapon30;
      weapon[31] = myData.iUser.weapon31;
      weapon[32] = myData.iUser.weapon32;
      weapon[33] = myData.iUser.weapon33;
      weapon[34] = myData.iUser.weapon34;
      weapon[35] = myData.iUser.weapon35;
      weapon[36] = myData.iUser.weapon36;
      weapon[37] = myData.iUser.weapon37;
      weapon[38] = myData.iUser.weapon38;
      weapon[39] = myData.iUser.weapon39;
      weapon[40] = myData.iUser.weapon40;
      weapon[41] = myData.iUser.weapon41;
      weapon[42] = myData.iUser.weapon42;
      weapon[43] = myData.iUser.weapon43;
      weapon[44] = myData.iUser.weapon44;
      weapon[45] = myData.iUser.weapon45;
      weapon[46] = myData.iUser.weapon46;
      weapon[47] = myData.iUser.weapon47;
      weapon[48] = myData.iUser.weapon48;
      weapon[49] = myData.iUser.weapon49;
      weapon[50] = myData.iUser.weapon50;
      weapon[51] = myData.iUser.weapon51;
      weapon[52] = myData.iUser.weapon52;
      weapon[53] = myData.iUser.weapon53;
      weapon[54] = myData.iUser.weapon54;
      weapon[55] = myData.iUser.weapon55;
      weapon[56] = myData.iUser.weapon56;
      weapon[57] = myData.iUser.weapon57;
      weapon[58] = myData.iUser.weapon58;
      weapon[59] = myData.iUser.weapon59;
      weapon[60] = myData.iUser.weapon60;
      weapon[61] = myData.iUser.weapon61;
      weapon[62] = myData.iUser.weapon62;
      weapon[63] = myData.iUser.weapon63;
      weapon[64] = myData.iUser.weapon64;
      weapon[65] = myData.iUser.weapon65;
      weapon[66] = myData.iUser.weapon66;
      weapon[67] = myData.iUser.weapon67;
      weapon[68] = myData.iUser.weapon68;
      weapon[69] = myData.iUser.weapon69;
      weapon[70] = myData.iUser.weapon70;
      weapon[71] = myData.iUser.weapon71;
      weapon[72] = myData.iUser.weapon72;

      exp[0] = myData.iUser.exp00;
      exp[1] = myData.iUser.exp01;
      exp[2] = myData.iUser.exp02;
      exp[3] = myData.iUser.exp03;
      exp[4] = myData.iUser.exp04;
      exp[5] = myData.iUser.exp05;
      exp[6] = myData.iUser.exp06;
      exp[7] = myData.iUser.exp07;
      exp[8] = myData.iUser.exp08;
      exp[9] = myData.iUser.exp09;
      exp[10] = myData.iUser.exp10;
      exp[11] = myData.iUser.exp11;
      exp[12] = myData.iUser.exp12;
      exp[13] = myData.iUser.exp13;
      exp[14] = myData.iUser.exp14;
      exp[15] = myData.iUser.exp15;
      exp[16] = myData.iUser.exp16;
      exp[17] = myData.iUser.exp17;
      exp[18] = myData.iUser.exp18;
      exp[19] = myData.iUser.exp19;
      exp[20] = myData.iUser.exp20;
      exp[21] = myData.iUser.exp21;
      exp[22] = myData.iUser.exp22;
      exp[23] = myData.iUser.exp23;
      exp[24] = myData.iUser.exp24;
      exp[25] = myData.iUser.exp25;
      exp[26] = myData.iUser.exp26;
      exp[27] = myData.iUser.exp27;
      exp[28] = myData.iUser.exp28;
      exp[29] = myData.iUser.exp29;
      exp[30] = myData.iUser.exp30;
      exp[31] = myData.iUser.exp31;
      exp[32] = myData.iUser.exp32;
      exp[33] = myData.iUser.exp33;
      exp[34] = myData.iUser.exp34;
      exp[35] = myData.iUser.exp35;
      exp[36] = myData.iUser.exp36;
      exp[37] = myData.iUser.exp37;
      exp[38] = myData.iUser.exp38;
      exp[39] = myData.iUser.exp39;
      exp[40] = myData.iUser.exp40;
      exp[41] = myData.iUser.exp41;
      exp[42] = myData.iUser.exp42;
      exp[43] = myData.iUser.exp43;
      exp[44] = myData.iUser.exp44;
      exp[45] = myData.iUser.exp45;
      exp[46] = myData.iUser.exp46;
      exp[47] = myData.iUser.exp47;
      exp[48] = myData.iUser.exp48;
      exp[49] = myData.iUser.exp49;
      exp[50] = myData.iUser.exp50;
      exp[51] = myData.iUser.exp51;
      exp[52] = myData.iUser.exp52;
      exp[53] = myData.iUser.exp53;
      exp[54] = myData.iUser.exp54;
      exp[55] = myData.iUser.exp55;
      exp[56] = myData.iUser.exp56;
      exp[57] = myData.iUser.exp57;
      exp[58] = myData.iUser.exp58;
      exp[59] = myData.iUser.exp59;
      exp[60] = myData.iUser.exp60;
      exp[61] = myData.iUser.exp61;
      exp[62] = myData.iUser.exp62;
      exp[63] = myData.iUser.exp63;
      exp[64] = myData.iUser.exp64;
      exp[65] = myData.iUser.exp65;
      exp[66] = myData.iUser.exp66;
      exp[67] = myData.iUser.exp67;
      exp[68] = myData.iUser.exp68;
      exp[69] = myData.iUser.exp69;
      exp[70] = myData.iUser.exp70;
      exp[71] = myData.iUser.exp71;
      exp[72] = myData.iUser.exp72;
      stage[0] = myData.iUser.stage00;
      stage[1] = myData.iUser.stage01;
      stage[2] = myData.iUser.stage02;
      stage[3] = myData.iUser.stage03;
      stage[4] = myData.iUser.stage04;
      stage[5] = myData.iUser.stage05;
      stage[6] = myData.iUser.stage06;
      stage[7] = myData.iUser.stage07;
      stage[8] = myData.iUser.stage08;
      stage[9] = myData.iUser.stage09;
      stage[10] = myData.iUser.stage10;
      stage[11] = myData.iUser.stage11;
      stage[12] = myData.iUser.stage12;
      stage[13] = myData.iUser.stage13;
      stage[14] = myData.iUser.stage14;
      stage[15] = myData.iUser.stage15;
      stage[16] = myData.iUser.stage16;
      stage[17] = myData.iUser.stage17;
      stage[18] = myData.iUser.stage18;
      stage[19] = myData.iUser.stage19;
      stage[20] = myData.iUser.stage20;
      stage[21] = myData.iUser.stage21;
      stage[22] = myData.iUser.stage22;
      stage[23] = myData.iUser.stage23;
      stage[24] = myData.iUser.stage24;
      stage[25] = myData.iUser.stage25;
      stage[26] = myData.iUser.stage26;
      stage[27] = myData.iUser.stage27;
      stage[28] = myData.iUser.stage28;
      stage[29] = myData.iUser.stage29;
      stage[30] = myData.iUser.stage30;
      stage[31] = myData.iUser.stage31;
      stage[32] = myData.iUser.stage32;
      stage[33] = myData.iUser.stage33;
      stage[34] = myData.iUser.stage34;
      stage[35] = myData.iUser.stage35;
      stage[36] = myData.iUser.stage36;
      stage[37] = myData.iUser.stage37;
      stage[38] = myData.iUser.stage38;
      stage[39] = myData.iUser.stage39;
      stage[40] = myData.iUser.stage40;
      stage[41] = myData.iUser.stage41;
      stage[42] = myData.iUser.stage42;
      stage[43] = myData.iUser.stage43;
      stage[44] = myData.iUser.stage44;
      stage[45] = myData.iUser.stage45;
      stage[46] = myData.iUser.stage46;
      stage[47] = myData.iUser.stage47;
      stage[48] = myData.iUser.stage48;
      stage[49] = myData.iUser.stage49;
      stage[50] = myData.iUser.stage50;
      stage[51] = myData.iUser.stage51;
      stage[52] = myData.iUser.stage52;
      stage[53] = myData.iUser.stage53;
      stage[54] = myData.iUser.stage54;
      stage[55] = myData.iUser.stage55;
      stage[56] = myData.iUser.stage56;
      stage[57] = myData.iUser.stage57;
      stage[58] = myData.iUser.stage58;
      stage[59] = myData.iUser.stage59;
      stage[60] = myData.iUser.stage60;
    }
  }
  /// <summary>
  /// Fills four GUI texts for card n. Price is read at index n, while experience and ChaStats
  /// tables are read at n + 1. With 73 experience entries, n can be at most 71, which is also the
  /// top price index.
  /// </summary>
  public void ShowInfo(int n){
    ChaStats cs = null;
    int star = 0;
    int maxRate = 0;
    string category = null;
    string skill = null;
    string element = null;
    // Needs a scene object named ChaStats carrying a ChaStats component. Its Category, Status,
    // HitPoints, Damage and ChaName arrays are indexed like exp.
    cs = GameObject.Find ("ChaStats").GetComponent("ChaStats") as ChaStats;
    // Picks the highest threshold the experience reaches. star is the level and maxRate is the
    // next threshold shown after the slash. Example: 450 experience reaches 400 but not 650,
    // giving level 6 shown as 450/650. Levels 11 and 12 both show 6000, so 7000 experience reads
    // 7000/6000.
    if (exp[n+1] >= 6000)
    {
      star = 12;
      maxRate = 6000;
    }
    else if (exp[n+1] >= 5000)
    {
      star = 11;
      maxRate = 6000;
    }
    else if (exp[n+1] >= 2200)
    {
      star = 10;
      maxRate = 5000;
    }
    else if (exp[n+1] >= 1300)
    {
      star = 9;
      maxRate = 2200;
    }
    else if (exp[n+1] >= 1000)
    {
      star = 8;
      maxRate = 1300;
    }
    else if (exp[n+1] >= 650)
    {
      star = 7;
      maxRate = 1000;
    }
    else if (exp[n+1] >= 400)
    {
      star = 6;
      maxRate = 650;
    }
    else if (exp[n+1] >= 200)
    {
      star = 5;
      maxRate = 400;
    }
    else if (exp[n+1] >= 100)
    {
      star = 4;
      maxRate = 200;
    }
    else if (exp[n+1] >= 60)
    {
      star = 3;
      maxRate = 100;
    }
    else if (exp[n+1] >= 30)
    {
      star = 2;
      maxRate = 60;
    }
    else if (exp[n+1] >= 0)
    {
      star = 1;
      maxRate = 30;
    }
    // Category codes 1 to 4 map to rank words. Any other code leaves category null, which
    // concatenates as empty text.
    if (cs.Category[n+1] == 1)
      category = "Low";
    else if (cs.Category[n+1] == 2)
      category = "Mid";
    else if (cs.Category[n+1] == 3)
      category = "High";
    else if (cs.Category[n+1] == 4)
      category = "Legendary";
    // Codes 1 to 9 pair Heal, Jinx and Blind with Fire, then Ice, then Poison. Codes 10 to 12 give
    // Bleed and 13 to 15 give Bless, each over the same three elements. Other codes leave both
    // words null and empty in the text.
    if (cs.Status[n+1] == 1)
    {
      skill = "Heal";
      element = "Fire";
    }
    else if (cs.Status[n+1] == 2)
    {
      skill = "Jinx";
      element = "Fire";
    }
    else if (cs.Status[n+1] == 3)
    {
      skill = "Blind";
      element = "Fire";
    }
    else if (cs.Status[n+1] == 4)
    {
      skill = "Heal";
      element = "Ice";
    }
    else if (cs.Status[n+1] == 5)
    {
      skill = "Jinx";
      element = "Ice";
    }
    else if (cs.Status[n+1] == 6)
    {
      skill = "Blind";
      element = "Ice";
    }
    else if (cs.Status[n+1] == 7)
    {
      skill = "Heal";
      element = "Poison";
    }
    else if (cs.Status[n+1] == 8)
    {
      skill = "Jinx";
      element = "Poison";
    }
    else if (cs.Status[n+1] == 9)
    {
      skill = "Blind";
      element = "Poison";
    }
    else if (cs.Status[n+1] == 10)
    {
      skill = "Bleed";
      element = "Fire";
    }
    else if (cs.Status[n+1] == 11)
    {
      skill = "Bleed";
      element = "Ice";
    }
    else if (cs.Status[n+1] == 12)
    {
      skill = "Bleed";
      element = "Poison";
    }
    else if (cs.Status[n+1] == 13)
    {
      skill = "Bless";
      element = "Fire";
    }
    else if (cs.Status[n+1] == 14)
    {
      skill = "Bless";
      element = "Ice";
    }
    else if (cs.Status[n+1] == 15)
    {
      skill = "Bless";
      element = "Poison";
    }
    // Example: price 300, rank Mid, experience 450 gives the lines Price : 300, Rank : Mid, Exp :
    // 450/650 and Lvl : 6.
    GUI_discription.guiText.text =
      "Price : " + weaponprice[n] + "\n" +
      "Rank : " + category + "\n" +
      "Exp : " + exp[n+1] + "/" + maxRate + "\n" +
      "Lvl : " + star;
    GUI_discription2.guiText.text =
      "Hp : " + cs.HitPoints[n+1] + "\n" +
      "Dmg : " + cs.Damage[n+1] + "\n" +
      "Skill : " + skill + "\n" +
      "Ele : " + element;
    GUI_name.guiText.text = ""+cs.ChaName[n+1];
    // The recruit prompt uses the same price index n as the description above.
    GUI_Price.guiText.text = "Recruit "+cs.ChaName[n+1]+" for "+"\n"+weaponprice[n]+" gold?";
  }
  /// <summary>
  /// Decodes the serializer's UTF-8 bytes back into text for the data buffer.
  /// </summary>
  public string UTF8ByteArrayToString(byte[] characters) {
    UTF8Encoding encoding = new UTF8Encoding();
    string constructedString = encoding.GetString(characters);
    return constructedString;
  }
  /// <summary>
  /// Encodes saved XML text as UTF-8 bytes so DeserializeObject can read it from a stream.
  /// </summary>
  public byte[] StringToUTF8ByteArray(string pXmlString) {
    UTF8Encoding encoding = new UTF8Encoding();
    byte [] byteArray = encoding.GetBytes(pXmlString);
    return byteArray;
  }
  /// <summary>
  /// The serializer is always built for UserData, whatever type pObject has. The XML is written as
  /// UTF-8 into a memory stream and then decoded back into a string.
  /// </summary>
  public string SerializeObject(object pObject) {
    string XmlizedString = null;
    MemoryStream memoryStream = new MemoryStream();
    XmlSerializer xs = new XmlSerializer(typeof(UserData));
    XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
    xs.Serialize(xmlTextWriter, pObject);
    // BaseStream is the same memory stream passed to the writer. ToArray copies all bytes written
    // so far.
    memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
    XmlizedString = UTF8ByteArrayToString(memoryStream.ToArray());
    return XmlizedString;
  }
  /// <summary>
  /// Turns the text back into bytes and deserializes a UserData from the memory stream. Callers
  /// cast the result with as.
  /// </summary>
  public object DeserializeObject(string pXmlizedString) {
    XmlSerializer xs = new XmlSerializer(typeof(UserData));
    MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
    XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
    return xs.Deserialize(memoryStream);
  }
  /// <summary>
  /// Makes an empty file only when none exists. An existing save is left untouched, and the writer
  /// is closed at once so the file is not held open.
  /// </summary>
  public void CreateFirstXML () {
    StreamWriter writer = null;
    FileInfo t = new FileInfo(FileLocation + "/" + FileName);
    print (Application.persistentDataPath);
    // File.OpenText throws when the file is missing, so this keeps the first LoadXML able to open
    // the file.
    if (!t.Exists){writer = t.CreateText(); writer.Close();}
  }
  /// <summary>
  /// Replaces the whole save file with the data buffer by deleting it and creating a new one, so
  /// older content is never appended to.
  /// </summary>
  public void CreateXML () {
    StreamWriter writer = null;
    FileInfo t = new FileInfo(FileLocation + "/" + FileName);
    print (Application.persistentDataPath);
    // Either branch leaves a writer on a new empty file. The buffer is written once and the writer
    // closed so the text is flushed.
    if (!t.Exists){writer = t.CreateText();}
    else
    {
      t.Delete();
      writer = t.CreateText();
    }
    writer.Write (data);
    writer.Close ();
    Debug.Log ("File written.");
  }
  /// <summary>
  /// Reads the whole file into the shared buffer. The local variable shadows the field, so the last
  /// line is what stores the text.
  /// </summary>
  public void LoadXML (){
    StreamReader r = File.OpenText(FileLocation + "/" + FileName);
    string data = r.ReadToEnd();
    if (r == null)
      Debug.Log ("null");
    r.Close ();
    this.data = data;
  }
  /// <summary>
  /// Removes the save file. The next Awake creates an empty one, and the following load keeps the
  /// inspector values, so firsttime is true again.
  /// </summary>
  public void DeleteXML () {
    StreamWriter writer = null;
    FileInfo t = new FileInfo(FileLocation + "/" + FileName);
    print (Application.persistentDataPath);
    t.Delete();
    Debug.Log ("delete xml file");
  }
  /// <summary>
  /// Developer panel, drawn only when ForDeveloper is set. Every rectangle is multiplied by
  /// scalebutton.
  /// </summary>
  public void OnGUI (){
    if (ForDeveloper) {
      // Example: at scale 1.25 this button sits at 25, 50 and measures 100 by 25.
      if (GUI.Button (new Rect(20*scalebutton,40*scalebutton,80*scalebutton,20*scalebutton),"XMLDelete"))
        DeleteXML ();
      if (GUI.Button (new Rect(20*scalebutton,80*scalebutton,80*scalebutton,20*scalebutton),"AllBanshee"))
        UnlockAllBanshee ();
      if (GUI.Button (new Rect(120*scalebutton,80*scalebutton,80*scalebutton,20*scalebutton),"AllMap"))
        UnlockAllMap ();
      if (GUI.Button (new Rect(20*scalebutton,120*scalebutton,80*scalebutton,20*scalebutton),"Gold"))
        UnlimitedGold ();
      if (GUI.Button (new Rect(20*scalebutton,200*scalebutton,80*scalebutton,20*scalebutton),"Save"))
        SaveChanges ();
      // Each counter button shows its current value and adds one when clicked. The matching minus
      // button below subtracts one. Nothing is saved until Save is pressed.
      if (GUI.Button (new Rect(20*scalebutton,250*scalebutton,25*scalebutton,20*scalebutton),""+slotnum01))
        slotnum01++;
      if (GUI.Button (new Rect(100*scalebutton,250*scalebutton,25*scalebutton,20*scalebutton),""+slotnum02))
        slotnum02++;
      if (GUI.Button (new Rect(180*scalebutton,250*scalebutton,25*scalebutton,20*scalebutton),""+slotnum03))
        slotnum03++;
      if (GUI.Button (new Rect(50*scalebutton,250*scalebutton,25*scalebutton,20*scalebutton),"-"))
        slotnum01--;
      if (GUI.Button (new Rect(130*scalebutton,250*scalebutton,25*scalebutton,20*scalebutton),"-"))
        slotnum02--;
      if (GUI.Button (new Rect(210*scalebutton,250*scalebutton,25*scalebutton,20*scalebutton),"-"))
        slotnum03--;
      // Grows every button by a quarter of the base size per click. There is no reset or upper
      // limit.
      if (GUI.Button (new Rect(210*scalebutton,300*scalebutton,200*scalebutton,20*scalebutton),"SCALE"))
      {
        scalebutton = scalebutton+0.25f;
      }
    }
  }
  /// <summary>
  /// Marks every weapon entry unlocked across the full array length, then saves through Save, which
  /// writes indices 0 to 72.
  /// </summary>
  public void UnlockAllBanshee () {
    int i;
    for (i=0; i<weapon.Length; i++)
    {
      weapon[i] = "unlocked";
    }
    Save ();
  }
  /// <summary>
  /// Marks every stage entry unlocked, then saves through SaveStage. The next Start then takes the
  /// first branch and sets all batch flags.
  /// </summary>
  public void UnlockAllMap () {
    int i;
    for (i=0; i<stage.Length; i++)
    {
      stage[i] = "unlocked";
    }
    SaveStage ();
  }
  /// <summary>
  /// Sets gold to a fixed amount and saves it with the other player fields.
  /// </summary>
  public void UnlimitedGold () {
    gold = 999999999;
    Save ();
  }
  /// <summary>
  /// Turns the three counters into resource names for the first three slots and saves. A counter of
  /// 0 picks the empty name, and one outside 0 to 72 throws.
  /// </summary>
  public void SaveChanges () {
    slot[0] = usedname[slotnum01];
    slot[1] = usedname[slotnum02];
    slot[2] = usedname[slotnum03];
    Save ();
  }
}
