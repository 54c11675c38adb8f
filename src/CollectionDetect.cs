/*
 * Reads per-slot unlock strings from a StoreData object found in the scene. For every slot index
 * from 1 up to one less than the number of slot objects, it swaps the slot's picture for the
 * matching BansheeGUI entry and flags the slot's ButtonCollection as recruited. One 1-based index
 * ties together the slot object in GUIpos, its picture in BansheeGUI and the text case chosen in
 * BansheeStory. Start runs once as a coroutine. After the scan it checks a single collect-all
 * flag, rewrites it to "done" and saves, then shows a congratulation popup two seconds later.
 * BansheeStory does not use storedata and writes only the PopUpPic texture and the BansheeText
 * text.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//Collection tracking script
//This script is in charge of showing the banshee that you currently have
//so you can equiped with banshees on the recruitment page
//it calls from the Storedata script to check what banshee is unlocked
//and display it. 
//it also shows the description of the selected banshee

[Serializable]
public class CollectionDetect : MonoBehaviour
{
    /// <summary>
    /// Filled by Start from the object named "xmlstorage" and null until then. Only Start reads it,
    /// through its weapon array, its collectall flag and its Save call.
    /// </summary>
    private StoreData storedata;
    //declares all variables
    private ButtonCollection buttoncollection;
    /// <summary>
    /// Slot pictures, indexed by the same number as GUIpos and the BansheeStory cases. Index 3 is
    /// both the grid picture for slot 3 and the popup picture when BansheeStory(3) is called. Start
    /// reads only indices whose weapon entry is "unlocked", but it needs GUIpos.Length entries if
    /// the last slot can be unlocked. BansheeStory reads whatever index it is given.
    /// </summary>
    public Texture[] BansheeGUI;
    /// <summary>
    /// One scene object per slot, and its length sets how far Start scans. With 73 entries n runs
    /// from 1 through 72; with 72 entries slot 72 would never be checked, because element 0 still
    /// counts toward the length. Every object whose slot is unlocked must carry a GUITexture and a
    /// ButtonCollection, since Start dereferences both without a null check.
    /// </summary>
    public GameObject[] GUIpos;
    /// <summary>
    /// Target of the description text: its GUIText receives one of the multi-line strings from
    /// BansheeStory. It keeps its last text between calls, since nothing here clears it.
    /// </summary>
    public GameObject BansheeText;
    /// <summary>
    /// Popup image object whose GUITexture texture BansheeStory replaces on every call, including
    /// calls whose number has no description case.
    /// </summary>
    public GameObject PopUpPic;
    /// <summary>
    /// Congratulation popup, left in its scene state until Start activates it after the collect-all
    /// check; nothing here deactivates it again.
    /// </summary>
    public GameObject PopUpGrats;

    //////////////////////////////////////
    //Intialization that check what bansheee is unlocked and which need to be dispalyed
    //and shows the popup once all banshees are collected
    public virtual IEnumerator Start()
    {
        // Needs an active object named "xmlstorage" when Start runs. GameObject.Find returns null
        // otherwise, and GetComponent on that null throws. The "as" cast yields null if the
        // component found is not a StoreData, and the first weapon lookup would then throw.
        storedata = GameObject.Find("xmlstorage").GetComponent("StoreData") as StoreData;
        //finds the storedata xml
        // The scan starts at 1, so element 0 of GUIpos, storedata.weapon and BansheeGUI is never
        // read here. Slot numbers are 1-based and match the n values that BansheeStory handles,
        // which run from 1 to 72.
        int n = 1;
        {
            //loops through all banshees and check if there is any unlocked
            //displays it on the select page

            for (; n < GUIpos.Length; n++)
            {
                // Exact, case-sensitive string match. Any other value, including null, "Unlocked"
                // or "done", leaves the slot's scene picture and its recruited flag as they were.
                // For example, weapon[5] equal to "unlocked" makes GUIpos[5] show BansheeGUI[5]
                // and sets its button's recruited flag. weapon must have at least GUIpos.Length
                // entries, or indexing throws at the last slots.
                if (storedata.weapon[n] == "unlocked")
                {
                    // Shows the unlocked banshee's picture in its grid slot; locked slots keep
                    // whatever texture the scene gave them.
                    GUIpos[n].guiTexture.texture = BansheeGUI[n];
                    // The buttoncollection field is reused as scratch for each unlocked slot.
                    // After the loop it refers to the last unlocked slot's component, or stays
                    // null if no slot was unlocked. The string overload of GetComponent plus "as"
                    // gives null when the object has no ButtonCollection, and the next line would
                    // then throw.
                    buttoncollection = GUIpos[n].GetComponent("ButtonCollection") as ButtonCollection;
                    // Marks the slot's button as holding a recruited banshee. Slots that are not
                    // unlocked are never touched here, so their recruited flag keeps whatever
                    // value it already had.
                    buttoncollection.recruited = true;
                }
            }
        }
        // Checked once per Start, after the slot scan. Only the exact value "unlocked" triggers
        // the popup. Because the block rewrites the flag to "done", a later Start on the same
        // StoreData skips this block unless something sets the flag back. The congratulation
        // therefore appears once per unlock rather than on every visit to the page.
        if (storedata.collectall == "unlocked")
        {
            // Changed before saving and before the wait, so the new value is what Save sees and
            // the check above no longer matches.
            storedata.collectall = "done";
            // Called before the delay, so the "done" value has already gone to Save even if this
            // object is disabled or destroyed within the two seconds. Unity stops the coroutine in
            // that case, and the popup does not appear.
            storedata.Save();
            // Suspends the coroutine for two seconds of scaled game time, so the grid built by the
            // loop is visible first. With Time.timeScale at 0, the popup waits until time runs
            // again.
            yield return new WaitForSeconds(2);
            // Activates the popup; SetActive(true) on an object that is already active changes
            // nothing.
            PopUpGrats.SetActive(true);
        }

    }
    //////////////////////////////////////

    //Description display
    //This method is called from the button gui to bring and display
    //the description of the clicked banshee
    //and also the banshee picture
    public virtual void BansheeStory(int n)
    {
        // Runs before the number is checked. A number with no case below, such as 0 or a value
        // above 72 when BansheeGUI is longer, still changes the picture while the text keeps the
        // previous description. A number outside BansheeGUI's bounds throws here and leaves both
        // the picture and the text unchanged.
        PopUpPic.guiTexture.texture = BansheeGUI[n];

        // Each case writes a name row followed by description rows joined with "\n", which GUIText
        // shows as separate lines. For example, BansheeStory(2) gives five rows, the first being
        // Alea. Where a row ends depends only on where the "\n" pieces fall, so edits to the
        // wording set the row lengths directly. Numbers 1 to 72 each have exactly one case, tested
        // in order, so reaching 72 takes 72 comparisons. Any other number matches nothing and
        // leaves the text unchanged.
        if (n == 1)
            BansheeText.guiText.text = "Psyche" + "\n" + "Princess of the earthen fairies." + "\n" + "Her mother has trained her since" + "\n" + "young in the arts of earth magic." + "\n" + "Now she uses it to fight any" + "\n" + "threat to her homeland.";
        else if (n == 2)
            BansheeText.guiText.text = "Alea" + "\n" + "Cousin to Psyche. Although not " + "\n" + "of the main bloodline, she is one" + "\n" + "of the most vicious and cunning" + "\n" + "Banshee.";
        else if (n == 3)
            BansheeText.guiText.text = "Laventia" + "\n" + "Roams freely in the wilderness" + "\n" + "of her land. She hopes to be" + "\n" + "forever free of any conflict, " + "\n" + "but it’s always never the case." + "\n" + "Will use her powers to fend" + "\n" + "of anyone who disturbs her.";
        else if (n == 4)
            BansheeText.guiText.text = "Adrasteia" + "\n" + "She ate the mysterious fruit of" + "\n" + "Gaia by accident one day, Which" + "\n" + "made her stronger then any" + "\n" + "normal kin of her kind. Her eyes" + "\n" + "can now see what most others" + "\n" + "can't see";
        else if (n == 5)
            BansheeText.guiText.text = "Selky" + "\n" + "The naughty and mischievous," + "\n" + "Selky often plays around with" + "\n" + "her prey, torturing them and " + "\n" + "playing with them until she gets" + "\n" + "bored. Then she finishes them," + "\n" + "slowly.";
        else if (n == 6)
            BansheeText.guiText.text = "Selcis" + "\n" + "She delves within the Sina" + "\n" + "Caverns. Preferring to be alone," + "\n" + "she often practices her skills at" + "\n" + "hunting and has honed her" + "\n" + "abilities to top notch.";
        else if (n == 7)
            BansheeText.guiText.text = "Scythe" + "\n" + "Also known as death claw. She" + "\n" + "is a powerful scorpion that has" + "\n" + "fought countless battles. Her" + "\n" + "opponent’s blood sticks to her," + "\n" + "and later becomes a glowing " + "\n" + "texture on her skin.";
        else if (n == 8)
            BansheeText.guiText.text = "Alexina" + "\n" + "Queen of the earth scorpions." + "\n" + "She began hunting only 2" + "\n" + "months after she was born. " + "\n" + "And since then she has chosen " + "\n" + "only to challenge the biggest and" + "\n" + "the strongest.";
        else if (n == 9)
            BansheeText.guiText.text = "Neith" + "\n" + "Although strong and fast. Neith" + "\n" + "may not be the smartest among" + "\n" + "her kind. But she makes it up by" + "\n" + "trying harder then anyone else. ";
        else if (n == 10)
            BansheeText.guiText.text = "Anansi" + "\n" + "Blind since birth. But it has not" + "\n" + "stopped her from growing in to a" + "\n" + "strong soldier of the clan. She" + "\n" + "uses her other senses and fast" + "\n" + "reflexes to fight her foes.";
        else if (n == 11)
            BansheeText.guiText.text = "Arachne" + "\n" + "She rarely gets herself involve in" + "\n" + "a fight, instead prefers to have" + "\n" + "fun and play around with her" + "\n" + "sisters. But her unique bloodline" + "\n" + "has made her stronger then any" + "\n" + "normal kin. ";
        else if (n == 12)
            BansheeText.guiText.text = "Dioysia" + "\n" + "Elder sister to Arachne. It is said" + "\n" + "that her hair grew all white after " + "\n" + "consuming too many corpses of" + "\n" + "her enemies, a habit that she had" + "\n" + "since young.";
        else if (n == 13)
            BansheeText.guiText.text = "Euryale " + "\n" + "She is currently residing by" + "\n" + "swamp gale, and claims it as her" + "\n" + "own. She does however travels" + "\n" + "constantly in search of prey for" + "\n" + "hunting.";
        else if (n == 14)
            BansheeText.guiText.text = "Eudoxia" + "\n" + "One of the rare kin of the xia" + "\n" + "bloodline. Known for their" + "\n" + "ferocious attacks and cunning" + "\n" + "wits. Few who met her live to" + "\n" + "tell the tale.";
        else if (n == 15)
            BansheeText.guiText.text = "Echidna" + "\n" + "One of the 2 queen snakes of the" + "\n" + "land.Descended from a special" + "\n" + "bloodline,distinguished by the" + "\n" + "horns of the head. She is" + "\n" + "ruthless and fierce.";
        else if (n == 16)
            BansheeText.guiText.text = "Medusa" + "\n" + "One of the queen snakes of the" + "\n" + "land. Her special bloodline " + "\n" + "makes her strong among her kin." + "\n" + "Her special bloodlines can be" + "\n" + "seen from her big horns.";
        else if (n == 17)
            BansheeText.guiText.text = "Chiroptera" + "\n" + "A new apprentice of the dark" + "\n" + "arts. Although new she has" + "\n" + "shown great potential and might" + "\n" + "one day become the strongest of" + "\n" + "all.";
        else if (n == 18)
            BansheeText.guiText.text = "Vesper" + "\n" + "Residing deep within the blood " + "\n" + "forest. Vesper has been hunting" + "\n" + "in the area for years, in search of" + "\n" + "fresh blood to quench her thirst.";
        else if (n == 19)
            BansheeText.guiText.text = "Mysta" + "\n" + "A powerful mage of the dark" + "\n" + "arts. Trained since young in" + "\n" + "blood magic to be the successor" + "\n" + "of her master, whom" + "\n" + "mysteriously disappeared years" + "\n" + "ago.";
        else if (n == 20)
            BansheeText.guiText.text = "Phanessa" + "\n" + "She made a pact with a demon" + "\n" + "lord years ago for insane power," + "\n" + "in exchange for sibling’s life," + "\n" + "in which she gladly offers.";
        else if (n == 21)
            BansheeText.guiText.text = "Merope " + "\n" + "Residing within the blue garden." + "\n" + "Years of harvesting and drinking" + "\n" + "its honey from the flowers have" + "\n" + "given her powers. Although she " + "\n" + "still prefers peace then fighting.";
        else if (n == 22)
            BansheeText.guiText.text = "Potnia" + "\n" + "One of the fastest flyers of her" + "\n" + "kin. It is said that one can only" + "\n" + "see her because she let’s her self" + "\n" + "be seen.";
        else if (n == 23)
            BansheeText.guiText.text = "Delphi" + "\n" + "Although from a peaceful" + "\n" + "background, the reckless and" + "\n" + "hyper Delphi always prefers " + "\n" + "to fight and prove that she is" + "\n" + "better then anyone who" + "\n" + "challenges her.";
        else if (n == 24)
            BansheeText.guiText.text = "Zona " + "\n" + "The queen of her hive. Zona has" + "\n" + "practicing and training her skills" + "\n" + "so that she can protect her hive" + "\n" + "from any outside danger. No" + "\n" + "matter big or small.";
        else if (n == 25)
            BansheeText.guiText.text = "Adria" + "\n" + "The ice fairies are often known" + "\n" + "for their mischievous behavior" + "\n" + "and prankster attitude. And it’s" + "\n" + "no different with her.";
        else if (n == 26)
            BansheeText.guiText.text = "Beatrix" + "\n" + "Scavengers of the ice world. She" + "\n" + "Hprefers to avoid a direct fight" + "\n" + "and instead prey on the" + "\n" + "weakened and unhealthy.";
        else if (n == 27)
            BansheeText.guiText.text = "Aemilius" + "\n" + "She drank from the magical pool" + "\n" + "of yonder when she was young," + "\n" + "giving her strong powers despite" + "\n" + "maintaining her peaceful" + "\n" + "appearance.";
        else if (n == 28)
            BansheeText.guiText.text = "Latanya" + "\n" + "Known as the frozen princess." + "\n" + "Her red eyes are a sign that she" + "\n" + "has drank too much of her" + "\n" + "opponents blood.";
        else if (n == 29)
            BansheeText.guiText.text = "Alitia" + "\n" + "Hides and hunts within the dark" + "\n" + "icy caverns. Prefers to be left" + "\n" + "alone but will not hesitate to" + "\n" + "Nattack on sight anyone who" + "\n" + "crosses her.";
        else if (n == 30)
            BansheeText.guiText.text = "Estella" + "\n" + "Youngest warrior of the clan." + "\n" + "She is one of the most promising" + "\n" + "in terms and skills and ferocity." + "\n" + "Hopes to one day lead her " + "\n" + "clan to total domination.";
        else if (n == 31)
            BansheeText.guiText.text = "Lecia " + "\n" + "Her ice attacks are strong" + "\n" + "enough to defeat even opponents" + "\n" + "twice her size.  Spends most of" + "\n" + "her time hunting in the deep" + "\n" + "blue caverns.";
        else if (n == 32)
            BansheeText.guiText.text = "Decima" + "\n" + "Her mother marked runes on her" + "\n" + "body when she was young. The" + "\n" + "magical runes now empower her" + "\n" + "with magical powers to make" + "\n" + "her strong.";
        else if (n == 33)
            BansheeText.guiText.text = "Lucia" + "\n" + "Losing all her family to a storm" + "\n" + "since young, she has taken care" + "\n" + "of herself since then. Developing" + "\n" + "her own skills to survive in this " + "\n" + "harsh environment.";
        else if (n == 34)
            BansheeText.guiText.text = "Lavina" + "\n" + "Born with an unstable mind. She" + "\n" + "attacks anyone or anything that" + "\n" + "comes close to her, even her" + "\n" + "family and siblings. But the" + "\n" + "insane mind has made her" + "\n" + "strong.";
        else if (n == 35)
            BansheeText.guiText.text = "Nieves" + "\n" + "A master of assassination" + "\n" + "techniques. Prefers to kill her" + "\n" + "foes before they even know " + "\n" + "what happened, or from where it" + "\n" + "happened.";
        else if (n == 36)
            BansheeText.guiText.text = "Alianora " + "\n" + "The last of an ancient clan. Her" + "\n" + "body has been frozen in ice for" + "\n" + "thousands of years before the" + "\n" + "recent storm accidentally set" + "\n" + "her free.";
        else if (n == 37)
            BansheeText.guiText.text = "Lucinda" + "\n" + "Constantly hunting in the dark" + "\n" + "has made her vision better then" + "\n" + "aany normal kin. She likes to lure" + "\n" + "her preys to dark areas and" + "\n" + "attack them from the shadows.";
        else if (n == 38)
            BansheeText.guiText.text = "Hersilia" + "\n" + "Cunning and witty, she uses" + "\n" + "whatever methods necessary to" + "\n" + "achieve her goals.  As long as" + "\n" + "she can get the upper hand" + "\n" + "in the battle.";
        else if (n == 39)
            BansheeText.guiText.text = "Minerva" + "\n" + "Princess to the clan sylph." + "\n" + "Trained to hunt and fight at a" + "\n" + "young age, recently develop a" + "\n" + "tendency to devour her prey " + "\n" + "alive, no matter whom.";
        else if (n == 40)
            BansheeText.guiText.text = "Griselda" + "\n" + "The Dark queen of the ice land." + "\n" + "Fearsome and terrifying to all" + "\n" + "who hears her name. Only the" + "\n" + "strongest can face her and live" + "\n" + "to tell the tale.";
        else if (n == 41)
            BansheeText.guiText.text = "Maura" + "\n" + "Originally from another land." + "\n" + "She settled in the ice world ever" + "\n" + "since her parents died protecting" + "\n" + "her years ago. But she has since" + "\n" + "adapted and became strong.";
        else if (n == 42)
            BansheeText.guiText.text = "Eliana" + "\n" + "Powerful successor to the dark " + "\n" + "arts. One of the few that are" + "\n" + "practicing in the cold ice land.";
        else if (n == 43)
            BansheeText.guiText.text = "Catalina" + "\n" + "Arrogant and prideful. But with" + "\n" + "good reasons as she is one of the" + "\n" + "strongest of her kin and few can " + "\n" + "beat her in a fight.";
        else if (n == 44)
            BansheeText.guiText.text = "Claribel" + "\n" + "Born of a union between a" + "\n" + "demon and her kin. Possessing" + "\n" + "the strengths of both worlds, " + "\n" + "but none of the weakness.";
        else if (n == 45)
            BansheeText.guiText.text = "Fauna" + "\n" + "The strange flowers that grow in" + "\n" + "the cold weather produce weird" + "\n" + "pollen, she has been harvesting" + "\n" + "those for years and it has given" + "\n" + "her strange powers.";
        else if (n == 46)
            BansheeText.guiText.text = "Pastora " + "\n" + "It is said that everywhere she" + "\n" + "flies, she leaves behind a trail of" + "\n" + "flakes. A side effect from" + "\n" + "learning an ancient magic.";
        else if (n == 47)
            BansheeText.guiText.text = "Faustine" + "\n" + "Her strange appearance is a" + "\n" + "result of mixing pollens and" + "\n" + "consuming them. But her" + "\n" + "powers are not strange at all," + "\n" + "but very strong indeed.";
        else if (n == 48)
            BansheeText.guiText.text = "Drewna" + "\n" + "It is said that blue blood flows" + "\n" + "within her. A trait that can only" + "\n" + "be found from descendants of a" + "\n" + "once powerful clan.";
        else if (n == 49)
            BansheeText.guiText.text = "Fida" + "\n" + "She gained her powers after" + "\n" + "eating the amber fruit. Imbuing" + "\n" + "her with the power of the fire" + "\n" + "elements";
        else if (n == 50)
            BansheeText.guiText.text = "Caritas" + "\n" + "Known for her fiery temper and" + "\n" + "ferocity. She is one fire fairy you" + "\n" + "do not want to mess with.";
        else if (n == 51)
            BansheeText.guiText.text = "Celeste" + "\n" + "Second only to the queen of the" + "\n" + "fire fairies. She is known for her" + "\n" + "smart intelligent but can put up a" + "\n" + "fight when needed to.";
        else if (n == 52)
            BansheeText.guiText.text = "Latisha" + "\n" + "Queen of the fire fairies." + "\n" + "Generations of consuming the" + "\n" + "amber fruits has made her" + "\n" + "stronger then the previous" + "\n" + "generations.";
        else if (n == 53)
            BansheeText.guiText.text = "Balbina" + "\n" + "Her burning passion for battle is" + "\n" + "match only with her ferocity." + "\n" + "She is defeated hundreds of" + "\n" + "opponents and will not stop" + "\n" + "till some one matches her.";
        else if (n == 54)
            BansheeText.guiText.text = "Aleana" + "\n" + "Born in the fire pits. She has" + "\n" + "hunted preys in the fire pits for" + "\n" + "generations and long to find new" + "\n" + "taste to satisfy her.";
        else if (n == 55)
            BansheeText.guiText.text = "Cirrina " + "\n" + "Also known as red claw. She can" + "\n" + "dish out a huge amount of" + "\n" + "damage and recover in a" + "\n" + "short amount of time.";
        else if (n == 56)
            BansheeText.guiText.text = "Gaetana" + "\n" + "Her fiery gold skin is" + "\n" + "intimidating to anyone who" + "\n" + "dares to even challenge her. " + "\n" + "She will consume anyone who" + "\n" + "crosses her path.";
        else if (n == 57)
            BansheeText.guiText.text = "Lelia" + "\n" + "She makes the volcanic caverns" + "\n" + "her hunting ground. And is not" + "\n" + "very happy to anyone who" + "\n" + "wants to ‘share’ the place with" + "\n" + "her.";
        else if (n == 58)
            BansheeText.guiText.text = "Gladys" + "\n" + "Constantly in battle since young." + "\n" + "Building up years of battle" + "\n" + "experience and taking down" + "\n" + "numerous foes.";
        else if (n == 59)
            BansheeText.guiText.text = "Dorothea" + "\n" + "The smiling spider. Nobody" + "\n" + "knows what’s going on in her" + "\n" + "head. Always plotting against" + "\n" + "those that oppose her, she is" + "\n" + "always one tough fighter.";
        else if (n == 60)
            BansheeText.guiText.text = "Raisel " + "\n" + "Since birth she has been fighting" + "\n" + "against her siblings, and only the" + "\n" + "strong survive. She is the only" + "\n" + "one standing after years of" + "\n" + "battle, and will continue to" + "\n" + "stand.";
        else if (n == 61)
            BansheeText.guiText.text = "Isaura" + "\n" + "Bonded her self with a fiery" + "\n" + "demon. Gained great power to" + "\n" + "defeat those who has always" + "\n" + "looked down on her.";
        else if (n == 62)
            BansheeText.guiText.text = "Fidela" + "\n" + "Studied the lost art of fiery " + "\n" + "magic, she wields power strong" + "\n" + "enough to damage even" + "\n" + "the toughest skin.";
        else if (n == 63)
            BansheeText.guiText.text = "Nerissa" + "\n" + "Her inner powers manifest at a" + "\n" + "young age, turning her out of" + "\n" + "control and killing anyone close" + "\n" + "to her. After that she disappeared" + "\n" + "and hid among the burning" + "\n" + "forest.";
        else if (n == 64)
            BansheeText.guiText.text = "Ursula " + "\n" + "Bonded her self with a strong" + "\n" + "fiery demon. Changing her" + "\n" + "looks and personality to match" + "\n" + "the demon. Some people" + "\n" + "mistake her as a demon then her" + "\n" + "kin.";
        else if (n == 65)
            BansheeText.guiText.text = "Amia" + "\n" + "Born in the southern zone of the " + "\n" + "burning forest, there lived the" + "\n" + "most fearsome beasts in the" + "\n" + "Nland, and she constantly hunts" + "\n" + "them, since she was young.";
        else if (n == 66)
            BansheeText.guiText.text = "Freya" + "\n" + "An acolyte of the burning circle." + "\n" + "She has studied fire magic since" + "\n" + "young, and has used it to her" + "\n" + "advantage ever since.";
        else if (n == 67)
            BansheeText.guiText.text = "Constantia" + "\n" + "Another acolyte of the burning" + "\n" + "circle.  Enjoys capturing" + "\n" + "subjects for her magic" + "\n" + "experiments, none lived to tell" + "\n" + "the result.";
        else if (n == 68)
            BansheeText.guiText.text = "Hecate " + "\n" + "Mastery of the fire magic has" + "\n" + "completely turned her in to a" + "\n" + "demon with immense powers. " + "\n" + "But she still power hungry and" + "\n" + "will continue to pursue great" + "\n" + "powers.";
        else if (n == 69)
            BansheeText.guiText.text = "Zella " + "\n" + "Gained strength from mixing the" + "\n" + "fire berry and water from the hot" + "\n" + "springs. She has created a potion" + "\n" + "to empower her self.";
        else if (n == 70)
            BansheeText.guiText.text = "Avicia" + "\n" + "Residing within the top of Alark," + "\n" + "the tallest tree in the region." + "\n" + "There she harvest a special" + "\n" + "serum that comes of the tress," + "\n" + "giving her strength and powers.";
        else if (n == 71)
            BansheeText.guiText.text = "Irina" + "\n" + "The ‘doctor’ of the clan. She" + "\n" + "constantly mix and match" + "\n" + "different brews, and testing it on" + "\n" + "herself. Giving her strong" + "\n" + "powers.";
        else if (n == 72)
            BansheeText.guiText.text = "Esperanza" + "\n" + "Born in the fiery lava of Mount" + "\n" + "Veran. Love the smell of the" + "\n" + "lava and she can survive in very" + "\n" + "high temprature.";
    }

    /// <summary>
    /// Update and Main have empty bodies. Unity still calls Update every frame because it is
    /// declared, but nothing happens, and no shown code calls Main.
    /// </summary>
    public virtual void Update()
    {
    }

    //////////////////////////////////////
    public virtual void Main()
    {
    }
    //////////////////////////////////////
}
