using UnityEngine;

/// <summary>
/// The game's state: rounds played, the score of each round, the total and the helper push.
/// </summary>
public class GameParameter : MonoBehaviour
{
    [SerializeField] private int gameRound = 0;
    [SerializeField] private int maxGameRound = 10;
    [SerializeField] private int userScore = 0;
    [SerializeField] private int[] scoreBoard = new int[10];

    public int GameRound => gameRound;
    public int MaxGameRound => maxGameRound;
    public int UserScore => userScore;
    public int[] ScoreBoard => scoreBoard;
    public Vector3 UserHelperPower { get; set; }
}
