// The host's part: builds the bowling scene in code as the Unity scene holds it, and sets each
// [SerializeField] field by reflection as Unity's serializer does.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a reference to every object and component of the scene, so Program and the tests can click
/// buttons and read state without searching the scene.
/// </summary>
public class BowlingScene
{
    public Camera camera;
    public GameParameter game;
    public Image bar, strike, spare;
    public DeathBlowPlayer cutIn;
    public GameObject ball, info, widget, lane;
    public BallController controller;
    public ResultView result;
    public Text resultText, scoreText, round, combo, score;
    public Button menu, deathBlow, gutter, helper, board;
    public UIController ui;

    public BowlingScene()
    {
        // The scene list and the input fields are static, so they are wiped here; otherwise
        // objects from an earlier BowlingScene would keep getting Start and Update in each Frame.
        GameObject.scene.Clear();
        Input.mouseHeld = false;
        Input.touchCount = 0;
        Application.isMobilePlatform = false;
        // Camera.main is a static, so it is set along with the field; code that reads Camera.main
        // then gets this same camera.
        Camera.main = camera = Add<Camera>();
        game = Add<GameParameter>();
        Set(Add<UserHelper>(), "gameParameter", game);
        // The gauge's image is also kept in bar so its fillAmount can be read. With the defaults
        // of 100 of 100, AddHealth(-30) gives 70 / 100 = 0.7, the value the death-blow test
        // expects.
        HealthController gauge = Set(Add<HealthController>(), "bar", bar = Add<Image>());
        cutIn = Set(Add<DeathBlowPlayer>(), "hpBar", gauge, "consumptionPoint", 30);
        ball = Add<Rigidbody>("Ball").gameObject;
        // Prefabs are assets, not scene objects.
        GameObject prefab = Add<Rigidbody>("BallPrefab").gameObject;
        GameObject vfx = new GameObject("VFXPrefab");
        // The GameObject constructor adds every object to scene, so these templates are taken back
        // out. Frame then skips them, and Show lists only the live balls. Copies made from them
        // are added again under the name plus "(Clone)".
        GameObject.scene.Remove(prefab);
        GameObject.scene.Remove(vfx);
        controller = Add<BallController>();
        SpritBall split = Set(Add<SpritBall>(), "ballController", controller, "mainBall", ball, "BallPrefab", prefab);
        // The controller and the SpritBall refer to each other, so both are created before either
        // one's fields are set.
        Set(controller, "selectedBallObj", ball, "vectorSaver", Add<VectorSaver>(), "gameParameter", game, "deathBlowPlayer", cutIn, "spritBall", split);
        UserInfomationViewer infoView = Add<UserInfomationViewer>();
        info = infoView.gameObject;
        // The camera is meant to travel from (0, 10, -30) to (0, 2, -10). After 30 frames the
        // tests expect z = -26, one fifth of the way.
        Set(Add<StartUpEventer>(), "mainCamera", camera, "startPosition", new Vector3(0, 10, -30), "endPosition", new Vector3(0, 2, -10), "infoView", infoView, "ballController", controller);
        Set(Add<TouchEffect>(), "vfx", vfx);
        widget = new GameObject("OptionsWidget");
        OptionController options = Set(Add<OptionController>(), "widget", widget);
        result = Set(Add<ResultView>(), "resultText", resultText = Add<Text>(), "scoreText", scoreText = Add<Text>());
        lane = new GameObject("GatterLane");
        ui = Set(Add<UIController>(), "resultView", result, "menuOpenButton", menu = Add<Button>(),
            "activeDeathblowButton", deathBlow = Add<Button>(), "gatterOnOffButton", gutter = Add<Button>(),
            "helperButton", helper = Add<Button>(), "showScoreBoardButton", board = Add<Button>(),
            "strike", strike = Add<Image>(), "spare", spare = Add<Image>(), "roundView", round = Add<Text>(),
            "combo", combo = Add<Text>(), "score", score = Add<Text>(), "gameParameter", game,
            "optionController", options, "ballController", controller, "gatterLane", lane);
        // Frame runs no Start or Update on inactive objects, so these three stay idle until
        // something activates them.
        info.SetActive(false);
        widget.SetActive(false);
        result.gameObject.SetActive(false);
    }

    /// <summary>
    /// Every Add makes its own GameObject, named after the type unless a name is given. A scene
    /// lookup by type name, such as "StartUpEventer", relies on this.
    /// </summary>
    public static T Add<T>(string name = null) where T : Component, new() => new GameObject(name ?? typeof(T).Name).AddComponent<T>();

    /// <summary>
    /// The fields come as name/value pairs looked up on the compile-time type T. An unknown name
    /// makes GetField return null, so SetValue throws NullReferenceException. An odd count overruns
    /// the array. A value of the wrong type makes SetValue throw. The target is returned so the
    /// call can sit inside an assignment.
    /// </summary>
    public static T Set<T>(T target, params object[] fields)
    {
        for (int i = 0; i < fields.Length; i += 2)
        {
            typeof(T).GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, fields[i + 1]);
        }
        return target;
    }

    /// <summary>
    /// The step is fixed at 1/60, so 60 frames are one simulated second.
    /// </summary>
    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            GameObject.Frame(1f / 60);
        }
    }
}
