// The host's part: builds the game's three scenes in code, as Unity would load them from the
// scene files, with the inspector fields set. Art, clips and sounds are blank placeholders.
using System.Reflection;
using Mirelix;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public static class Scenes
{
    /// <summary>
    /// Keys are build indexes: Program loads 0 first, and the Intro's sceneload of 1 names the
    /// Lobby.
    /// </summary>
    public static void Register()
    {
        Host.scenes[0] = Intro;
        Host.scenes[1] = Lobby;
        Host.scenes[2] = Slot;
    }

    static void Intro()
    {
        VideoManager video = Add<VideoManager>("VideoManager");
        video.GoToNextLevel = true;
        video.sceneload = 1;
        video.video_player = Add<VideoPlayer>("IntroVideo");
        video.video_player.length = 4;
        video.LoadingPage = Hidden("LoadingPage");
    }

    static void Lobby()
    {
        Add<LobbyMaster>("LobbyMaster");
        LoadingMaster loading = Add<LoadingMaster>("LoadingMaster");
        // Parented under the LoadingMaster's object, so it is destroyed along with that object and
        // kept if DontDestroyOnLoad marks that object.
        loading.LoadingCanvas = Hidden("LoadingCanvas", loading.transform);
        // The web button carries both the Button and the ConnectToWeb script on one object.
        ConnectToWeb web = Add<Button>("WebButton").gameObject.AddComponent<ConnectToWeb>();
        web.publicLink = "https://example.org/";
        GameObject level = new GameObject("LevelBar");
        // The RectTransform is added first and replaces the plain Transform before the Image
        // joins, a quarter filled.
        level.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 20);
        level.AddComponent<Image>().fillAmount = 0.25f;
        level.AddComponent<LevelFiller>();
        Add<Move>("Player");
        // The end callback is bound to this very MiniGameController instance's RunMiniGame.
        Add<AnimCallBack>("AnimCallBack").SetEndCallBack(Add<MiniGameController>("MiniGameController").RunMiniGame);
        Add<DontDestroyObj>("DontDestroyObj");
        Add<Creator>("Creator");
    }

    static void Slot()
    {
        // Set −1 leaves each of these reels' symbOrder empty; the GameManager's three sets below
        // get orders 0, 1 and 2.
        Add<SlotController>("SlotController").slotGroupsBeh = Reels("Reel", -1);
        GameManager game = Add<GameManager>("GameManager");
        game.Background_Default_game = new GameObject("Background_Default");
        game.BackGround_FreeSpins = Hidden("Background_FreeSpins");
        game.Background_CoinSpin = Hidden("Background_CoinSpin");
        game.ActivatorPanel = Hidden("ActivatorPanel");
        game.DefaultSlotBehaviour = Reels("DefaultReel", 0);
        game.FreeSpinBehaviour = Reels("FreeSpinReel", 1);
        game.CoinSelectionBehaviour = Reels("CoinReel", 2);

        SlotGuiController gui = Add<SlotGuiController>("SlotGuiController");
        gui.MajorJackpotPanel = Hidden("MajorJackpot");
        gui.MiniJackpotPanel = Hidden("MiniJackpot");
        gui.MinorJackpotPanel = Hidden("MinorJackpot");
        gui.BigwinJackpotPanel = Hidden("BigwinJackpot");
        gui.NewJackpotPanel = Hidden("NewJackpot");
        NewCoinSlot coins = Add<NewCoinSlot>("NewCoinSlot");
        coins.SGUC = gui;
        // Seventeen sprites, Coin0 to Coin16, form the coin collection.
        coins.collection = Enumerable.Range(0, 17).Select(i => new Sprite { name = "Coin" + i }).ToArray();
        // Row builds three hidden cells, each with a SpriteRenderer; the five rows give a 5 × 3
        // grid of 15 cells.
        SpriteRenderer[] Row(int row) => Enumerable.Range(0, 3).Select(i => Hidden("Row" + row + "Cell" + i).AddComponent<SpriteRenderer>()).ToArray();
        coins.Line1 = Row(1);
        coins.Line2 = Row(2);
        coins.Line3 = Row(3);
        coins.Line4 = Row(4);
        coins.Line5 = Row(5);
        // Reward_Coin100 gives 100 and so on; the jackpots give 50000.
        foreach (FieldInfo reward in typeof(NewCoinSlot).GetFields().Where(f => f.Name.StartsWith("Reward_")))
            reward.SetValue(coins, int.TryParse(reward.Name.Substring("Reward_Coin".Length), out int amount) ? amount : 50000);

        BackgroundDefine background = Add<BackgroundDefine>("BackgroundDefine");
        background.WinningAmountPanel = Hidden("WinningAmountPanel");
        background.WinningAmountText = new GameObject("WinningAmountText").AddComponent<Text>();
        // The text sits under the panel, so hiding the panel hides the text too.
        background.WinningAmountText.transform.parent = background.WinningAmountPanel.transform;
        Add<SoundMasterController>("SoundMasterController").WiningSound = Add<AudioSource>("WinSound");
        Add<SlotPlayer>("SlotPlayer");
        Add<SlotMenuController>("SlotMenuController");

        Shop_Data_File shop = Add<Shop_Data_File>("Shop");
        shop.ISREQUIREDIAP = true;
        shop.StartintAmounts = 1000;
        shop.ShopPanel = Hidden("ShopPanel");
        shop.CollectButton = new GameObject("CollectButton");
        shop.CreditButton = new GameObject("CreditButton");
        shop.ShopButton = new GameObject("ShopButton");

        LinesController lines = Add<LinesController>("LinesController");
        // Buttons LineButton1 to LineButton5 are each tied to their own Line object and all share
        // one LinesController, set through private fields.
        for (int i = 1; i <= 5; i++)
        {
            AddButtonBehavior button = Add<AddButtonBehavior>("LineButton" + i);
            SetField(button, "lineBeh", Add<LineBehavior>("Line" + i));
            SetField(button, "linesController", lines);
        }
    }

    /// <summary>
    /// Each call makes a new named object; while a scene is building, its Awake waits until
    /// Host.Load wakes all objects.
    /// </summary>
    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject Hidden(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        // Made inactive while building, so nothing is printed; Load's wake-up skips inactive
        // objects, and their scripts wake only when first shown.
        go.SetActive(false);
        return go;
    }

    /// <summary>Five reels of 45 symbols; each set orders its symbols differently.</summary>
    static SlotGroupBehavior[] Reels(string name, int set)
    {
        return Enumerable.Range(1, 5).Select(reel =>
        {
            SlotGroupBehavior group = Add<SlotGroupBehavior>(name + reel);
            if (set >= 0)
                group.symbOrder = Enumerable.Range(0, 45).Select(i => (i * (reel + set * 5) + set) % 13).ToList();
            return group;
        }).ToArray();
    }

    /// <summary>Sets a private [SerializeField] as the inspector does.</summary>
    static void SetField(object target, string field, object value)
    {
        // Only non-public instance fields are searched, on the target's runtime type.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
