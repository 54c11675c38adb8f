/*
 * Builds fixed lookup tables of character, boss and level-threshold numbers. Other code reads them
 * through the public arrays by index. Awake allocates every array and then fills character entries
 * for indices 0 to 72, boss entries for a subset of those indices, and four 12-step threshold
 * tables. Because all the data is written in Awake, a reader that runs before this component's
 * Awake sees whatever the fields held before (null or serialized arrays), not these tables.
 * Afterwards the arrays are plain shared state; any script holding this component can overwrite
 * entries.
 */
using System;
using UnityEngine;

/// <summary>
/// A MonoBehaviour holding only public array fields and one data-filling method. Unity already
/// serializes public fields of a MonoBehaviour, so values set in the Inspector load first, but
/// Awake then replaces every array with a new one. Inspector edits to these arrays therefore do not
/// survive into play; change the assignments in Awake instead.
/// </summary>
[Serializable]
public class ChaStats : MonoBehaviour
{
    private CardClick cardclick;
    /// <summary>
    /// Per-character tables, all indexed by the same character index. Index i in HitPoints, Damage,
    /// SuperDamage, Status, Category and ChaName describes one character. Awake fills indices 0 to
    /// 72 without gaps. Indices 73 to 98 keep the array defaults, so numbers read 0 and names read
    /// null.
    /// </summary>
    public int[] HitPoints;
    public int[] Damage;
    /// <summary>
    /// Filled for only fifteen characters in Awake. Every other index keeps the int default of 0,
    /// so a caller cannot tell "no value" from a real zero.
    /// </summary>
    public int[] SuperDamage;
    /// <summary>
    /// Per-boss tables, indexed by the same numbers as the character tables. BossCategory[i] equals
    /// Category[i] for every index given a boss. No boss entry is written for indices 1, 5, 9, 21,
    /// 25, 37, 49, 53, 57, 61, 65 or 69, so those read 0 in every boss array.
    /// </summary>
    public int[] BossHealth;
    public int[] BossDamage;
    public int[] BossSuperDamage;
    public int[] BossExp;
    public int[] BossGold;
    /// <summary>
    /// Four threshold tables of exactly 12 entries each, separate from the 99-slot character
    /// arrays. Index 12 or above throws IndexOutOfRangeException.
    /// </summary>
    public int[] Level;
    public int[] LevelMid;
    public int[] LevelHigh;
    public int[] LevelLegend;
    /// <summary>
    /// Small integer codes per character. The values used here are 1, 2, 5, 6, 7, 8, 9, 10, 12 and
    /// 14. Their meaning is decided by the code that reads them.
    /// </summary>
    public int[] Status;
    /// <summary>
    /// Takes values 1 to 4. For every index from 2 to 72, the category follows the index modulo 4:
    /// remainder 1 gives 1, 2 gives 2, 3 gives 3 and 0 gives 4. For example, 43 mod 4 = 3, and
    /// Category[43] is 3. Index 0 breaks the pattern with Category 1, so the table must be read,
    /// not computed.
    /// </summary>
    public int[] Category;
    /// <summary>
    /// Null for any index that Awake does not assign, which means 73 onward.
    /// </summary>
    public string[] ChaName;
    /// <summary>
    /// Boss codes used here are only 1, 4 and 7. In this data, each boss's code follows its
    /// character's Status: 1, 2 or 10 gives 1; 5, 6 or 14 gives 4; 7, 8 or 12 gives 7. Index 24 is
    /// the one exception, with Status 7 but BossStatus 1.
    /// </summary>
    public int[] BossStatus;
    public int[] BossCategory;
    /// <summary>
    /// Allocated in Awake but given no entries there, so every element stays null unless other code
    /// fills it.
    /// </summary>
    public string[] BossName;

    /// <summary>
    /// Public and virtual, but Unity calls Awake by name on this component. A subclass that
    /// overrides it must call base.Awake, or every table stays unallocated. Each array is allocated
    /// first and then filled by direct index. Each run replaces the arrays entirely, so references
    /// taken earlier by other scripts keep pointing at the old arrays.
    /// </summary>
    public virtual void Awake()
    {
        // Length 99 leaves room above the highest index used (72). Indices 73 to 98 hold defaults.
        // Reading index 99 or above throws.
        HitPoints = new int[99];
        Damage = new int[99];
        SuperDamage = new int[99];
        BossHealth = new int[99];
        BossDamage = new int[99];
        BossSuperDamage = new int[99];
        BossExp = new int[99];
        BossGold = new int[99];
        // The threshold tables are sized to exactly their twelve entries, unlike the padded
        // character arrays.
        Level = new int[12];
        LevelMid = new int[12];
        LevelHigh = new int[12];
        LevelLegend = new int[12];
        Status = new int[99];
        Category = new int[99];
        ChaName = new string[99];
        BossStatus = new int[99];
        BossCategory = new int[99];
        BossName = new string[99];

        // Index 0 is the only character with Status 1. It is also the only one whose Category (1)
        // does not fit the index-modulo-4 rule described on Category.
        HitPoints[0] = 100;
        Damage[0] = 10;
        SuperDamage[0] = 50;
        Status[0] = 1;
        Category[0] = 1;
        ChaName[0] = "Eve";

        // Index 1 gets no SuperDamage, so it reads 0. No boss entry is written for it either.
        HitPoints[1] = 500;
        Damage[1] = 25;
        Status[1] = 9;
        Category[1] = 1;
        ChaName[1] = "Psyche";

        // Entries are written grouped by Category and, within each group, in ascending HitPoints
        // order, not in index order. Category 1 runs from 100 to 800, Category 2 from 1500 to
        // 2500, Category 3 from 4000 to 7500 and Category 4 from 15000 to 32000. To change a
        // character, search for its index rather than counting blocks.
        HitPoints[53] = 600;
        Damage[53] = 18;
        Status[53] = 2;
        Category[53] = 1;
        ChaName[53] = "Balbina";

        HitPoints[9] = 650;
        Damage[9] = 18;
        Status[9] = 9;
        Category[9] = 1;
        ChaName[9] = "Neith";

        HitPoints[21] = 680;
        Damage[21] = 20;
        Status[21] = 9;
        Category[21] = 1;
        ChaName[21] = "Merope";

        HitPoints[25] = 680;
        Damage[25] = 22;
        Status[25] = 6;
        Category[25] = 1;
        ChaName[25] = "Adria";

        HitPoints[5] = 690;
        Damage[5] = 20;
        Status[5] = 8;
        Category[5] = 1;
        ChaName[5] = "Selky";

        HitPoints[17] = 700;
        Damage[17] = 35;
        Status[17] = 8;
        Category[17] = 1;
        ChaName[17] = "Chiroptera";

        HitPoints[37] = 700;
        Damage[37] = 28;
        Status[37] = 6;
        Category[37] = 1;
        ChaName[37] = "Lucinda";

        HitPoints[57] = 710;
        Damage[57] = 28;
        Status[57] = 2;
        Category[57] = 1;
        ChaName[57] = "Lelia";

        // Indices 61, 65 and 69 are the only Category 1 entries after index 0 that set
        // SuperDamage, all to 80. The unlisted Category 1 entries leave it at 0.
        HitPoints[61] = 720;
        Damage[61] = 30;
        SuperDamage[61] = 80;
        Status[61] = 2;
        Category[61] = 1;
        ChaName[61] = "Isaura";

        HitPoints[65] = 720;
        Damage[65] = 28;
        SuperDamage[65] = 80;
        Status[65] = 2;
        Category[65] = 1;
        ChaName[65] = "Amia";

        HitPoints[69] = 735;
        Damage[69] = 30;
        SuperDamage[69] = 80;
        Status[69] = 2;
        Category[69] = 1;
        ChaName[69] = "Zella";

        HitPoints[49] = 740;
        Damage[49] = 45;
        Status[49] = 2;
        Category[49] = 1;
        ChaName[49] = "Fida";

        HitPoints[29] = 750;
        Damage[29] = 34;
        Status[29] = 5;
        Category[29] = 1;
        ChaName[29] = "Alitia";

        HitPoints[13] = 760;
        Damage[13] = 34;
        Status[13] = 7;
        Category[13] = 1;
        ChaName[13] = "Euryale";

        HitPoints[33] = 770;
        Damage[33] = 40;
        Status[33] = 5;
        Category[33] = 1;
        ChaName[33] = "Lucia";

        HitPoints[45] = 780;
        Damage[45] = 38;
        Status[45] = 5;
        Category[45] = 1;
        ChaName[45] = "Fauna";

        HitPoints[41] = 800;
        Damage[41] = 40;
        Status[41] = 6;
        Category[41] = 1;
        ChaName[41] = "Maura";

        // Start of Category 2, all indices congruent to 2 mod 4 from 2 to 70. Only 66, 2, 70 and
        // 62 set SuperDamage, each to 150.
        HitPoints[6] = 1500;
        Damage[6] = 120;
        Status[6] = 12;
        Category[6] = 2;
        ChaName[6] = "Selcis";

        HitPoints[58] = 1550;
        Damage[58] = 125;
        Status[58] = 10;
        Category[58] = 2;
        ChaName[58] = "Gladys";

        HitPoints[14] = 1600;
        Damage[14] = 130;
        Status[14] = 7;
        Category[14] = 2;
        ChaName[14] = "Eudoxia";

        HitPoints[66] = 1650;
        Damage[66] = 135;
        SuperDamage[66] = 150;
        Status[66] = 2;
        Category[66] = 2;
        ChaName[66] = "Freya";

        HitPoints[2] = 1700;
        Damage[2] = 140;
        SuperDamage[2] = 150;
        Status[2] = 7;
        Category[2] = 2;
        ChaName[2] = "Alea";

        HitPoints[22] = 1750;
        Damage[22] = 145;
        Status[22] = 7;
        Category[22] = 2;
        ChaName[22] = "Potnia";

        HitPoints[54] = 1800;
        Damage[54] = 150;
        Status[54] = 2;
        Category[54] = 2;
        ChaName[54] = "Aleana";

        HitPoints[38] = 1850;
        Damage[38] = 155;
        Status[38] = 14;
        Category[38] = 2;
        ChaName[38] = "Hercilia";

        HitPoints[42] = 1900;
        Damage[42] = 165;
        Status[42] = 14;
        Category[42] = 2;
        ChaName[42] = "Eliana";

        HitPoints[50] = 1950;
        Damage[50] = 175;
        Status[50] = 2;
        Category[50] = 2;
        ChaName[50] = "Caritas";

        HitPoints[70] = 2000;
        Damage[70] = 195;
        SuperDamage[70] = 150;
        Status[70] = 2;
        Category[70] = 2;
        ChaName[70] = "Avicia";

        HitPoints[34] = 2050;
        Damage[34] = 210;
        Status[34] = 14;
        Category[34] = 2;
        ChaName[34] = "Lavina";

        HitPoints[46] = 2050;
        Damage[46] = 220;
        Status[46] = 5;
        Category[46] = 2;
        ChaName[46] = "Pastora";

        HitPoints[62] = 2100;
        Damage[62] = 225;
        SuperDamage[62] = 150;
        Status[62] = 10;
        Category[62] = 2;
        ChaName[62] = "Fidela";

        HitPoints[18] = 2150;
        Damage[18] = 220;
        Status[18] = 7;
        Category[18] = 2;
        ChaName[18] = "Vesper";

        HitPoints[10] = 2220;
        Damage[10] = 230;
        Status[10] = 7;
        Category[10] = 2;
        ChaName[10] = "Anansi";

        HitPoints[26] = 2310;
        Damage[26] = 240;
        Status[26] = 6;
        Category[26] = 2;
        ChaName[26] = "Beatrix";

        HitPoints[30] = 2500;
        Damage[30] = 250;
        Status[30] = 6;
        Category[30] = 2;
        ChaName[30] = "Estella";

        // Start of Category 3, indices congruent to 3 mod 4 from 3 to 71. SuperDamage is set for
        // 71, 63 and 67 (800) and 3 (300). Several entries here have Damage exactly one tenth of
        // HitPoints (4000 gives 400, 5500 gives 550), but 71 (4200 with 440) does not.
        HitPoints[43] = 4000;
        Damage[43] = 400;
        Status[43] = 6;
        Category[43] = 3;
        ChaName[43] = "Catalina";

        HitPoints[71] = 4200;
        Damage[71] = 440;
        SuperDamage[71] = 800;
        Status[71] = 2;
        Category[71] = 3;
        ChaName[71] = "Irina";

        HitPoints[7] = 4400;
        Damage[7] = 450;
        Status[7] = 7;
        Category[7] = 3;
        ChaName[7] = "Scythe";

        HitPoints[51] = 4600;
        Damage[51] = 460;
        Status[51] = 2;
        Category[51] = 3;
        ChaName[51] = "Celeste";

        HitPoints[11] = 4800;
        Damage[11] = 480;
        Status[11] = 7;
        Category[11] = 3;
        ChaName[11] = "Arachne";

        HitPoints[63] = 5100;
        Damage[63] = 510;
        SuperDamage[63] = 800;
        Status[63] = 2;
        Category[63] = 3;
        ChaName[63] = "Nerissa";

        HitPoints[31] = 5500;
        Damage[31] = 550;
        Status[31] = 6;
        Category[31] = 3;
        ChaName[31] = "Lecia";

        HitPoints[3] = 5700;
        Damage[3] = 570;
        SuperDamage[3] = 300;
        Status[3] = 12;
        Category[3] = 3;
        ChaName[3] = "Laventia";

        HitPoints[47] = 5900;
        Damage[47] = 590;
        Status[47] = 6;
        Category[47] = 3;
        ChaName[47] = "Faustine";

        HitPoints[35] = 6300;
        Damage[35] = 630;
        Status[35] = 6;
        Category[35] = 3;
        ChaName[35] = "Nieves";

        HitPoints[15] = 6450;
        Damage[15] = 640;
        Status[15] = 12;
        Category[15] = 3;
        ChaName[15] = "Echidna";

        HitPoints[67] = 6600;
        Damage[67] = 660;
        SuperDamage[67] = 800;
        Status[67] = 10;
        Category[67] = 3;
        ChaName[67] = "Constantia";

        HitPoints[39] = 6750;
        Damage[39] = 680;
        Status[39] = 14;
        Category[39] = 3;
        ChaName[39] = "Minerva";

        HitPoints[59] = 6900;
        Damage[59] = 690;
        Status[59] = 10;
        Category[59] = 3;
        ChaName[59] = "Dorothea";

        HitPoints[19] = 7100;
        Damage[19] = 710;
        Status[19] = 12;
        Category[19] = 3;
        ChaName[19] = "Mysta";

        HitPoints[23] = 7200;
        Damage[23] = 720;
        Status[23] = 7;
        Category[23] = 3;
        ChaName[23] = "Delphi";

        HitPoints[55] = 7350;
        Damage[55] = 730;
        Status[55] = 2;
        Category[55] = 3;
        ChaName[55] = "Cirrina";

        HitPoints[27] = 7500;
        Damage[27] = 750;
        Status[27] = 14;
        Category[27] = 3;
        ChaName[27] = "Aemilius";

        // Start of Category 4, indices congruent to 0 mod 4 from 4 to 72. Every Damage in this
        // group is exactly HitPoints / 10; for example, 15000 gives 1500 here. For most of these
        // indices HitPoints also equals the BossHealth set later for the same index, but not for
        // 24, 36 or 64.
        HitPoints[12] = 15000;
        Damage[12] = 1500;
        Status[12] = 7;
        Category[12] = 4;
        ChaName[12] = "Dioysia";

        HitPoints[40] = 16000;
        Damage[40] = 1600;
        Status[40] = 14;
        Category[40] = 4;
        ChaName[40] = "Griselda";

        HitPoints[32] = 17000;
        Damage[32] = 1700;
        Status[32] = 6;
        Category[32] = 4;
        ChaName[32] = "Decima";

        HitPoints[68] = 18000;
        Damage[68] = 1800;
        SuperDamage[68] = 1800;
        Status[68] = 10;
        Category[68] = 4;
        ChaName[68] = "Hecate";

        HitPoints[4] = 19000;
        Damage[4] = 1900;
        SuperDamage[4] = 1000;
        Status[4] = 12;
        Category[4] = 4;
        ChaName[4] = "Adrasteia";

        HitPoints[72] = 20000;
        Damage[72] = 2000;
        SuperDamage[72] = 1800;
        Status[72] = 10;
        Category[72] = 4;
        ChaName[72] = "Esperanza";

        HitPoints[16] = 21000;
        Damage[16] = 2100;
        Status[16] = 12;
        Category[16] = 4;
        ChaName[16] = "Medusa";

        HitPoints[60] = 22000;
        Damage[60] = 2200;
        Status[60] = 2;
        Category[60] = 4;
        ChaName[60] = "Raisel";

        HitPoints[48] = 23000;
        Damage[48] = 2300;
        Status[48] = 6;
        Category[48] = 4;
        ChaName[48] = "Drewna";

        HitPoints[52] = 24000;
        Damage[52] = 2400;
        Status[52] = 10;
        Category[52] = 4;
        ChaName[52] = "Latisha";

        HitPoints[8] = 25000;
        Damage[8] = 2500;
        Status[8] = 7;
        Category[8] = 4;
        ChaName[8] = "Alexina";

        HitPoints[44] = 26000;
        Damage[44] = 2600;
        Status[44] = 14;
        Category[44] = 4;
        ChaName[44] = "Claribel";

        HitPoints[28] = 27000;
        Damage[28] = 2700;
        Status[28] = 6;
        Category[28] = 4;
        ChaName[28] = "Latanya";

        HitPoints[20] = 28000;
        Damage[20] = 2800;
        Status[20] = 12;
        Category[20] = 4;
        ChaName[20] = "Phanessa";

        HitPoints[56] = 29000;
        Damage[56] = 2900;
        Status[56] = 10;
        Category[56] = 4;
        ChaName[56] = "Gaetana";

        HitPoints[24] = 30000;
        Damage[24] = 3000;
        Status[24] = 7;
        Category[24] = 4;
        ChaName[24] = "Zona";

        HitPoints[36] = 31000;
        Damage[36] = 3100;
        Status[36] = 6;
        Category[36] = 4;
        ChaName[36] = "Alianora";

        HitPoints[64] = 32000;
        Damage[64] = 3200;
        Status[64] = 10;
        Category[64] = 4;
        ChaName[64] = "Ursula";

        // Boss entries begin here. Index 0 gets BossExp 25 and BossGold 1000. The other Category 1
        // bosses all give 30 experience and 50 to 70 gold.
        BossHealth[0] = 530;
        BossDamage[0] = 30;
        BossSuperDamage[0] = 100;
        BossExp[0] = 25;
        BossGold[0] = 1000;
        BossStatus[0] = 1;
        BossCategory[0] = 1;

        // Category 1 has boss data only for indices 0, 13, 17, 29, 33, 41 and 45. In the written
        // order, BossHealth is not monotonic: 400 here follows 530 for index 0.
        BossHealth[17] = 400;
        BossDamage[17] = 30;
        BossSuperDamage[17] = 60;
        BossExp[17] = 30;
        BossGold[17] = 50;
        BossStatus[17] = 7;
        BossCategory[17] = 1;

        BossHealth[29] = 600;
        BossDamage[29] = 35;
        BossSuperDamage[29] = 70;
        BossExp[29] = 30;
        BossGold[29] = 50;
        BossStatus[29] = 4;
        BossCategory[29] = 1;

        BossHealth[13] = 680;
        BossDamage[13] = 45;
        BossSuperDamage[13] = 90;
        BossExp[13] = 30;
        BossGold[13] = 60;
        BossStatus[13] = 7;
        BossCategory[13] = 1;

        BossHealth[33] = 750;
        BossDamage[33] = 55;
        BossSuperDamage[33] = 110;
        BossExp[33] = 30;
        BossGold[33] = 60;
        BossStatus[33] = 4;
        BossCategory[33] = 1;

        BossHealth[45] = 850;
        BossDamage[45] = 65;
        BossSuperDamage[45] = 130;
        BossExp[45] = 30;
        BossGold[45] = 70;
        BossStatus[45] = 4;
        BossCategory[45] = 1;

        BossHealth[41] = 1000;
        BossDamage[41] = 70;
        BossSuperDamage[41] = 160;
        BossExp[41] = 30;
        BossGold[41] = 70;
        BossStatus[41] = 4;
        BossCategory[41] = 1;

        // Category 2 bosses cover all eighteen Category 2 indices. BossExp is 120 for each.
        // BossHealth climbs by 100 per block from 2000 to 3700 in written order. BossSuperDamage
        // is double BossDamage throughout this group; for example, 190 gives 380.
        BossHealth[6] = 2000;
        BossDamage[6] = 190;
        BossSuperDamage[6] = 380;
        BossExp[6] = 120;
        BossGold[6] = 100;
        BossStatus[6] = 7;
        BossCategory[6] = 2;

        BossHealth[58] = 2100;
        BossDamage[58] = 210;
        BossSuperDamage[58] = 420;
        BossExp[58] = 120;
        BossGold[58] = 100;
        BossStatus[58] = 1;
        BossCategory[58] = 2;

        BossHealth[14] = 2200;
        BossDamage[14] = 225;
        BossSuperDamage[14] = 450;
        BossExp[14] = 120;
        BossGold[14] = 120;
        BossStatus[14] = 7;
        BossCategory[14] = 2;

        BossHealth[66] = 2300;
        BossDamage[66] = 230;
        BossSuperDamage[66] = 460;
        BossExp[66] = 120;
        BossGold[66] = 120;
        BossStatus[66] = 1;
        BossCategory[66] = 2;

        BossHealth[2] = 2400;
        BossDamage[2] = 240;
        BossSuperDamage[2] = 480;
        BossExp[2] = 120;
        BossGold[2] = 130;
        BossStatus[2] = 7;
        BossCategory[2] = 2;

        BossHealth[22] = 2500;
        BossDamage[22] = 250;
        BossSuperDamage[22] = 500;
        BossExp[22] = 120;
        BossGold[22] = 130;
        BossStatus[22] = 7;
        BossCategory[22] = 2;

        BossHealth[54] = 2600;
        BossDamage[54] = 260;
        BossSuperDamage[54] = 520;
        BossExp[54] = 120;
        BossGold[54] = 140;
        BossStatus[54] = 1;
        BossCategory[54] = 2;

        BossHealth[38] = 2700;
        BossDamage[38] = 270;
        BossSuperDamage[38] = 540;
        BossExp[38] = 120;
        BossGold[38] = 140;
        BossStatus[38] = 4;
        BossCategory[38] = 2;

        BossHealth[42] = 2800;
        BossDamage[42] = 280;
        BossSuperDamage[42] = 560;
        BossExp[42] = 120;
        BossGold[42] = 150;
        BossStatus[42] = 4;
        BossCategory[42] = 2;

        BossHealth[50] = 2900;
        BossDamage[50] = 290;
        BossSuperDamage[50] = 580;
        BossExp[50] = 120;
        BossGold[50] = 150;
        BossStatus[50] = 1;
        BossCategory[50] = 2;

        BossHealth[70] = 3000;
        BossDamage[70] = 300;
        BossSuperDamage[70] = 600;
        BossExp[70] = 120;
        BossGold[70] = 160;
        BossStatus[70] = 1;
        BossCategory[70] = 2;

        BossHealth[34] = 3100;
        BossDamage[34] = 310;
        BossSuperDamage[34] = 620;
        BossExp[34] = 120;
        BossGold[34] = 160;
        BossStatus[34] = 4;
        BossCategory[34] = 2;

        BossHealth[46] = 3200;
        BossDamage[46] = 320;
        BossSuperDamage[46] = 640;
        BossExp[46] = 120;
        BossGold[46] = 170;
        BossStatus[46] = 4;
        BossCategory[46] = 2;

        BossHealth[62] = 3300;
        BossDamage[62] = 330;
        BossSuperDamage[62] = 660;
        BossExp[62] = 120;
        BossGold[62] = 170;
        BossStatus[62] = 1;
        BossCategory[62] = 2;

        BossHealth[18] = 3400;
        BossDamage[18] = 340;
        BossSuperDamage[18] = 680;
        BossExp[18] = 120;
        BossGold[18] = 180;
        BossStatus[18] = 7;
        BossCategory[18] = 2;

        BossHealth[10] = 3500;
        BossDamage[10] = 350;
        BossSuperDamage[10] = 700;
        BossExp[10] = 120;
        BossGold[10] = 180;
        BossStatus[10] = 7;
        BossCategory[10] = 2;

        BossHealth[26] = 3600;
        BossDamage[26] = 360;
        BossSuperDamage[26] = 720;
        BossExp[26] = 120;
        BossGold[26] = 200;
        BossStatus[26] = 4;
        BossCategory[26] = 2;

        BossHealth[30] = 3700;
        BossDamage[30] = 370;
        BossSuperDamage[30] = 740;
        BossExp[30] = 120;
        BossGold[30] = 200;
        BossStatus[30] = 4;
        BossCategory[30] = 2;

        // Category 3 bosses cover all eighteen Category 3 indices with BossExp 250.
        // BossSuperDamage is usually double BossDamage, but that is data, not a rule. Index 51 has
        // 570 with 1040, and index 35 has 720 with 1420.
        BossHealth[43] = 5000;
        BossDamage[43] = 500;
        BossSuperDamage[43] = 1000;
        BossExp[43] = 250;
        BossGold[43] = 210;
        BossStatus[43] = 4;
        BossCategory[43] = 3;

        BossHealth[71] = 5250;
        BossDamage[71] = 520;
        BossSuperDamage[71] = 1040;
        BossExp[71] = 250;
        BossGold[71] = 220;
        BossStatus[71] = 1;
        BossCategory[71] = 3;

        BossHealth[7] = 5500;
        BossDamage[7] = 550;
        BossSuperDamage[7] = 1100;
        BossExp[7] = 250;
        BossGold[7] = 250;
        BossStatus[7] = 7;
        BossCategory[7] = 3;

        BossHealth[51] = 5750;
        BossDamage[51] = 570;
        BossSuperDamage[51] = 1040;
        BossExp[51] = 250;
        BossGold[51] = 250;
        BossStatus[51] = 1;
        BossCategory[51] = 3;

        BossHealth[11] = 6000;
        BossDamage[11] = 600;
        BossSuperDamage[11] = 1200;
        BossExp[11] = 250;
        BossGold[11] = 260;
        BossStatus[11] = 7;
        BossCategory[11] = 3;

        BossHealth[63] = 6250;
        BossDamage[63] = 620;
        BossSuperDamage[63] = 1240;
        BossExp[63] = 250;
        BossGold[63] = 260;
        BossStatus[63] = 1;
        BossCategory[63] = 3;

        BossHealth[31] = 6500;
        BossDamage[31] = 650;
        BossSuperDamage[31] = 1300;
        BossExp[31] = 250;
        BossGold[31] = 270;
        BossStatus[31] = 4;
        BossCategory[31] = 3;

        BossHealth[3] = 6750;
        BossDamage[3] = 670;
        BossSuperDamage[3] = 1340;
        BossExp[3] = 250;
        BossGold[3] = 270;
        BossStatus[3] = 7;
        BossCategory[3] = 3;

        BossHealth[47] = 7000;
        BossDamage[47] = 700;
        BossSuperDamage[47] = 1400;
        BossExp[47] = 250;
        BossGold[47] = 280;
        BossStatus[47] = 4;
        BossCategory[47] = 3;

        BossHealth[35] = 7250;
        BossDamage[35] = 720;
        BossSuperDamage[35] = 1420;
        BossExp[35] = 250;
        BossGold[35] = 300;
        BossStatus[35] = 4;
        BossCategory[35] = 3;

        BossHealth[15] = 7500;
        BossDamage[15] = 750;
        BossSuperDamage[15] = 1500;
        BossExp[15] = 250;
        BossGold[15] = 320;
        BossStatus[15] = 7;
        BossCategory[15] = 3;

        BossHealth[67] = 7750;
        BossDamage[67] = 770;
        BossSuperDamage[67] = 1540;
        BossExp[67] = 250;
        BossGold[67] = 330;
        BossStatus[67] = 1;
        BossCategory[67] = 3;

        BossHealth[39] = 8000;
        BossDamage[39] = 800;
        BossSuperDamage[39] = 1600;
        BossExp[39] = 250;
        BossGold[39] = 350;
        BossStatus[39] = 4;
        BossCategory[39] = 3;

        BossHealth[59] = 8250;
        BossDamage[59] = 820;
        BossSuperDamage[59] = 1640;
        BossExp[59] = 250;
        BossGold[59] = 380;
        BossStatus[59] = 1;
        BossCategory[59] = 3;

        BossHealth[19] = 8500;
        BossDamage[19] = 850;
        BossSuperDamage[19] = 1700;
        BossExp[19] = 250;
        BossGold[19] = 380;
        BossStatus[19] = 7;
        BossCategory[19] = 3;

        BossHealth[23] = 8750;
        BossDamage[23] = 870;
        BossSuperDamage[23] = 1740;
        BossExp[23] = 250;
        BossGold[23] = 400;
        BossStatus[23] = 7;
        BossCategory[23] = 3;

        BossHealth[55] = 9000;
        BossDamage[55] = 900;
        BossSuperDamage[55] = 1800;
        BossExp[55] = 250;
        BossGold[55] = 400;
        BossStatus[55] = 1;
        BossCategory[55] = 3;

        // Index 27 shares BossHealth 9000 with index 55 just above, while its damage, super damage
        // and gold are higher.
        BossHealth[27] = 9000;
        BossDamage[27] = 950;
        BossSuperDamage[27] = 1900;
        BossExp[27] = 250;
        BossGold[27] = 450;
        BossStatus[27] = 4;
        BossCategory[27] = 3;

        // Category 4 bosses give BossExp 500, except index 24. BossHealth rises by 1000 per block
        // in written order, from 15000 to 31000. BossDamage is usually one tenth of it.
        BossHealth[12] = 15000;
        BossDamage[12] = 1500;
        BossSuperDamage[12] = 3000;
        BossExp[12] = 500;
        BossGold[12] = 500;
        BossStatus[12] = 7;
        BossCategory[12] = 4;

        BossHealth[40] = 16000;
        BossDamage[40] = 1600;
        BossSuperDamage[40] = 3200;
        BossExp[40] = 500;
        BossGold[40] = 500;
        BossStatus[40] = 4;
        BossCategory[40] = 4;

        BossHealth[32] = 17000;
        BossDamage[32] = 1700;
        BossSuperDamage[32] = 3400;
        BossExp[32] = 500;
        BossGold[32] = 520;
        BossStatus[32] = 4;
        BossCategory[32] = 4;

        BossHealth[68] = 18000;
        BossDamage[68] = 1800;
        BossSuperDamage[68] = 3600;
        BossExp[68] = 500;
        BossGold[68] = 540;
        BossStatus[68] = 1;
        BossCategory[68] = 4;

        BossHealth[4] = 19000;
        BossDamage[4] = 1900;
        BossSuperDamage[4] = 3800;
        BossExp[4] = 500;
        BossGold[4] = 550;
        BossStatus[4] = 7;
        BossCategory[4] = 4;

        BossHealth[72] = 20000;
        BossDamage[72] = 2000;
        BossSuperDamage[72] = 4000;
        BossExp[72] = 500;
        BossGold[72] = 560;
        BossStatus[72] = 1;
        BossCategory[72] = 4;

        BossHealth[16] = 21000;
        BossDamage[16] = 2100;
        BossSuperDamage[16] = 4200;
        BossExp[16] = 500;
        BossGold[16] = 580;
        BossStatus[16] = 7;
        BossCategory[16] = 4;

        BossHealth[60] = 22000;
        BossDamage[60] = 2200;
        BossSuperDamage[60] = 4400;
        BossExp[60] = 500;
        BossGold[60] = 600;
        BossStatus[60] = 1;
        BossCategory[60] = 4;

        // Index 48 breaks the one-tenth pattern: BossDamage 2600 against BossHealth 23000, with
        // BossSuperDamage 4600 rather than double.
        BossHealth[48] = 23000;
        BossDamage[48] = 2600;
        BossSuperDamage[48] = 4600;
        BossExp[48] = 500;
        BossGold[48] = 600;
        BossStatus[48] = 4;
        BossCategory[48] = 4;

        BossHealth[52] = 24000;
        BossDamage[52] = 2400;
        BossSuperDamage[52] = 4800;
        BossExp[52] = 500;
        BossGold[52] = 620;
        BossStatus[52] = 1;
        BossCategory[52] = 4;

        BossHealth[8] = 25000;
        BossDamage[8] = 2500;
        BossSuperDamage[8] = 5000;
        BossExp[8] = 500;
        BossGold[8] = 620;
        BossStatus[8] = 7;
        BossCategory[8] = 4;

        BossHealth[44] = 26000;
        BossDamage[44] = 2600;
        BossSuperDamage[44] = 5200;
        BossExp[44] = 500;
        BossGold[44] = 650;
        BossStatus[44] = 4;
        BossCategory[44] = 4;

        BossHealth[28] = 27000;
        BossDamage[28] = 2700;
        BossSuperDamage[28] = 5400;
        BossExp[28] = 500;
        BossGold[28] = 800;
        BossStatus[28] = 4;
        BossCategory[28] = 4;

        BossHealth[20] = 28000;
        BossDamage[20] = 2800;
        BossSuperDamage[20] = 5600;
        BossExp[20] = 500;
        BossGold[20] = 800;
        BossStatus[20] = 7;
        BossCategory[20] = 4;

        BossHealth[56] = 29000;
        BossDamage[56] = 2900;
        BossSuperDamage[56] = 5800;
        BossExp[56] = 500;
        BossGold[56] = 850;
        BossStatus[56] = 1;
        BossCategory[56] = 4;

        BossHealth[36] = 30000;
        BossDamage[36] = 3000;
        BossSuperDamage[36] = 6000;
        BossExp[36] = 500;
        BossGold[36] = 850;
        BossStatus[36] = 4;
        BossCategory[36] = 4;

        BossHealth[64] = 31000;
        BossDamage[64] = 3100;
        BossSuperDamage[64] = 6200;
        BossExp[64] = 500;
        BossGold[64] = 1000;
        BossStatus[64] = 1;
        BossCategory[64] = 4;

        // Index 24 is written last and sits far outside the other boss values: BossHealth 999999,
        // BossExp 100000, BossGold 3000. Its BossStatus (1) also departs from the
        // Status-to-BossStatus pattern described on BossStatus. These numbers still fit in int,
        // but any caller that multiplies or sums them should check for overflow.
        BossHealth[24] = 999999;
        BossDamage[24] = 5000;
        BossSuperDamage[24] = 10000;
        BossExp[24] = 100000;
        BossGold[24] = 3000;
        BossStatus[24] = 1;
        BossCategory[24] = 4;

        // Twelve ascending thresholds, 0 to 200 in steps of 20 and then 250. A caller finding the
        // highest entry not above a value would get, for 130, index 6 (120).
        Level[0] = 0;
        Level[1] = 20;
        Level[2] = 40;
        Level[3] = 60;
        Level[4] = 80;
        Level[5] = 100;
        Level[6] = 120;
        Level[7] = 140;
        Level[8] = 160;
        Level[9] = 180;
        Level[10] = 200;
        // The last step is 50 rather than 20, so the table is not computable as 20 * i. Keep it as
        // explicit entries.
        Level[11] = 250;

        // Starts at 500 and rises by exactly 120 per entry. Entry i equals 500 + 120 * i; for
        // example, i = 11 gives 1820.
        LevelMid[0] = 500;
        LevelMid[1] = 620;
        LevelMid[2] = 740;
        LevelMid[3] = 860;
        LevelMid[4] = 980;
        LevelMid[5] = 1100;
        LevelMid[6] = 1220;
        LevelMid[7] = 1340;
        LevelMid[8] = 1460;
        LevelMid[9] = 1580;
        LevelMid[10] = 1700;
        LevelMid[11] = 1820;

        // Starts at 2000 and rises by exactly 300 per entry, ending at 5300 for i = 11.
        LevelHigh[0] = 2000;
        LevelHigh[1] = 2300;
        LevelHigh[2] = 2600;
        LevelHigh[3] = 2900;
        LevelHigh[4] = 3200;
        LevelHigh[5] = 3500;
        LevelHigh[6] = 3800;
        LevelHigh[7] = 4100;
        LevelHigh[8] = 4400;
        LevelHigh[9] = 4700;
        LevelHigh[10] = 5000;
        LevelHigh[11] = 5300;

        // Starts at 8000 and rises by exactly 1000 per entry, so entry i equals 8000 + 1000 * i,
        // ending at 19000.
        LevelLegend[0] = 8000;
        LevelLegend[1] = 9000;
        LevelLegend[2] = 10000;
        LevelLegend[3] = 11000;
        LevelLegend[4] = 12000;
        LevelLegend[5] = 13000;
        LevelLegend[6] = 14000;
        LevelLegend[7] = 15000;
        LevelLegend[8] = 16000;
        LevelLegend[9] = 17000;
        LevelLegend[10] = 18000;
        LevelLegend[11] = 19000;
    }

    /// <summary>
    /// The body is empty, so calling Main has no effect. Unity does not call a method by this name
    /// on its own.
    /// </summary>
    public virtual void Main()
    {
    }
}
