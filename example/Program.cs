// The start: runs the bowling scene through every job at 60 frames a second, as Unity's player does.
using UnityEngine;

BowlingScene s = new BowlingScene();

// Touch effects are counted by the "(Clone)" name that copies get. The Rigidbody listing shows the
// main ball and any split copies.
void Show(string step)
{
    Console.WriteLine($"-- {step}\ncamera {s.camera.transform.position}, ball controller {s.controller.gameObject.activeSelf}, info view {s.info.activeSelf}, gauge {s.bar.fillAmount}, cut-in {s.cutIn.gameObject.activeSelf}, options {s.widget.activeSelf}, gutter lane {s.lane.activeSelf}, touch effects {GameObject.scene.Count(o => o.name == "VFXPrefab(Clone)")}");
    Console.WriteLine($"HUD: {s.round.text} | {s.combo.text} | {s.score.text} | strike {s.strike.gameObject.activeSelf}, spare {s.spare.gameObject.activeSelf}");
    foreach (GameObject ball in GameObject.scene.Where(o => o.GetComponent<Rigidbody>() != null))
    {
        Console.WriteLine($"{ball.name} at {ball.transform.position}, force {ball.GetComponent<Rigidbody>().force}");
    }
    if (s.result.gameObject.activeSelf)
    {
        Console.WriteLine($"result view:\n{s.resultText.text}{s.scoreText.text}");
    }
}

// 30 frames are half a second; 150 more bring the total to 3 seconds, the point where the tests
// expect the fly-in to be done.
BowlingScene.Run(30);
Show("fly-in, half a second");
BowlingScene.Run(150);
Show("fly-in done");
Input.mouseHeld = true;
// The mouse is held for 30 frames while the pointer moves up. The throw happens on the release
// frame at the next Run, when BallController sees dragging with no button held.
for (int i = 0; i < 30; i++)
{
    Input.mousePosition = new Vector3(200 + i, 100 + 10 * i, 0);
    BowlingScene.Run(1);
}
Input.mouseHeld = false;
BowlingScene.Run(1);
Show("drag from (200, 100) to (229, 390), release");
s.deathBlow.onClick.Invoke();
Show("death blow button");
s.cutIn.Stop();
s.menu.onClick.Invoke();
Show("cut-in stopped; menu button");
// The widget is hidden by hand so the next Show proves that the helper button opens it again.
s.widget.SetActive(false);
s.helper.onClick.Invoke();
s.gutter.onClick.Invoke();
Show("options hidden; helper and gutter buttons");
// Private GameParameter fields are written by reflection: two rounds, scores 8 and 9, total 17.
BowlingScene.Set(s.game, "gameRound", 2, "userScore", 17, "scoreBoard", new[] { 8, 9 });
s.ui.SetCombo(2);
s.ui.SetDrawStrike(true);
s.board.onClick.Invoke();
// The tests read the HUD texts only after a frame, so one is run before Show.
BowlingScene.Run(1);
Show("two rounds played, combo 2, strike; score board button");
s.board.onClick.Invoke();
Show("score board button again");
s.ui.ShowScore();
Show("final result");
// The mobile path is driven by touchCount rather than the mouse button.
Application.isMobilePlatform = true;
Input.touchCount = 1;
Input.mousePosition = new Vector3(300, 200, 0);
BowlingScene.Run(1);
Show("a touch on mobile at (300, 200)");
