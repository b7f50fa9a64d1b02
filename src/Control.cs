/*
 * Acts as the single persistent component that builds every static manager in Awake and then
 * drives the frame loop. Awake reads the network config, creates the managers, wires
 * MessageHandler, NetManager and MessageQueue to one another, and sets the state to STATUS_LOGO.
 * Each Update pumps the socket, runs every open window and the network prompt, then acts on
 * gameStatus; other classes change that static field to move the game between login and play.
 * OnGUI draws the windows, then the network prompt on top.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// 程序入口：创建网络层和各个系统，打开登录界面；每帧处理界面和游戏状态
/// </summary>
public class Control : MonoBehaviour
{
    //游戏状态
    public const int STATUS_LOGO = 0;
    public const int STATUS_LOGIN = 1;
    public const int STATUS_CHECKVER = 2;
    public const int STATUS_UPDATEVER = 3;
    public const int STATUS_START_LOAD = 4;
    public const int STATUS_GAME = 5;

    //加载类型
    public const int LOADTYPE_PLAYER = 0;
    public const int LOADTYPE_ACTOR = 1;

    /// <summary>
    /// Shared state machine: only STATUS_LOGO and STATUS_START_LOAD are acted on in Update, and
    /// both advance the state in the same frame, so their work runs once.
    /// </summary>
    public static int gameStatus = STATUS_LOGO;
    public static bool isLoginReturn = false;
    /// <summary>
    /// Instance field left at LOADTYPE_PLAYER here; with any other value, STATUS_START_LOAD loads
    /// the scene without opening the main window.
    /// </summary>
    public int loadType = LOADTYPE_PLAYER;

    public static MessageHandler messageHandler;
    public static NetManager netManager;
    public static GUIManager guiManager;
    public static InputManager inputManager;

    public static ActorManager actorManager;
    public static AlphardSystemManager alphardSystemManager;
    public static ArenacontestManager arenacontestManager;
    public static AudioManager audioManager;
    public static BusinessManager businessManager;
    public static CollectionManager collectionManager;
    public static DailyAnswerManager dailyAnswerManager;
    public static DailyLoginManager dailyLoginManager;
    public static EquipmentManager equipmentManager;
    public static EventTimerManager eventTimerManager;
    public static FestEventsManger festEventsManger;
    public static FeteManager feteManager;
    public static GameStoryManager gameStoryManager;
    public static GeneralManager generalManager;
    public static GmSystemManager gmSystemManager;
    public static GuideManager guideManager;
    public static HomelandManager homelandManager;
    public static LotteryManager lotteryManager;
    public static MailManager mailManager;
    public static MechanismManager mechanismManager;
    public static MysteryShopManager mysteryShopManager;
    public static NpcManager npcManager;
    public static OfficerManager officerManager;
    public static OnLineAwardManager onLineAwardManager;
    public static PackageManager packageManager;
    public static PayManager payManager;
    public static PlayerManager playerManager;
    public static RechargeAwardsManager rechargeAwardsManager;
    public static RecommendManager recommendManager;
    public static SceneManager sceneManager;
    public static ScheduleHelperManager scheduleHelperManager;
    public static SevenStarManager sevenStarManager;
    public static SignInManager signInManager;
    public static SpiritManager spiritManager;
    public static TaskManager taskManager;
    public static TipsGuildManager tipsGuildManager;
    public static VersionManager versionManager;
    public static VipManager vipManager;

    //网络请求提示
    private NetworkReqGUI networkReqGUI;

    void Awake()
    {
        // Keeps this object alive when SceneManager loads another scene, so the static managers
        // and the frame loop survive.
        DontDestroyOnLoad(this);
        // Runs first so NetworkConfig and Config.loginType hold the file values before any manager
        // or connection is created.
        LoadNetworkConfig();

        guiManager = new GUIManager();
        inputManager = new InputManager();

        // Created before the managers because SceneManager and MessageHandler both take this same
        // instance.
        MessageEvents messageEvents = new MessageEvents(this);
        actorManager = new ActorManager();
        alphardSystemManager = new AlphardSystemManager();
        arenacontestManager = new ArenacontestManager();
        audioManager = new AudioManager();
        businessManager = new BusinessManager();
        collectionManager = new CollectionManager();
        dailyAnswerManager = new DailyAnswerManager();
        dailyLoginManager = new DailyLoginManager();
        equipmentManager = new EquipmentManager();
        eventTimerManager = new EventTimerManager();
        festEventsManger = new FestEventsManger();
        feteManager = new FeteManager();
        gameStoryManager = new GameStoryManager();
        generalManager = new GeneralManager();
        gmSystemManager = new GmSystemManager();
        guideManager = new GuideManager();
        homelandManager = new HomelandManager();
        lotteryManager = new LotteryManager();
        mailManager = new MailManager();
        mechanismManager = new MechanismManager();
        mysteryShopManager = new MysteryShopManager();
        npcManager = new NpcManager();
        officerManager = new OfficerManager();
        onLineAwardManager = new OnLineAwardManager();
        packageManager = new PackageManager();
        payManager = new PayManager();
        playerManager = new PlayerManager();
        rechargeAwardsManager = new RechargeAwardsManager();
        recommendManager = new RecommendManager();
        sceneManager = new SceneManager(messageEvents);
        scheduleHelperManager = new ScheduleHelperManager();
        sevenStarManager = new SevenStarManager();
        signInManager = new SignInManager();
        spiritManager = new SpiritManager();
        taskManager = new TaskManager();
        tipsGuildManager = new TipsGuildManager();
        versionManager = new VersionManager();
        vipManager = new VipManager();

        messageHandler = new MessageHandler(messageEvents);
        // MessageQueue is a component on this object; NetManager and the queue hold each other, so
        // the links are set after both exist.
        MessageQueue messageQueue = gameObject.AddComponent<MessageQueue>();
        netManager = new NetManager(messageHandler, messageQueue);
        messageHandler.SetNetManager(netManager);
        messageQueue.SetNetManager(netManager);

        // Not registered with GUIManager; it is updated and drawn separately, so CloseAllGUI never
        // removes it.
        networkReqGUI = new NetworkReqGUI();
        networkReqGUI.Init();
        gameStatus = STATUS_LOGO;
    }

    //网络配置：登录方式，登录服务器和游戏服务器的地址
    private void LoadNetworkConfig()
    {
        // Reads Resources/network; each key must exist with the matching JSON type, otherwise the
        // lookup or cast throws and Awake ends before any manager is created.
        JsonData config = JsonMapper.ToObject(((TextAsset)Resources.Load("network")).text);
        Config.loginType = (string)config["loginType"];
        NetworkConfig.LOGIN_SERVER_IP = (string)config["loginServerIp"];
        NetworkConfig.LOGIN_SERVER_PORT = (int)config["loginServerPort"];
        NetworkConfig.LOGIN_SERVER_HTTP = (string)config["loginServerHttp"];
        NetworkConfig.GAME_SERVER_IP = (string)config["gameServerIp"];
        NetworkConfig.GAME_SERVER_PORT = (int)config["gameServerPort"];
    }

    void Update()
    {
        // Socket work comes first each frame, ahead of window logic.
        NetManager.socketManager.Update();
        guiManager.Action();
        networkReqGUI.Action();

        if (gameStatus == STATUS_LOGO)
        {
            //回到登录界面
            gameStatus = STATUS_LOGIN;
            // If the login window is already open, nothing is closed; otherwise every non-tip
            // window closes before a fresh login window opens, so returning from play leaves only
            // login visible.
            if (guiManager.FindGUI(GUIMainID.USERLOGIN_GUI) == null)
            {
                guiManager.CloseAllGUI();
                guiManager.OpenGUI(new UserLoginGUI());
            }
        }
        else if (gameStatus == STATUS_START_LOAD)
        {
            // Loads the scene named by selectRoleSceneName, the same name GameMainGUI shows as its
            // label.
            sceneManager.LoadScene(sceneManager.selectRoleSceneName);
            if (loadType == LOADTYPE_PLAYER)
            {
                guiManager.OpenGUI(new GameMainGUI());
            }
            gameStatus = STATUS_GAME;
        }
    }

    void OnGUI()
    {
        // Windows are drawn first and the network prompt last, so the prompt appears over them;
        // GUIWindow also brings it to the front.
        guiManager.Draw();
        networkReqGUI.Draw();
    }
}
