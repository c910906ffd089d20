/*
 * Holds every piece of on-screen text the game shows as public static strings, plus ten lists of
 * per-scene object words, and replaces their English defaults with entries from a JSON array in a
 * Resources text asset chosen by a language suffix. On the first Awake the component becomes a
 * persistent singleton. It takes the suffix from PlayerPrefs or, on first run, derives it from the
 * device language and stores it, then calls RefreshJSON. RefreshJSON loads
 * "JSON/Languages/Language" plus that suffix and reads the array under the "xml" key. It copies
 * entries by fixed position: 0 to 98 into the named strings, and 99 to 518 into the scene lists
 * after ClearSceneWords empties them. Because all text lives in statics, other code reads it
 * without the Instance, and the single choosenLanguage value drives every reload.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.MiniJSON;

/// <summary>
/// This script loads all the strings in Unity and adds the word in each
/// variable which are located in Resources/JSON/Languages/LanguageCODE.json
/// </summary>
public class LanguageManager : MonoBehaviour
{
    /// <summary>
    /// Set only by the first LanguageManager whose Awake runs, and kept pointing at it for the rest
    /// of the run since that object survives scene loads. The strings themselves are static, so
    /// code can read them without going through Instance.
    /// </summary>
    public static LanguageManager Instance;


    /// <summary>
    /// The English text here is what every string field holds until RefreshJSON runs. It also stays
    /// in place if RefreshJSON throws before reaching that field's assignment. Each field is
    /// overwritten from a fixed position in the JSON array, so its meaning depends on the order of
    /// entries in every language file, not on the field name.
    /// </summary>
    public static string hiddenObject = "HIDDEN OBJECTS";
    public static string startButton = "START";
    public static string freeSimilarGames = "Free similar games";
    public static string unlockNextWorld = "You need 35 stars to unlock the next world";
    public static string playBtn = "PLAY";
    public static string pointsToNextStar = "Points to next star: ";
    public static string unlockNextLevel = "You need 3 stars to unlock this level";
    public static string lngEnglish = "ENGLISH";
    public static string lngFrench = "FRENCH";
    public static string lngGerman = "GERMAN";
    public static string lngRussian = "RUSSIAN";
    public static string lngItalian = "ITALIAN";
    public static string lngSpanish = "SPANISH";
    public static string lngPortuguese = "PORTUGUESE";
    public static string lngTurkish = "TURKISH";
    public static string lngPolish = "POLISH";
    public static string lngSerbian = "SERBIAN";
    public static string lngDanish = "DANISH";
    public static string lngDutch = "DUTCH";
    public static string lngFinnish = "FINNISH";
    public static string lngGreek = "GREEK";
    public static string lngNorwegian = "NORWEGIAN";
    public static string lngSwedish = "SWEDISH";
    public static string lngIndonesian = "INDONESIAN";
    public static string lngJapanese = "JAPANESE";
    public static string lngKorean = "KOREAN";
    public static string lngMalay = "MALAY";
    public static string lngThai = "THAI";
    public static string lngVietnamese = "VIETNAMESE";
    public static string lngChinese = "CHINESE";
    public static string selectYourLanguage = "SELECT YOUR LANGUAGE";
    public static string settings = "SETTINGS";
    public static string languageBtn = "LANGUAGE";
    public static string notificationsONBtn = "NOTIFICATIONS ON";
    public static string notificationsOFFBtn = "NOTIFICATIONS OFF";
    public static string quitGame = "Do you want to leave this game?";
    public static string quitYes = "YES";
    public static string quitNo = "NO";
    public static string locked = "Locked";
    public static string youWonAllStars = "You won all stars";
    public static string pauseBtn = "PAUSE";
    public static string hintBtn = "HINT";
    public static string notEnoughCoins = "You don't have enough coins.";
    public static string watchVideoBtn = "Watch Video";
    public static string pauseMenuTitle = "PAUSE";
    public static string resumeBtn = "RESUME";
    public static string quitBtn = "QUIT";
    public static string continueBtn = "CONTINUE";
    public static string ready = "READY";
    public static string go = "GO";
    public static string highScore = "HIGH SCORE";
    public static string pointsWon = "Points Won:\n";
    public static string coinsReward = "Coins Reward";
    public static string pts = "10.000 PTS";
    public static string videoTitle = "Watch the video to get more coins";
    public static string VideoNotAvailable = "Video Not Available";
    public static string rateThisApp = "Please take a moment of your time to review this game.";
    public static string rateBtn = "RATE";
    public static string remindLater = "LATER";
    public static string thanksForRating = "Thank you for rating.";
    public static string settingsFacebookLogIn = "LOG IN";
    public static string settingsFacebookLogOut = "LOG OUT";
    public static string LoginwithFacebook = "Log in with Facebook";
    public static string wiFiNetworkText = "Please turn on your internet connection in order to allow application to download new levels. Thank you!";
    public static string wifiNetworkBtn = "TURN ON THE NETWORK";
    public static string loading = "Loading";
    public static string downloading = "Downloading";
    public static string regularText1 = "Find all hidden objects!";
    public static string regularText2 = "1 hint = 50 coins";
    public static string timeAttackText1 = "Find as many hidden objects as you can in 30s!";
    public static string turnOnNetText1 = "Internet is needed to download new levels.";
    public static string turnOnNetText2 = "Please turn on WiFi or mobile data transfer.";
    public static string errorText1 = "There was an error while downloading new levels.";
    public static string errorText2 = "Please try again later.";
    public static string share = "Share";
    public static string like = "Like";
    public static string successLogInText = "You have successfully logged in to Facebook. For extra 100 coins share and like this game. Thank you!";
    public static string skipText = "Skip";
    public static string tapToContinueText = "Tap to continue";
    public static string tutorialSentenceHint = "Bravo! If you ever have trouble finding a certain object you could use the hint to help you out.";
    public static string tutorialSentenceZoomIn = "Great! If the objects are too small for you, you could zoom in the picture.";
    public static string tutorialSentencePan = "When the picture is zoomed in, you could move it by moving your finger and it can help you find the object easily.";
    public static string tutorialSentenceZoomOut = "At any moment you could return the picture to its original size, by zooming it out.";
    public static string tutorialSentenceDefault = "Well done! You mastered everything! Now it's your turn to find the rest of the hidden objects. Good luck!";
    public static string unlockNextWorldSingular = "You need 1 star to unlock the next world";
    public static string unlockNextLevelSingular = "You need 1 star to unlock this level";
    public static string characterMenuShow1_2Singular = "Hi! You need 1 more star to unlock the new world! Keep playing!";
    public static string characterMenuShow1_2Plural = "Hello! You need 2 more stars to unlock the new world! You're very close!";
    public static string characterMenuShow3 = "Hi! You collected 35 stars and unlocked the new world! Congratulations!";
    public static string characterMenuMoreSimilarGames = "Are you ready for our new games?";
    public static string MORESIMILARGAMES = "MORE SIMILAR GAMES";
    /// <summary>
    /// These five start empty and only gain text once RefreshJSON fills them from entries 92 to 96.
    /// </summary>
    public static string playNow = "";
    public static string CrossPromoGameOne = "";
    public static string CrossPromoGameTwo = "";
    public static string CrossPromoGameThree = "";
    public static string CrossPromoGameFour = "";
    public static string GameName = "FASHION STORE";
    public static string TutorialSentance = "Hi! I am  and Carolina I will show you how to play this game. First, you should find the objects from the menu below and click on one of them.";

    /// <summary>
    /// Filled by RefreshJSON with the ten scene lists in order, so SceneWords[0] is Scene1Words and
    /// SceneWords[9] is Scene10Words. It is empty between ClearSceneWords and the end of a refresh,
    /// and stays empty if a refresh throws while filling the scene lists.
    /// </summary>
    public static List<List<string>> SceneWords = new List<List<string>>();
    /// <summary>
    /// Each scene list is filled from its own block of the array, read from the highest index down.
    /// The sizes follow from the blocks: 43 words for scenes 1 and 9, 41 for scenes 4 and 8, and 42
    /// for the other six.
    /// </summary>
    public static List<string> Scene1Words = new List<string>();
    public static List<string> Scene2Words = new List<string>();
    public static List<string> Scene3Words = new List<string>();
    public static List<string> Scene4Words = new List<string>();
    public static List<string> Scene5Words = new List<string>();
    public static List<string> Scene6Words = new List<string>();
    public static List<string> Scene7Words = new List<string>();
    public static List<string> Scene8Words = new List<string>();
    public static List<string> Scene9Words = new List<string>();
    public static List<string> Scene10Words = new List<string>();

    /// <summary>
    /// Language suffix appended to the resource name; for example "_de" makes RefreshJSON load
    /// JSON/Languages/Language_de. It is also the value stored under the PlayerPrefs key of the
    /// same name. RefreshJSON reads only this field, so it has to be set before any reload.
    /// </summary>
    public static string choosenLanguage = "";
    /// <summary>
    /// Written only on the first run, when no suffix is saved. When the PlayerPrefs key exists,
    /// Awake skips it and it keeps whatever value it already had.
    /// </summary>
    public SystemLanguage systemLanguage;

    /// <summary>
    /// Runs once per LanguageManager as it loads. Only the first instance sets up state and calls
    /// RefreshJSON; duplicates do neither, so a scene reload keeps the strings loaded by the
    /// surviving instance.
    /// </summary>
    private void Awake()
    {
        // Unity overloads the bool conversion of UnityEngine.Object, so this is true only while a
        // live instance is stored; it is false both for null and for a destroyed object.
        if (Instance)
        {
            // DestroyImmediate removes the duplicate at once, so a second manager placed in a
            // reloaded scene never runs the setup below or replaces Instance.
            DestroyImmediate(gameObject);
        }
        else
        {
            // Keeps the object alive across scene loads, so it remains the one instance and any
            // manager in a later scene takes the branch above.
            DontDestroyOnLoad(gameObject);
            Instance = this;

            // A saved suffix wins over the device language. Once one is stored, whether here on
            // first run or by any code writing this key, the device setting is no longer
            // consulted.
            if (PlayerPrefs.HasKey("choosenLanguage"))
            {
                // The stored string is used as is, with no check that a matching Language file
                // exists; a bad value only shows up later, when RefreshJSON loads the asset.
                choosenLanguage = PlayerPrefs.GetString("choosenLanguage");
            }
            else
            {
                // Application.systemLanguage reports the device's UI language. The switch maps it
                // to a suffix that must match a Language file under Resources.
                systemLanguage = Application.systemLanguage;

                switch (systemLanguage)
                {
                    // Each case maps one SystemLanguage value to a suffix. Any language without
                    // its own case goes to default and gets "_en".
                    case SystemLanguage.English:
                        {
                            choosenLanguage = "_en";
                            break;
                        }

                    case SystemLanguage.German:
                        {
                            choosenLanguage = "_de";
                            break;
                        }

                    case SystemLanguage.French:
                        {
                            choosenLanguage = "_fr";
                            break;
                        }

                    case SystemLanguage.Italian:
                        {
                            choosenLanguage = "_it";
                            break;
                        }

                    case SystemLanguage.Spanish:
                        {
                            choosenLanguage = "_es";
                            break;
                        }

                    case SystemLanguage.Portuguese :
                        {
                            choosenLanguage = "_pt";
                            break;
                        }

                    case SystemLanguage.Turkish:
                        {
                            choosenLanguage = "_tr";
                            break;
                        }

                    // SerboCroatian devices load the "_sr" file.
                    case SystemLanguage.SerboCroatian:
                        {
                            choosenLanguage = "_sr";
                            break;
                        }

                    case SystemLanguage.Russian:
                        {
                            choosenLanguage = "_ru";
                            break;
                        }

                    case SystemLanguage.Polish:
                        {
                            choosenLanguage = "_pl";
                            break;
                        }

                    // All three Chinese values share the "_zh" file, so simplified and traditional
                    // devices get the same text.
                    case SystemLanguage.Chinese:
                    case SystemLanguage.ChineseSimplified:
                    case SystemLanguage.ChineseTraditional:
                        {
                            choosenLanguage = "_zh";
                            break;
                        }

                    case SystemLanguage.Danish:
                        {
                            choosenLanguage = "_da";
                            break;
                        }

                    case SystemLanguage.Dutch:
                        {
                            choosenLanguage = "_nl";
                            break;
                        }

                    case SystemLanguage.Finnish:
                        {
                            choosenLanguage = "_fi";
                            break;
                        }

                    case SystemLanguage.Greek:
                        {
                            choosenLanguage = "_el";
                            break;
                        }

                    case SystemLanguage.Indonesian:
                        {
                            choosenLanguage = "_id";
                            break;
                        }

                    case SystemLanguage.Japanese:
                        {
                            choosenLanguage = "_ja";
                            break;
                        }

                    case SystemLanguage.Korean:
                        {
                            choosenLanguage = "_ko";
                            break;
                        }

                    case SystemLanguage.Norwegian:
                        {
                            choosenLanguage = "_no";
                            break;
                        }

                    case SystemLanguage.Swedish:
                        {
                            choosenLanguage = "_sv";
                            break;
                        }

                    case SystemLanguage.Thai:
                        {
                            choosenLanguage = "_th";
                            break;
                        }

                    case SystemLanguage.Vietnamese:
                        {
                            choosenLanguage = "_vi";
                            break;
                        }

                    // Unknown has its own case but yields the same "_en" as default.
                    case SystemLanguage.Unknown:
                        {
                            choosenLanguage = "_en";
                            break;
                        }

                    default:
                        {
                            choosenLanguage = "_en";
                            break;
                        }
                }

                // The derived suffix is saved and flushed with Save right away. The next launch
                // therefore takes the PlayerPrefs branch and keeps this language even if the
                // device language changes later.
                PlayerPrefs.SetString("choosenLanguage", choosenLanguage);
                PlayerPrefs.Save();
            }

            // Called only after choosenLanguage is settled on either branch, because the resource
            // name depends on it.
            RefreshJSON();
        }
    }

    /// <summary>
    /// Tthis funciton refreshes all the words from the JSON File and adds them to the different lists.
    /// </summary>
    public static void RefreshJSON()
    {
        // Builds the resource path from the suffix; for example "_fr" gives
        // JSON/Languages/Language_fr, a TextAsset under a Resources folder. Resources.Load returns
        // null when no such asset exists, and reading .text then throws, so every suffix in use
        // must have a matching file.
        TextAsset textAsset = (TextAsset)Resources.Load("JSON/Languages/Language" + choosenLanguage);

        // MiniJSON's Deserialize turns a JSON object into Dictionary<string, object> and arrays
        // into List<object>. The cast requires the file's top level to be an object.
        Dictionary<string, object> sceneDict = (Dictionary<string, object>)(Json.Deserialize(textAsset.text));
        object sceneObjects;
        // Starts as an empty list so a file without an "xml" key does not leave products null. In
        // that case the first index below, products[0], throws ArgumentOutOfRangeException and no
        // string field changes.
        List<object> products = new List<object>();
        // The "xml" value must be a JSON array; any other type makes this cast to List<object>
        // throw.
        if (sceneDict.TryGetValue("xml", out sceneObjects))
            products = (List<object>)sceneObjects;

        // From here each field takes a fixed array position. Every entry goes through ToString, so
        // a JSON number becomes its text and a JSON null throws. The array must hold at least 519
        // entries (indices 0 to 518); otherwise the first missing index throws and the fields
        // after it keep their old text.
        hiddenObject = products[0].ToString();
        startButton = products[1].ToString();
        freeSimilarGames = products[2].ToString();
        unlockNextWorld = products[3].ToString();
        playBtn = products[4].ToString();
        pointsToNextStar = products[5].ToString();
        unlockNextLevel = products[6].ToString();
        // Entries 7 to 13 and 15 to 17 hold language names, read before the settings and gameplay
        // strings that start at 18.
        lngEnglish = products[7].ToString();
        lngFrench = products[8].ToString();
        lngGerman = products[9].ToString();
        lngRussian = products[10].ToString();
        lngItalian = products[11].ToString();
        lngSpanish = products[12].ToString();
        lngPortuguese = products[13].ToString();
        
        // The indices jump from 13 to 15, so entry 14 of the array is not copied into any field.
        // Each language file still needs an entry there to keep all later positions aligned.
        lngTurkish = products[15].ToString();
        lngPolish = products[16].ToString();
        lngSerbian = products[17].ToString();
        // Entries 18 to 43 are the settings, quit, pause, score and video texts, read in unbroken
        // order.
        selectYourLanguage = products[18].ToString();
        settings = products[19].ToString();
        languageBtn = products[20].ToString();
        notificationsONBtn = products[21].ToString();
        notificationsOFFBtn = products[22].ToString();
        quitGame = products[23].ToString();
        quitYes = products[24].ToString();
        quitNo = products[25].ToString();
        locked = products[26].ToString();
        youWonAllStars = products[27].ToString();
        pauseBtn = products[28].ToString();
        hintBtn = products[29].ToString();
        notEnoughCoins = products[30].ToString();
        watchVideoBtn = products[31].ToString();
        pauseMenuTitle = products[32].ToString();
        resumeBtn = products[33].ToString();
        quitBtn = products[34].ToString();
        continueBtn = products[35].ToString();
        ready = products[36].ToString();
        go = products[37].ToString();
        highScore = products[38].ToString();
        pointsWon = products[39].ToString();
        coinsReward = products[40].ToString();
        pts = products[41].ToString();
        videoTitle = products[42].ToString();
        VideoNotAvailable = products[43].ToString();
        // The second group of language names continues at 44, after the gameplay strings. Their
        // order in the array therefore differs from their order in the field list above.
        lngDanish = products[44].ToString();
        lngDutch = products[45].ToString();
        lngFinnish = products[46].ToString();
        lngGreek = products[47].ToString();
        lngNorwegian = products[48].ToString();
        lngSwedish = products[49].ToString();
        lngIndonesian = products[50].ToString();
        lngJapanese = products[51].ToString();
        lngKorean = products[52].ToString();
        lngMalay = products[53].ToString();
        lngThai = products[54].ToString();
        lngVietnamese = products[55].ToString();
        lngChinese = products[56].ToString();
        // Entries 57 to 79 cover rating, Facebook login, network, download error, game mode and
        // tutorial-control texts.
        rateThisApp = products[57].ToString();
        rateBtn = products[58].ToString();
        remindLater = products[59].ToString();
        thanksForRating = products[60].ToString();
        settingsFacebookLogIn = products[61].ToString();
        settingsFacebookLogOut = products[62].ToString();
        LoginwithFacebook = products[63].ToString();
        wiFiNetworkText = products[64].ToString();
        wifiNetworkBtn = products[65].ToString();
        loading = products[66].ToString();
        downloading = products[67].ToString();
        regularText1 = products[68].ToString();
        regularText2 = products[69].ToString();
        timeAttackText1 = products[70].ToString();
        turnOnNetText1 = products[71].ToString();
        turnOnNetText2 = products[72].ToString();
        errorText1 = products[73].ToString();
        errorText2 = products[74].ToString();
        share = products[75].ToString();
        like = products[76].ToString();
        successLogInText = products[77].ToString();
        skipText = products[78].ToString();
        tapToContinueText = products[79].ToString();

        // Entries 80 to 90 are tutorial sentences and unlock messages; the singular and plural
        // forms sit in separate entries, so each file needs both.
        tutorialSentenceHint = products[80].ToString();
        tutorialSentenceZoomIn = products[81].ToString();
        tutorialSentencePan = products[82].ToString();
        tutorialSentenceZoomOut = products[83].ToString();
        tutorialSentenceDefault = products[84].ToString();
        unlockNextWorldSingular = products[85].ToString();
        unlockNextLevelSingular = products[86].ToString();
        characterMenuShow1_2Singular = products[87].ToString();
        characterMenuShow1_2Plural = products[88].ToString();
        characterMenuShow3 = products[89].ToString();
        characterMenuMoreSimilarGames = products[90].ToString();

        // Entries 91 to 98 end the fixed strings. Entry 94 goes to CrossPromoGameFour, and entries
        // 95 and 96 go to CrossPromoGameTwo and CrossPromoGameThree, so the file order for these
        // four is One, Four, Two, Three.
        MORESIMILARGAMES = products[91].ToString();
        playNow = products[92].ToString();
        CrossPromoGameOne = products[93].ToString();
        CrossPromoGameFour = products[94].ToString();
        CrossPromoGameTwo = products[95].ToString();
        CrossPromoGameThree = products[96].ToString();

        GameName = products[97].ToString();
        // Entry 98 is the last fixed string and everything from 99 on is scene words. Inserting a
        // new fixed string in a file would shift every scene block below.
        TutorialSentance = products[98].ToString();
        

        // Clearing must come before the Adds. The lists are static and only ever appended to, so a
        // second refresh without it would leave Scene1Words with 86 words, old then new, and
        // SceneWords with twenty entries.
        ClearSceneWords();

        // Scene 1 reads entries 141 down to 99, so Scene1Words[0] is entry 141 and Scene1Words[42]
        // is entry 99. In every scene list, word order is the reverse of file order.
        Scene1Words.Add(products[141].ToString());
        Scene1Words.Add(products[140].ToString());
        Scene1Words.Add(products[139].ToString());
        Scene1Words.Add(products[138].ToString());
        Scene1Words.Add(products[137].ToString());
        Scene1Words.Add(products[136].ToString());
        Scene1Words.Add(products[135].ToString());
        Scene1Words.Add(products[134].ToString());
        Scene1Words.Add(products[133].ToString());
        Scene1Words.Add(products[132].ToString());
        Scene1Words.Add(products[131].ToString());
        Scene1Words.Add(products[130].ToString());
        Scene1Words.Add(products[129].ToString());
        Scene1Words.Add(products[128].ToString());
        Scene1Words.Add(products[127].ToString());
        Scene1Words.Add(products[126].ToString());
        Scene1Words.Add(products[125].ToString());
        Scene1Words.Add(products[124].ToString());
        Scene1Words.Add(products[123].ToString());
        Scene1Words.Add(products[122].ToString());
        Scene1Words.Add(products[121].ToString());
        Scene1Words.Add(products[120].ToString());
        Scene1Words.Add(products[119].ToString());
        Scene1Words.Add(products[118].ToString());
        Scene1Words.Add(products[117].ToString());
        Scene1Words.Add(products[116].ToString());
        Scene1Words.Add(products[115].ToString());
        Scene1Words.Add(products[114].ToString());
        Scene1Words.Add(products[113].ToString());
        Scene1Words.Add(products[112].ToString());
        Scene1Words.Add(products[111].ToString());
        Scene1Words.Add(products[110].ToString());
        Scene1Words.Add(products[109].ToString());
        Scene1Words.Add(products[108].ToString());
        Scene1Words.Add(products[107].ToString());
        Scene1Words.Add(products[106].ToString());
        Scene1Words.Add(products[105].ToString());
        Scene1Words.Add(products[104].ToString());
        Scene1Words.Add(products[103].ToString());
        Scene1Words.Add(products[102].ToString());
        Scene1Words.Add(products[101].ToString());
        Scene1Words.Add(products[100].ToString());
        Scene1Words.Add(products[99].ToString());


        // Scene 2 takes entries 183 down to 142, the block right after scene 1, giving 42 words
        // with Scene2Words[0] being entry 183.
        Scene2Words.Add(products[183].ToString());
        Scene2Words.Add(products[182].ToString());
        Scene2Words.Add(products[181].ToString());
        Scene2Words.Add(products[180].ToString());
        Scene2Words.Add(products[179].ToString());
        Scene2Words.Add(products[178].ToString());
        Scene2Words.Add(products[177].ToString());
        Scene2Words.Add(products[176].ToString());
        Scene2Words.Add(products[175].ToString());
        Scene2Words.Add(products[174].ToString());
        Scene2Words.Add(products[173].ToString());
        Scene2Words.Add(products[172].ToString());
        Scene2Words.Add(products[171].ToString());
        Scene2Words.Add(products[170].ToString());
        Scene2Words.Add(products[169].ToString());
        Scene2Words.Add(products[168].ToString());
        Scene2Words.Add(products[167].ToString());
        Scene2Words.Add(products[166].ToString());
        Scene2Words.Add(products[165].ToString());
        Scene2Words.Add(products[164].ToString());
        Scene2Words.Add(products[163].ToString());
        Scene2Words.Add(products[162].ToString());
        Scene2Words.Add(products[161].ToString());
        Scene2Words.Add(products[160].ToString());
        Scene2Words.Add(products[159].ToString());
        Scene2Words.Add(products[158].ToString());
        Scene2Words.Add(products[157].ToString());
        Scene2Words.Add(products[156].ToString());
        Scene2Words.Add(products[155].ToString());
        Scene2Words.Add(products[154].ToString());
        Scene2Words.Add(products[153].ToString());
        Scene2Words.Add(products[152].ToString());
        Scene2Words.Add(products[151].ToString());
        Scene2Words.Add(products[150].ToString());
        Scene2Words.Add(products[149].ToString());
        Scene2Words.Add(products[148].ToString());
        Scene2Words.Add(products[147].ToString());
        Scene2Words.Add(products[146].ToString());
        Scene2Words.Add(products[145].ToString());
        Scene2Words.Add(products[144].ToString());
        Scene2Words.Add(products[143].ToString());
        Scene2Words.Add(products[142].ToString());


        // Scene 3 takes entries 225 down to 184, 42 words.
        Scene3Words.Add(products[225].ToString());
        Scene3Words.Add(products[224].ToString());
        Scene3Words.Add(products[223].ToString());
        Scene3Words.Add(products[222].ToString());
        Scene3Words.Add(products[221].ToString());
        Scene3Words.Add(products[220].ToString());
        Scene3Words.Add(products[219].ToString());
        Scene3Words.Add(products[218].ToString());
        Scene3Words.Add(products[217].ToString());
        Scene3Words.Add(products[216].ToString());
        Scene3Words.Add(products[215].ToString());
        Scene3Words.Add(products[214].ToString());
        Scene3Words.Add(products[213].ToString());
        Scene3Words.Add(products[212].ToString());
        Scene3Words.Add(products[211].ToString());
        Scene3Words.Add(products[210].ToString());
        Scene3Words.Add(products[209].ToString());
        Scene3Words.Add(products[208].ToString());
        Scene3Words.Add(products[207].ToString());
        Scene3Words.Add(products[206].ToString());
        Scene3Words.Add(products[205].ToString());
        Scene3Words.Add(products[204].ToString());
        Scene3Words.Add(products[203].ToString());
        Scene3Words.Add(products[202].ToString());
        Scene3Words.Add(products[201].ToString());
        Scene3Words.Add(products[200].ToString());
        Scene3Words.Add(products[199].ToString());
        Scene3Words.Add(products[198].ToString());
        Scene3Words.Add(products[197].ToString());
        Scene3Words.Add(products[196].ToString());
        Scene3Words.Add(products[195].ToString());
        Scene3Words.Add(products[194].ToString());
        Scene3Words.Add(products[193].ToString());
        Scene3Words.Add(products[192].ToString());
        Scene3Words.Add(products[191].ToString());
        Scene3Words.Add(products[190].ToString());
        Scene3Words.Add(products[189].ToString());
        Scene3Words.Add(products[188].ToString());
        Scene3Words.Add(products[187].ToString());
        Scene3Words.Add(products[186].ToString());
        Scene3Words.Add(products[185].ToString());
        Scene3Words.Add(products[184].ToString());


        // Scene 4 takes entries 266 down to 226, 41 words, one fewer than its neighbours; the next
        // block starts at 267.
        Scene4Words.Add(products[266].ToString());
        Scene4Words.Add(products[265].ToString());
        Scene4Words.Add(products[264].ToString());
        Scene4Words.Add(products[263].ToString());
        Scene4Words.Add(products[262].ToString());
        Scene4Words.Add(products[261].ToString());
        Scene4Words.Add(products[260].ToString());
        Scene4Words.Add(products[259].ToString());
        Scene4Words.Add(products[258].ToString());
        Scene4Words.Add(products[257].ToString());
        Scene4Words.Add(products[256].ToString());
        Scene4Words.Add(products[255].ToString());
        Scene4Words.Add(products[254].ToString());
        Scene4Words.Add(products[253].ToString());
        Scene4Words.Add(products[252].ToString());
        Scene4Words.Add(products[251].ToString());
        Scene4Words.Add(products[250].ToString());
        Scene4Words.Add(products[249].ToString());
        Scene4Words.Add(products[248].ToString());
        Scene4Words.Add(products[247].ToString());
        Scene4Words.Add(products[246].ToString());
        Scene4Words.Add(products[245].ToString());
        Scene4Words.Add(products[244].ToString());
        Scene4Words.Add(products[243].ToString());
        Scene4Words.Add(products[242].ToString());
        Scene4Words.Add(products[241].ToString());
        Scene4Words.Add(products[240].ToString());
        Scene4Words.Add(products[239].ToString());
        Scene4Words.Add(products[238].ToString());
        Scene4Words.Add(products[237].ToString());
        Scene4Words.Add(products[236].ToString());
        Scene4Words.Add(products[235].ToString());
        Scene4Words.Add(products[234].ToString());
        Scene4Words.Add(products[233].ToString());
        Scene4Words.Add(products[232].ToString());
        Scene4Words.Add(products[231].ToString());
        Scene4Words.Add(products[230].ToString());
        Scene4Words.Add(products[229].ToString());
        Scene4Words.Add(products[228].ToString());
        Scene4Words.Add(products[227].ToString());
        Scene4Words.Add(products[226].ToString());


        // Scene 5 takes entries 308 down to 267, 42 words.
        Scene5Words.Add(products[308].ToString());
        Scene5Words.Add(products[307].ToString());
        Scene5Words.Add(products[306].ToString());
        Scene5Words.Add(products[305].ToString());
        Scene5Words.Add(products[304].ToString());
        Scene5Words.Add(products[303].ToString());
        Scene5Words.Add(products[302].ToString());
        Scene5Words.Add(products[301].ToString());
        Scene5Words.Add(products[300].ToString());
        Scene5Words.Add(products[299].ToString());
        Scene5Words.Add(products[298].ToString());
        Scene5Words.Add(products[297].ToString());
        Scene5Words.Add(products[296].ToString());
        Scene5Words.Add(products[295].ToString());
        Scene5Words.Add(products[294].ToString());
        Scene5Words.Add(products[293].ToString());
        Scene5Words.Add(products[292].ToString());
        Scene5Words.Add(products[291].ToString());
        Scene5Words.Add(products[290].ToString());
        Scene5Words.Add(products[289].ToString());
        Scene5Words.Add(products[288].ToString());
        Scene5Words.Add(products[287].ToString());
        Scene5Words.Add(products[286].ToString());
        Scene5Words.Add(products[285].ToString());
        Scene5Words.Add(products[284].ToString());
        Scene5Words.Add(products[283].ToString());
        Scene5Words.Add(products[282].ToString());
        Scene5Words.Add(products[281].ToString());
        Scene5Words.Add(products[280].ToString());
        Scene5Words.Add(products[279].ToString());
        Scene5Words.Add(products[278].ToString());
        Scene5Words.Add(products[277].ToString());
        Scene5Words.Add(products[276].ToString());
        Scene5Words.Add(products[275].ToString());
        Scene5Words.Add(products[274].ToString());
        Scene5Words.Add(products[273].ToString());
        Scene5Words.Add(products[272].ToString());
        Scene5Words.Add(products[271].ToString());
        Scene5Words.Add(products[270].ToString());
        Scene5Words.Add(products[269].ToString());
        Scene5Words.Add(products[268].ToString());
        Scene5Words.Add(products[267].ToString());


        // Scene 6 takes entries 350 down to 309, 42 words.
        Scene6Words.Add(products[350].ToString());
        Scene6Words.Add(products[349].ToString());
        Scene6Words.Add(products[348].ToString());
        Scene6Words.Add(products[347].ToString());
        Scene6Words.Add(products[346].ToString());
        Scene6Words.Add(products[345].ToString());
        Scene6Words.Add(products[344].ToString());
        Scene6Words.Add(products[343].ToString());
        Scene6Words.Add(products[342].ToString());
        Scene6Words.Add(products[341].ToString());
        Scene6Words.Add(products[340].ToString());
        Scene6Words.Add(products[339].ToString());
        Scene6Words.Add(products[338].ToString());
        Scene6Words.Add(products[337].ToString());
        Scene6Words.Add(products[336].ToString());
        Scene6Words.Add(products[335].ToString());
        Scene6Words.Add(products[334].ToString());
        Scene6Words.Add(products[333].ToString());
        Scene6Words.Add(products[332].ToString());
        Scene6Words.Add(products[331].ToString());
        Scene6Words.Add(products[330].ToString());
        Scene6Words.Add(products[329].ToString());
        Scene6Words.Add(products[328].ToString());
        Scene6Words.Add(products[327].ToString());
        Scene6Words.Add(products[326].ToString());
        Scene6Words.Add(products[325].ToString());
        Scene6Words.Add(products[324].ToString());
        Scene6Words.Add(products[323].ToString());
        Scene6Words.Add(products[322].ToString());
        Scene6Words.Add(products[321].ToString());
        Scene6Words.Add(products[320].ToString());
        Scene6Words.Add(products[319].ToString());
        Scene6Words.Add(products[318].ToString());
        Scene6Words.Add(products[317].ToString());
        Scene6Words.Add(products[316].ToString());
        Scene6Words.Add(products[315].ToString());
        Scene6Words.Add(products[314].ToString());
        Scene6Words.Add(products[313].ToString());
        Scene6Words.Add(products[312].ToString());
        Scene6Words.Add(products[311].ToString());
        Scene6Words.Add(products[310].ToString());
        Scene6Words.Add(products[309].ToString());


        // Scene 7 takes entries 392 down to 351, 42 words.
        Scene7Words.Add(products[392].ToString());
        Scene7Words.Add(products[391].ToString());
        Scene7Words.Add(products[390].ToString());
        Scene7Words.Add(products[389].ToString());
        Scene7Words.Add(products[388].ToString());
        Scene7Words.Add(products[387].ToString());
        Scene7Words.Add(products[386].ToString());
        Scene7Words.Add(products[385].ToString());
        Scene7Words.Add(products[384].ToString());
        Scene7Words.Add(products[383].ToString());
        Scene7Words.Add(products[382].ToString());
        Scene7Words.Add(products[381].ToString());
        Scene7Words.Add(products[380].ToString());
        Scene7Words.Add(products[379].ToString());
        Scene7Words.Add(products[378].ToString());
        Scene7Words.Add(products[377].ToString());
        Scene7Words.Add(products[376].ToString());
        Scene7Words.Add(products[375].ToString());
        Scene7Words.Add(products[374].ToString());
        Scene7Words.Add(products[373].ToString());
        Scene7Words.Add(products[372].ToString());
        Scene7Words.Add(products[371].ToString());
        Scene7Words.Add(products[370].ToString());
        Scene7Words.Add(products[369].ToString());
        Scene7Words.Add(products[368].ToString());
        Scene7Words.Add(products[367].ToString());
        Scene7Words.Add(products[366].ToString());
        Scene7Words.Add(products[365].ToString());
        Scene7Words.Add(products[364].ToString());
        Scene7Words.Add(products[363].ToString());
        Scene7Words.Add(products[362].ToString());
        Scene7Words.Add(products[361].ToString());
        Scene7Words.Add(products[360].ToString());
        Scene7Words.Add(products[359].ToString());
        Scene7Words.Add(products[358].ToString());
        Scene7Words.Add(products[357].ToString());
        Scene7Words.Add(products[356].ToString());
        Scene7Words.Add(products[355].ToString());
        Scene7Words.Add(products[354].ToString());
        Scene7Words.Add(products[353].ToString());
        Scene7Words.Add(products[352].ToString());
        Scene7Words.Add(products[351].ToString());


        // Scene 8 takes entries 433 down to 393, 41 words.
        Scene8Words.Add(products[433].ToString());
        Scene8Words.Add(products[432].ToString());
        Scene8Words.Add(products[431].ToString());
        Scene8Words.Add(products[430].ToString());
        Scene8Words.Add(products[429].ToString());
        Scene8Words.Add(products[428].ToString());
        Scene8Words.Add(products[427].ToString());
        Scene8Words.Add(products[426].ToString());
        Scene8Words.Add(products[425].ToString());
        Scene8Words.Add(products[424].ToString());
        Scene8Words.Add(products[423].ToString());
        Scene8Words.Add(products[422].ToString());
        Scene8Words.Add(products[421].ToString());
        Scene8Words.Add(products[420].ToString());
        Scene8Words.Add(products[419].ToString());
        Scene8Words.Add(products[418].ToString());
        Scene8Words.Add(products[417].ToString());
        Scene8Words.Add(products[416].ToString());
        Scene8Words.Add(products[415].ToString());
        Scene8Words.Add(products[414].ToString());
        Scene8Words.Add(products[413].ToString());
        Scene8Words.Add(products[412].ToString());
        Scene8Words.Add(products[411].ToString());
        Scene8Words.Add(products[410].ToString());
        Scene8Words.Add(products[409].ToString());
        Scene8Words.Add(products[408].ToString());
        Scene8Words.Add(products[407].ToString());
        Scene8Words.Add(products[406].ToString());
        Scene8Words.Add(products[405].ToString());
        Scene8Words.Add(products[404].ToString());
        Scene8Words.Add(products[403].ToString());
        Scene8Words.Add(products[402].ToString());
        Scene8Words.Add(products[401].ToString());
        Scene8Words.Add(products[400].ToString());
        Scene8Words.Add(products[399].ToString());
        Scene8Words.Add(products[398].ToString());
        Scene8Words.Add(products[397].ToString());
        Scene8Words.Add(products[396].ToString());
        Scene8Words.Add(products[395].ToString());
        Scene8Words.Add(products[394].ToString());
        Scene8Words.Add(products[393].ToString());


        // Scene 9 takes entries 476 down to 434, 43 words.
        Scene9Words.Add(products[476].ToString());
        Scene9Words.Add(products[475].ToString());
        Scene9Words.Add(products[474].ToString());
        Scene9Words.Add(products[473].ToString());
        Scene9Words.Add(products[472].ToString());
        Scene9Words.Add(products[471].ToString());
        Scene9Words.Add(products[470].ToString());
        Scene9Words.Add(products[469].ToString());
        Scene9Words.Add(products[468].ToString());
        Scene9Words.Add(products[467].ToString());
        Scene9Words.Add(products[466].ToString());
        Scene9Words.Add(products[465].ToString());
        Scene9Words.Add(products[464].ToString());
        Scene9Words.Add(products[463].ToString());
        Scene9Words.Add(products[462].ToString());
        Scene9Words.Add(products[461].ToString());
        Scene9Words.Add(products[460].ToString());
        Scene9Words.Add(products[459].ToString());
        Scene9Words.Add(products[458].ToString());
        Scene9Words.Add(products[457].ToString());
        Scene9Words.Add(products[456].ToString());
        Scene9Words.Add(products[455].ToString());
        Scene9Words.Add(products[454].ToString());
        Scene9Words.Add(products[453].ToString());
        Scene9Words.Add(products[452].ToString());
        Scene9Words.Add(products[451].ToString());
        Scene9Words.Add(products[450].ToString());
        Scene9Words.Add(products[449].ToString());
        Scene9Words.Add(products[448].ToString());
        Scene9Words.Add(products[447].ToString());
        Scene9Words.Add(products[446].ToString());
        Scene9Words.Add(products[445].ToString());
        Scene9Words.Add(products[444].ToString());
        Scene9Words.Add(products[443].ToString());
        Scene9Words.Add(products[442].ToString());
        Scene9Words.Add(products[441].ToString());
        Scene9Words.Add(products[440].ToString());
        Scene9Words.Add(products[439].ToString());
        Scene9Words.Add(products[438].ToString());
        Scene9Words.Add(products[437].ToString());
        Scene9Words.Add(products[436].ToString());
        Scene9Words.Add(products[435].ToString());
        Scene9Words.Add(products[434].ToString());


        // Scene 10 reads entries 518 down to 477, 42 words, and is the highest index used. Entries
        // past 518, if a file has them, are ignored.
        Scene10Words.Add(products[518].ToString());
        Scene10Words.Add(products[517].ToString());
        Scene10Words.Add(products[516].ToString());
        Scene10Words.Add(products[515].ToString());
        Scene10Words.Add(products[514].ToString());
        Scene10Words.Add(products[513].ToString());
        Scene10Words.Add(products[512].ToString());
        Scene10Words.Add(products[511].ToString());
        Scene10Words.Add(products[510].ToString());
        Scene10Words.Add(products[509].ToString());
        Scene10Words.Add(products[508].ToString());
        Scene10Words.Add(products[507].ToString());
        Scene10Words.Add(products[506].ToString());
        Scene10Words.Add(products[505].ToString());
        Scene10Words.Add(products[504].ToString());
        Scene10Words.Add(products[503].ToString());
        Scene10Words.Add(products[502].ToString());
        Scene10Words.Add(products[501].ToString());
        Scene10Words.Add(products[500].ToString());
        Scene10Words.Add(products[499].ToString());
        Scene10Words.Add(products[498].ToString());
        Scene10Words.Add(products[497].ToString());
        Scene10Words.Add(products[496].ToString());
        Scene10Words.Add(products[495].ToString());
        Scene10Words.Add(products[494].ToString());
        Scene10Words.Add(products[493].ToString());
        Scene10Words.Add(products[492].ToString());
        Scene10Words.Add(products[491].ToString());
        Scene10Words.Add(products[490].ToString());
        Scene10Words.Add(products[489].ToString());
        Scene10Words.Add(products[488].ToString());
        Scene10Words.Add(products[487].ToString());
        Scene10Words.Add(products[486].ToString());
        Scene10Words.Add(products[485].ToString());
        Scene10Words.Add(products[484].ToString());
        Scene10Words.Add(products[483].ToString());
        Scene10Words.Add(products[482].ToString());
        Scene10Words.Add(products[481].ToString());
        Scene10Words.Add(products[480].ToString());
        Scene10Words.Add(products[479].ToString());
        Scene10Words.Add(products[478].ToString());
        Scene10Words.Add(products[477].ToString());

        // SceneWords gains its ten entries only here, after every scene list is full. Callers that
        // index it by scene number minus one get the matching list.
        SceneWords.Add(Scene1Words);
        SceneWords.Add(Scene2Words);
        SceneWords.Add(Scene3Words);
        SceneWords.Add(Scene4Words);
        SceneWords.Add(Scene5Words);
        SceneWords.Add(Scene6Words);
        SceneWords.Add(Scene7Words);
        SceneWords.Add(Scene8Words);
        SceneWords.Add(Scene9Words);
        SceneWords.Add(Scene10Words);
    }

    /// <summary>
    /// This funcion clears all the SceneWords objects lists.
    /// </summary>
    static void ClearSceneWords()
    {
        // The lists are emptied rather than recreated, so the references already held elsewhere
        // stay valid and show the refilled words. SceneWords is emptied too, as RefreshJSON adds
        // the ten lists to it again.
        SceneWords.Clear();
        Scene1Words.Clear();
        Scene2Words.Clear();
        Scene3Words.Clear();
        Scene4Words.Clear();
        Scene5Words.Clear();
        Scene6Words.Clear();
        Scene7Words.Clear();
        Scene8Words.Clear();
        Scene9Words.Clear();
        Scene10Words.Clear();
    }
}
