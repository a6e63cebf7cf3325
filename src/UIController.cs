/*
 * Binds the in-game HUD to game state. Start wires button clicks to option, ball and score
 * actions. Update redraws the strike and spare markers, round label, combo text and score each
 * frame, from flags other scripts set through the Set methods and from GameParameter. ShowScore
 * and ShowScorePlayingGame build a per-round score listing for the result view.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
    //Score Result View
    [SerializeField] private ResultView resultView;
    //Button
    [SerializeField] private Button menuOpenButton;
    [SerializeField] private Button activeDeathblowButton;
    [SerializeField] private Button gatterOnOffButton;
    [SerializeField] private Button helperButton;
    [SerializeField] private Button showScoreBoardButton;
    //Options
    [SerializeField] private Image strike;
    [SerializeField] private bool bstrike = false;
    [SerializeField] private Image spare;
    [SerializeField] private bool bspare = false;

    //Text
    [SerializeField] private Text roundView;
    [SerializeField] private Text combo;
    private int ncombo;
    [SerializeField] private Text score;

    [SerializeField] private GameParameter gameParameter; //게임 로직 정보
    [SerializeField] private OptionController optionController; //선택적용 기능
    [SerializeField] private BallController ballController; //공 조작 액션
    
    //Funtions
    [SerializeField] private GameObject gatterLane;
    [SerializeField] private bool gatterOnOff = false;
    [SerializeField] private bool helperOnOff = false;

    private void Start()
    {
        
        //Actions
        menuOpenButton.onClick.AddListener(optionController.ShowWidget);
        activeDeathblowButton.onClick.AddListener(ballController.ActiveDeathBlow);
        showScoreBoardButton.onClick.AddListener(ShowScorePlayingGame);
        helperButton.onClick.AddListener(optionController.ShowWidget);
        gatterOnOffButton.onClick.AddListener(ControlGatterLane);
        //Variavles 
        gatterOnOff = !gatterOnOff;
        // ControlGatterLane inverts the flag itself, so the inversion just before it cancels out
        // and gatterLane starts with the inspector value of gatterOnOff.
        ControlGatterLane();
    }

    private void Update()
    {
        strike.gameObject.SetActive(bstrike);
        spare.gameObject.SetActive(bspare);
        // Shows GameRound + 1 until GameRound reaches MaxGameRound, then MaxGameRound; e.g. with a
        // max of 10, round 9 shows Round10 and round 10 also shows Round10.
        roundView.text = "Round" + (gameParameter.GameRound < gameParameter.MaxGameRound ? gameParameter.GameRound + 1 : gameParameter.MaxGameRound);
        // The combo text is blank when the count is zero or below.
        if (ncombo > 0)
        {
            combo.text = ncombo + " Combo";
        }
        else
        {
            combo.text = "";
        }
        score.text = "UserScore : " + gameParameter.UserScore; 
    }

    /// <summary>
    /// Each call inverts gatterOnOff and activates or deactivates gatterLane to match.
    /// </summary>
    private void ControlGatterLane()
    {
        gatterOnOff = !gatterOnOff;
        gatterLane.SetActive(gatterOnOff);
    }

    public void SetCombo(int nCom)
    {
        ncombo = nCom;
    }
    public void SetDrawStrike(bool b)
    {
        bstrike = b;
    }
    public void SetDrawSpare(bool b)
    {
        bspare = b;
    }

    public void ShowResult(string result, string scoreResult, bool flag)
    {
        resultView.Open(flag);
        resultView.Write(result, scoreResult);
    }
    public void ShowScore()
    {
        string result = "";
        // Writes one line per round counted in GameRound, so ScoreBoard must hold at least that
        // many entries.
        for (int i = 0; i < gameParameter.GameRound; i++)
        {
            result += "Round" + (i + 1) + "  : " + gameParameter.ScoreBoard[i];
            result += "\n";
        }
        ShowResult(result, "AllScore : " + gameParameter.UserScore, true);
    }
    public void ShowScorePlayingGame()
    {
        string result = "";
        for (int i = 0; i < gameParameter.GameRound; i++)
        {
            result += "Round" + (i + 1) + "  : " + gameParameter.ScoreBoard[i];
            result += "\n";
        }
        // Calls Switch instead of Open, unlike ShowScore, and writes the same listing.
        resultView.Switch();
        resultView.Write(result, "AllScore : " + gameParameter.UserScore);
       
    }

}
