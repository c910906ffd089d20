/*
 * Builds in code the object tree of a numbered level scene: camera, hidden objects, bingo, menus,
 * game controller, object pools and animation-event holders. It sets their fields the way the
 * inspector would. Load requests the scene, then creates the cross-scene "Kept" objects once. It
 * builds everything else under a root that stays inactive until every reference is set, then
 * activates the root and returns the controller that Player drives. The small helpers each create
 * a named child under a given parent; Wire fills fields of one type by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part of loading scene "Level N": makes the objects the scene holds, with their
/// components and inspector values, under an inactive root, then activates it as Unity would.
/// </summary>
public static class LevelScene
{
    /// <summary>
    /// Every simulated frame advances the engine by this many seconds. Player.Wait divides a wait
    /// by it, so waiting 1 second is 20 frames.
    /// </summary>
    public const float FrameTime = 0.05f;
    /// <summary>
    /// The camera's starting orthographic size. Player.Show divides it by the current size to print
    /// the zoom, so a size of 2 prints 2.50x.
    /// </summary>
    public const float CameraSize = 5f;

    public static GameControllerBaseClass Load(int sceneNumber, bool testLanguages)
    {
        SceneManager.LoadScene("Level " + sceneNumber);
        // The Kept objects are built only while SoundManager.Instance tests false.
        // DontDestroyOnLoad keeps them across later load commands, so a second load reuses them.
        if (!SoundManager.Instance)
            BuildKeptObjects();
        GeneralSettings.nativeAdPlacementID = "TEST_PLACEMENT";

        GameObject root = new GameObject("Level " + sceneNumber);
        // The root is deactivated before any component is added. The components' Awake and
        // OnEnable are therefore deferred until SetActive(true) at the end, by which time all the
        // fields below are wired.
        root.SetActive(false);
        Add<Variables>(root, "Variables").testLanguages = testLanguages;

        // The MainCamera tag is what Camera.main looks up, and Player relies on Camera.main for
        // taps by name and for the view line.
        Camera camera = Add<Camera>(root, "Main Camera");
        camera.gameObject.tag = "MainCamera";
        camera.orthographicSize = CameraSize;
        // At z -10 the camera looks toward +z and sees the button hint at -1, the hidden objects
        // at 0 and the background at 10.
        camera.transform.position = new Vector3(0f, 0f, -10f);
        CameraZoom cameraZoom = camera.gameObject.AddComponent<CameraZoom>();
        // A 1 by 0.8 collider near the bottom right of a view that is 10 units tall at size 5.
        Collider(Make("ButtonHint", root), new Vector3(8f, -4.6f, -1f), new Vector2(1f, 0.8f));

        GameObject game = Make("Game", root);
        // Centred between hidden objects, so a tap on the background's own position hits it.
        Collider(Make("Background", game), new Vector3(0.9f, 0.9f, 10f), new Vector2(40f, 40f));
        GameObject level = Make("Level", game);
        // The round component sits on a child named "Game N" under Level, and is linked to the
        // controller and high-score menu further down.
        LevelXGameXBaseClass round = Add<LevelXGameXBaseClass>(level, "Game " + sceneNumber);
        // One hidden object per word of the scene; the list is indexed from zero, so scene 1 uses
        // entry 0.
        GameObject[] hiddenObjects = new GameObject[LanguageManager.SceneWords[sceneNumber - 1].Count];
        for (int i = 0; i < hiddenObjects.Length; i++)
        {
            GameObject hiddenObject = Make("HO" + (i + 1), level);
            // A grid of 9 per row, 1.8 units apart, starting at (-7.2, 3.6). For example, i = 10
            // gives column 1, row 1, at (-5.4, 1.8). Colliders start disabled, and Player.Show
            // lists only the enabled ones as clickable.
            Collider(hiddenObject, new Vector3(-7.2f + 1.8f * (i % 9), 3.6f - 1.8f * (i / 9), 0f), new Vector2(1f, 1f)).enabled = false;
            // The hiddenObjectName equals the object's name, HO1, HO2 and so on.
            hiddenObject.AddComponent<HiddenObject>().hiddenObjectName = hiddenObject.name;
            Add<Animation>(hiddenObject, hiddenObject.name + " found");
            // Only every fourth object (i = 0, 4, 8, …) gets an AnimationHolder with a Pivot 0.2
            // right and 0.3 up from it.
            if (i % 4 == 0)
                Make("Pivot", Make("AnimationHolder", hiddenObject)).transform.position = hiddenObject.transform.position + new Vector3(0.2f, 0.3f);
            // Only HO2 gets an AudioSource of its own.
            if (i == 1)
                Add<AudioSource>(hiddenObject, hiddenObject.name + " own sound");
            hiddenObjects[i] = hiddenObject;
        }
        GameObject bingo = Make("Bingo", game);
        GameObject bingoAnimation = Make("BingoAnimation", bingo);
        bingoAnimation.AddComponent<Animator>();
        // Six children, BingoPart0 to BingoPart5.
        for (int i = 0; i < 6; i++)
            Make("BingoPart" + i, bingoAnimation);
        Add<Text>(bingoAnimation, "BingoMultiplier");

        GameObject canvas = Make("Canvas", root);
        // Each menu is created inactive with an Animator, so none shows until MenuManager shows
        // one.
        Menus menus = new Menus
        {
            gamePlayMenu = Menu(canvas, "GamePlayMenu"),
            highScoreMenu = Menu(canvas, "HighScoreMenu"),
            pauseMenu = Menu(canvas, "PauseMenu"),
            penaltyPauseMenu = Menu(canvas, "PenaltyPauseMenu"),
            startMenu = Menu(canvas, "StartMenu"),
            videoForCoinsMenu = Menu(canvas, "VideoForCoinsMenu"),
        };
        MenuManager menuManager = canvas.AddComponent<MenuManager>();
        // Only the start menu is given to MenuManager; its Start shows it once the root is active.
        menuManager.startMenu = menus.startMenu;

        HighScoreMenu highScore = menus.highScoreMenu.AddComponent<HighScoreMenu>();
        highScore.pointsWonCard = Make("PointsWonCard", menus.highScoreMenu);
        highScore.pointsWonText = Add<Text>(highScore.pointsWonCard, "PointsWonText");
        highScore.coinsRewardCard = Make("CoinsRewardCard", menus.highScoreMenu);
        highScore.coinsRewardText = Add<Text>(highScore.coinsRewardCard, "CoinsRewardText");
        highScore.starsInfoCard = Make("StarsInfoCard", menus.highScoreMenu);
        // Star1 to Star5 start empty, so none appear filled until FillStarsInStarsInfoCard runs.
        highScore.stars = Enumerable.Range(1, 5).Select(i => Add<Image>(highScore.starsInfoCard, "Star" + i)).ToArray();
        foreach (Image star in highScore.stars)
            star.fillAmount = 0f;
        highScore.btnContinue = Make("BtnContinue", menus.highScoreMenu);

        GameControllerBaseClass controller = Add<GameControllerBaseClass>(root, "GameController");
        PenaltyPauseMenu penalty = menus.penaltyPauseMenu.AddComponent<PenaltyPauseMenu>();
        penalty.gameController = controller;
        penalty.countdownText = Add<Text>(menus.penaltyPauseMenu, "PenaltyCountdown");
        Button btnHint = Add<Button>(menus.gamePlayMenu, "BtnHint");
        Add<Animation>(btnHint.gameObject, "BtnHintPulse");
        controller.menuManager = menuManager;
        controller.menus = menus;
        controller.game = game;
        controller.timeText = Add<Text>(menus.gamePlayMenu, "Time");
        // Item gives each holder a Label child with the Text, the child 0 of child 0 layout.
        controller.items = new Items { item1AnimHolder = Item(menus.gamePlayMenu, "Item1"), item2AnimHolder = Item(menus.gamePlayMenu, "Item2"), item3AnimHolder = Item(menus.gamePlayMenu, "Item3") };
        controller.combos = new Combos { comboFull = Add<Image>(menus.gamePlayMenu, "ComboFull") };
        controller.hints = new Hint { btnHint = btnHint, lostCoinsAnimator = Add<Animator>(menus.gamePlayMenu, "LostCoins") };
        controller.bingos = new Bingo { bingo = bingo };
        controller.scripts = new Scripts { highScoreScript = highScore, penaltyPauseMenuScript = penalty, cameraZoomScript = cameraZoom };
        controller.hiddenObjectsInThisGame = hiddenObjects;
        // Every non-public instance field of type ParticleSystem on the controller gets its own
        // child under the gameplay menu, named after the field.
        Wire<ParticleSystem>(controller, menus.gamePlayMenu, BindingFlags.NonPublic);
        round.gameController = controller;
        round.highScoreScript = highScore;

        // Two pools, WrongAnswerPooler and HintPooler, each with an inactive marker tagged
        // WrongAnswer or Hint as the object to copy.
        Pooler<WrongAnswerObjectPooler>(root, "WrongAnswer");
        Pooler<HintObjectPooler>(root, "Hint");
        BuildAnimationEventObjects(root, highScore);
        // Activation runs the deferred Awake calls. ObjectPooler.Awake instantiates each pool's
        // marker here, so the markers had to be in place first.
        root.SetActive(true);
        return controller;
    }

    static void BuildKeptObjects()
    {
        GameObject kept = new GameObject("Kept");
        // Inactive while being filled, for the same reason as the level root. DontDestroyOnLoad
        // keeps it through every later LoadScene.
        kept.SetActive(false);
        UnityEngine.Object.DontDestroyOnLoad(kept);
        Add<LanguageManager>(kept, "LanguageManager");
        // Each public AudioSource field of SoundManager gets a child under SoundManager's own
        // object, because the parent passed is null.
        Wire<AudioSource>(Add<SoundManager>(kept, "SoundManager"), null, BindingFlags.Public);
        Add<FontManager>(kept, "FontManager").thaiFont = new Font("Thai placeholder font");
        AssetsController assets = Add<AssetsController>(kept, "AssetsController");
        assets.gameObject.tag = "AssetsController";
        // The folder of placeholder files in stubs/ stands in for the download server.
        assets.downloadAddress = new Uri(Path.Combine(AppContext.BaseDirectory, "server") + "/").AbsoluteUri;
        // Activation runs AssetsController.Awake, which records network reachability, and
        // FontManager.Awake, which sets FontManager.Instance.
        kept.SetActive(true);
    }

    static void BuildAnimationEventObjects(GameObject root, HighScoreMenu highScore)
    {
        GameObject events = Make("AnimationEvents", root);
        GameObject crossPromotion = Make("CrossPromotion", events);
        FacebookNativeAds ads = crossPromotion.AddComponent<FacebookNativeAds>();
        crossPromotion.AddComponent<CanvasRenderer>();
        crossPromotion.AddComponent<RectTransform>();
        GameObject content = Make("Content", Make("Panel", crossPromotion));
        // Content is inactive, and GameObject.Find skips inactive objects, so Player.Show prints
        // the cross-promotion line only after something activates it.
        content.SetActive(false);
        ads.coverImage = Add<Image>(content, "Cover");
        ads.title = Add<Text>(content, "Title");
        ads.callToAction = Add<Text>(content, "CallToAction");
        ads.callToActionButton = Add<Button>(content, "CallToActionButton");
        // Logo keeps this reference, so the cross promotion stays hidden until the logo's event
        // turns it on.
        crossPromotion.SetActive(false);

        LogoAnimationAnimEvent logo = Add<LogoAnimationAnimEvent>(events, "Logo");
        logo.animator = logo.gameObject.AddComponent<Animator>();
        logo.crossPromotion = crossPromotion;
        LoadingAnimEvent loading = Add<LoadingAnimEvent>(events, "Loading");
        loading.loadingAnimator = loading.gameObject.AddComponent<Animator>();
        CrossPromotionAnimEvent crossEvents = Add<CrossPromotionAnimEvent>(events, "CrossPromotionEvents");
        // The cross-promotion events share the very Animator instances held by logo and loading,
        // so all three drive the same animators.
        crossEvents.logoAnimator = logo.animator;
        crossEvents.crossPromoAnimator = crossPromotion.AddComponent<Animator>();
        crossEvents.loadingAnimator = loading.loadingAnimator;
        crossEvents.loading = loading.gameObject;
        Add<BuyCoinsAnimEvent>(events, "BuyCoins").buyCoinsAnimator = Add<Animator>(events, "BuyCoinsButton");
        Add<FadeAnimEvent>(Make("FadeHolder", events), "Fade");
        Add<HintAnimEvent>(events, "HintAnimation");
        Add<StartMenuAnimEvent>(events, "StartAnimation");

        // The finish sequence's events sit in the high-score menu, so they fire only while it shows.
        GameObject menu = highScore.gameObject;
        Add<ShowPointsWonCardAnimEvent>(menu, "PointsWonEvent").highScoreScript = highScore;
        Add<ShowCoinsRewardAnimEvent>(menu, "CoinsRewardEvent").highScoreScript = highScore;
        Add<ShowStarsInfoAnimEvent>(menu, "StarsInfoEvent").highScoreScript = highScore;
        Add<FillingTheStarsAnimEvent>(menu, "FillStarsEvent").highScoreScript = highScore;
        // The next-star event also owns the NumberOfStars text that Player.Show finds by name.
        ShowNextStarInfoAnimEvent nextStar = Add<ShowNextStarInfoAnimEvent>(menu, "NextStarEvent");
        nextStar.highScoreScript = highScore;
        nextStar.numberOfStars = Add<Text>(nextStar.gameObject, "NumberOfStars");
        // Each public ParticleSystem field of the next-star event gets a child on that event's own
        // object.
        Wire<ParticleSystem>(nextStar, null, BindingFlags.Public);
        Add<ShowContinueButtonAnimEvent>(menu, "ContinueEvent").highScoreScript = highScore;
    }

    static GameObject Make(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        // The object is created at the world origin and SetParent keeps its world position, so
        // positions set later are world positions.
        go.transform.SetParent(parent.transform);
        return go;
    }

    static T Add<T>(GameObject parent, string name) where T : Component, new()
    {
        // Make parents first and AddComponent comes second, so the component joins an already
        // inactive tree and its Awake waits.
        return Make(name, parent).AddComponent<T>();
    }

    static BoxCollider2D Collider(GameObject go, Vector3 position, Vector2 size)
    {
        go.transform.position = position;
        BoxCollider2D box = go.AddComponent<BoxCollider2D>();
        box.size = size;
        // The box is returned so a caller can change it, as the hidden objects do to disable
        // theirs.
        return box;
    }

    static GameObject Menu(GameObject canvas, string name)
    {
        GameObject menu = Make(name, canvas);
        menu.AddComponent<Animator>();
        // Inactive until MenuManager.ShowMenu activates it.
        menu.SetActive(false);
        return menu;
    }

    /// <summary>
    /// An item holder with its Text at child 0 of child 0.
    /// </summary>
    static GameObject Item(GameObject menu, string name)
    {
        GameObject holder = Make(name, menu);
        holder.AddComponent<Animation>();
        Add<Text>(Make(name + "Label", holder), name + "Text");
        return holder;
    }

    /// <summary>
    /// Gives each field of type T its own child object named after the field, as the inspector
    /// would be wired.
    /// </summary>
    static void Wire<T>(Component owner, GameObject parent, BindingFlags visibility) where T : Component, new()
    {
        // Only fields whose type is exactly T match, not subclasses or arrays. GetType() is the
        // component's runtime type, and each field gets a child named after it.
        foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Instance | visibility).Where(f => f.FieldType == typeof(T)))
            field.SetValue(owner, Add<T>(parent ?? owner.gameObject, field.Name));
    }

    static void Pooler<T>(GameObject root, string tag) where T : ObjectPooler, new()
    {
        // The pool lives under the root on an object named after the tag plus "Pooler".
        T pooler = Add<T>(root, tag + "Pooler");
        pooler.pooledObject = Make(tag + "Marker", pooler.gameObject);
        pooler.pooledObject.tag = tag;
        // The marker stays inactive, so only its copies are ever used.
        pooler.pooledObject.SetActive(false);
    }
}
