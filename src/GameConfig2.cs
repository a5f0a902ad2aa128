/// <summary>
/// Holds client-wide settings as static members: channel, platform and server host and port, the
/// start mode, packet buffer size, protocol code, screen size, font sizes, ad slot strings, stage
/// counts and scene ids. The const fields are compiled into any code that reads them, so changing
/// one needs that code rebuilt. The non-const statics, such as CurrentMode, ClientVersion and the
/// account phone, password and codes, are shared mutable state that any code can change at run
/// time. RewardTiers is readonly, but its elements can still be changed. DebugEnabled is a
/// compile-time false.
/// </summary>
public class GameConfig2
{
    public static string ChannelId = "2";
    public static string PlatformId = "1";
    //ip地址
    public static string ServerHost = "203.0.113.10";

    public static readonly int[] RewardTiers = new int[] { 3, 7, 10 };

    /*服务器类型*/
    public enum StartMode
    {
        /// 大厅
        labby,             
        /// 游戏
        game,              
    };
    #region 大厅
    public const int ServerPort = 8091;                 //ip地址端口
    #endregion

    public const ushort NoneFlag = 0;

    public const ushort SingleFlag = 1;

    public const int PacketBufferSize = 1024 * 10;        //10K

    public const byte MaxRetryCount = 0x03;
    public const byte ReconnectAttempts = 0x04;

    public const ushort MaxPortNumber = 0xFFFF;

    public const uint ProtocolVersionCode = 101187585u;

    public const bool DebugEnabled = false;                //调试模式

    public static GameConfig2.StartMode CurrentMode;                    //服务器类型

    public static string EnvironmentName = "local";


    public static string AccountPhone = string.Empty;//登录手机号
    public static string AccountPassword = string.Empty;//登录密码
    public static string VerifyCode = string.Empty;
    public static string SecondaryCode = string.Empty;


    //屏幕分辨率
    public const int ScreenHeight = 1080;
    public const int ScreenWidth = 1920;
    public const int LayerOffset = -20;

    public const int TitleFontSize = 35;

    public const int ButtonFontSize = 40;

    public const int ListPageSize = 10;

    public const int ScoreLimit = 100;

    public const int HeartbeatInterval = 5;

    public const int DefaultLevel = 1;

    public const int FullCircleDegrees = 360;

    public static string ClientVersion = "1.0.0";

    #region 广告id

    public static string ProductIdStarter = "<ad-app-id>";
    public static string ProductIdBasic = "<ad-slot-id-1>";
    public static string ProductIdPlus = "<ad-slot-id-2>";
    public static string ProductIdPro = "<ad-slot-id-3>";
    public static string ProductIdPremium = "<ad-slot-id-4>";
    public static string ProductIdVip = "<ad-slot-id-5>";
    public static string ProductIdBundle = "<ad-slot-id-6>";

    #endregion

    public const int InitialStage = 1;

    public const int MaxStageCount = 9;

    public const int DailyRewardDays = 7;

    public const int SceneIdLobby = 3100001;

    public const int SceneIdGame = 4400011;

    public const float MoveSpeedFactor = 26f;

    public const int MaxConnectAttempts = 5;

    public const int PinLength = 49;

    public const int RankStart = 1;

    public const int ResultCodeOk = 0;

    public const int PurchaseStep = 10;



    public const int PrizeCount = 10;

    public const int BonusMultiplier = 1;

    public const int TutorialStep = 1;
}
