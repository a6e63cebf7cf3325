/*
 * Drives a fresh BowlingScene with frames and button clicks, then checks each job's visible
 * result: the camera fly-in, the throw, the death blow, touch effects, the option, gutter and
 * score board buttons, the HUD and the drag recorder. Each test class instance builds its own
 * BowlingScene, whose constructor wipes the shared static scene and input. Tests running side by
 * side would wipe each other's state, so the assembly attribute turns off parallel runs.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    private BowlingScene s = new BowlingScene();

    /// <summary>
    /// The 180 frames (3 seconds) finish the fly-in so the controller is active. Integer division
    /// gives pointer x values of 10, 15 and 40 for y values of 100, 150 and 400. The release frame
    /// then throws.
    /// </summary>
    private void FlyInThenThrow()
    {
        BowlingScene.Run(180);
        Input.mouseHeld = true;
        foreach (int y in new[] { 100, 150, 400 })
        {
            Input.mousePosition = new Vector3(y / 10, y, 0);
            BowlingScene.Run(1);
        }
        Input.mouseHeld = false;
        BowlingScene.Run(1);
    }

    /// <summary>
    /// Half a second in, the camera must be at z = -26, checked to 3 decimals. After 180 frames it
    /// must sit exactly at the end position, and the StartUpEventer object must be gone from the
    /// scene.
    /// </summary>
    [Fact]
    public void FlyInKeepsBallControllerInactiveThenOpensInfoView()
    {
        BowlingScene.Run(30);
        Assert.False(s.controller.gameObject.activeSelf);
        Assert.Equal(-26f, s.camera.transform.position.z, 3);
        BowlingScene.Run(150);
        Assert.Equal(new Vector3(0, 2, -10), s.camera.transform.position);
        Assert.True(s.info.activeSelf && s.controller.gameObject.activeSelf);
        Assert.DoesNotContain(GameObject.scene, o => o.name == "StartUpEventer");
    }

    [Fact]
    public void ReleaseThrowsBallWithDragPlusHelperPush()
    {
        FlyInThenThrow();
        // The expected (30, 0, 400) is the drag direction plus the helper push, as BallController
        // adds them.
        Assert.Equal(new Vector3(30, 0, 400), s.ball.GetComponent<Rigidbody>().force);
        Assert.Equal(new Vector3(30, 0, 400), s.controller.GetForce());
    }

    [Fact]
    public void DeathBlowCostsGaugeShowsCutInAndSplitsBall()
    {
        // With the ball at x = 2, the split copies are expected at 2 + 1.5 and 2 - 1.5. The gauge
        // should read (100 - 30) / 100 = 0.7.
        s.ball.transform.position = new Vector3(2, 0, 0);
        FlyInThenThrow();
        s.deathBlow.onClick.Invoke();
        Assert.Equal(0.7f, s.bar.fillAmount);
        Assert.True(s.cutIn.gameObject.activeSelf);
        GameObject[] split = GameObject.scene.Where(o => o.name == "BallPrefab(Clone)").ToArray();
        Assert.Equal(new[] { 3.5f, 0.5f }, split.Select(o => o.transform.position.x));
        Assert.All(split, o => Assert.Equal(s.controller.GetForce(), o.GetComponent<Rigidbody>().force));
        s.cutIn.Stop();
        Assert.False(s.cutIn.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TouchEffectAppearsAtPointerOnlyWhileDown(bool mobile)
    {
        // The first frame has nothing pressed and must make no effect. The second presses either
        // the mouse (desktop) or one touch (mobile), never both.
        Application.isMobilePlatform = mobile;
        Input.mousePosition = new Vector3(5, 6, 0);
        BowlingScene.Run(1);
        Assert.DoesNotContain(GameObject.scene, o => o.name == "VFXPrefab(Clone)");
        Input.mouseHeld = !mobile;
        Input.touchCount = mobile ? 1 : 0;
        BowlingScene.Run(1);
        GameObject vfx = Assert.Single(GameObject.scene, o => o.name == "VFXPrefab(Clone)");
        // The expected spot is the camera position plus the pointer's (5, 6) with z = 10.
        Assert.Equal(s.camera.transform.position + new Vector3(5, 6, 10), vfx.transform.position);
    }

    [Fact]
    public void MenuAndHelperButtonsShowOptions()
    {
        // A frame runs first so any Start methods have run before the click.
        BowlingScene.Run(1);
        s.menu.onClick.Invoke();
        Assert.True(s.widget.activeSelf);
        // Hiding the widget between clicks proves that the helper button opens it on its own.
        s.widget.SetActive(false);
        s.helper.onClick.Invoke();
        Assert.True(s.widget.activeSelf);
    }

    [Fact]
    public void GutterLaneHiddenAfterStartAndEachClickFlipsIt()
    {
        BowlingScene.Run(1);
        Assert.False(s.lane.activeSelf);
        s.gutter.onClick.Invoke();
        Assert.True(s.lane.activeSelf);
        s.gutter.onClick.Invoke();
        Assert.False(s.lane.activeSelf);
    }

    [Fact]
    public void ScoreBoardButtonTogglesRoundListing()
    {
        // Only the first gameRound entries are listed, so the trailing 0 must not appear. Each
        // line reads "RoundN  : score", and the total reads "AllScore : 17".
        BowlingScene.Set(s.game, "gameRound", 2, "userScore", 17, "scoreBoard", new[] { 8, 9, 0 });
        BowlingScene.Run(1);
        s.board.onClick.Invoke();
        Assert.True(s.result.gameObject.activeSelf);
        Assert.Equal("Round1  : 8\nRound2  : 9\n", s.resultText.text);
        Assert.Equal("AllScore : 17", s.scoreText.text);
        s.board.onClick.Invoke();
        Assert.False(s.result.gameObject.activeSelf);
    }

    [Fact]
    public void FinalResultOpensWithRoundListing()
    {
        BowlingScene.Set(s.game, "gameRound", 1, "userScore", 8, "scoreBoard", new[] { 8 });
        // No frame is run, so ShowScore must fill and open the view by itself.
        s.ui.ShowScore();
        Assert.True(s.result.gameObject.activeSelf);
        Assert.Equal("Round1  : 8\n", s.resultText.text);
        Assert.Equal("AllScore : 8", s.scoreText.text);
    }

    [Fact]
    public void HudShowsNextRoundCappedComboAboveZeroScoreAndMarkers()
    {
        BowlingScene.Set(s.game, "gameRound", 2, "userScore", 17);
        s.ui.SetCombo(2);
        s.ui.SetDrawSpare(true);
        BowlingScene.Run(1);
        // With gameRound 2 the HUD shows the next round, "Round3". A combo of 2 reads "2 Combo".
        Assert.Equal(new[] { "Round3", "2 Combo", "UserScore : 17" }, new[] { s.round.text, s.combo.text, s.score.text });
        Assert.False(s.strike.gameObject.activeSelf);
        Assert.True(s.spare.gameObject.activeSelf);
        BowlingScene.Set(s.game, "gameRound", 10);
        s.ui.SetCombo(0);
        BowlingScene.Run(1);
        // At gameRound 10, equal to the default maxGameRound of 10, the text stays "Round10". A
        // combo of 0 gives an empty string.
        Assert.Equal(new[] { "Round10", "" }, new[] { s.round.text, s.combo.text });
    }

    [Fact]
    public void VectorSaverKeepsNewest180AndDirectionIsNewestMinusOldestKept()
    {
        VectorSaver saver = BowlingScene.Add<VectorSaver>();
        for (int i = 0; i < 200; i++)
        {
            // Saves the points (i, 2i). At i = 2 the direction is (2, 4), the newest point minus
            // (0, 0).
            saver.SavePosition(new Vector3(i, 2 * i, 0));
            if (i == 2)
            {
                Assert.Equal(new Vector3(2, 4, 0), saver.GetDirection());
            }
        }
        Assert.Equal(199, saver.GetVectorList()[0].x);
        // The newest point, 199, is at index 0. The direction (199, 398) - (20, 40) = (179, 358)
        // shows that 180 points are kept. InitVectorList then sets every entry to the zero vector.
        Assert.Equal(new Vector3(179, 358, 0), saver.GetDirection());
        saver.InitVectorList();
        Assert.All(saver.GetVectorList(), v => Assert.Equal(new Vector3(), v));
    }
}
