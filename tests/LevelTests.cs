/*
 * Drives the game through Game.Run scripts of text commands (call, wait, show, touch, hit, key,
 * tilt, prefs) and checks the printed state of level play. Each test builds one script, sometimes
 * on a prefs folder made by Game.NewFolder, and runs it. It then cuts the output with After, for
 * the text that follows a command, or with All, for one slice per copy of that command in script
 * order. Because of that, an All index must match where the command sits in the script. Vector
 * reads the numbers of a labelled vector out of a slice, so movement can be compared numerically
 * instead of as text.
 */
using Xunit;

public class LevelTests
{
    [Fact]
    public void LevelSetsUpThatLevelBikeFloorAndCheckpoints()
    {
        // With bikes=2 saved, level 12 is expected to turn on the third bike, the second floor and
        // the second checkpoint set while every level 1 object stays off. That ties level 12 to
        // floor and checkpoint set 2.
        string output = Game.Run(Game.ToMenu + "call MainMenu.LevelSelection 12\nwait 0.5\nshow Level12\nshow Level1\nshow Floor1\n"
            + "show Floor2\nshow Bike3\nshow Lvl2Chks1\nshow Lvl1Chks1\nshow Lives\nshow LivesLeft\nshow Continue\nshow WatchVideo\n",
            Game.NewFolder("bikes=2\n"));
        Assert.Contains("Level12: active", output.After("show Level12"));
        Assert.Contains("Level1: inactive", output.After("show Level1"));
        Assert.Contains("Floor1: inactive", output.After("show Floor1"));
        Assert.Contains("Floor2: active", output.After("show Floor2"));
        // An x of -47 is the start position that the continue and restart tests below also check.
        Assert.Contains("Bike3: active, position (-47.00, 0.00, 0.00)", output.After("show Bike3"));
        Assert.Contains("Lvl2Chks1: active", output.After("show Lvl2Chks1"));
        Assert.Contains("Lvl1Chks1: inactive", output.After("show Lvl1Chks1"));
        // Lives and LivesLeft carry the same count, one as a bare number and one with an "x "
        // prefix.
        Assert.Contains("text \"8\"", output.After("show Lives"));
        Assert.Contains("text \"x 8\"", output.After("show LivesLeft"));
        Assert.Contains("Continue: active", output.After("show Continue"));
        Assert.Contains("WatchVideo: inactive", output.After("show WatchVideo"));
    }

    [Fact]
    public void CountdownTurnsTheSignalGreenThenTheTimerRunsUntilTheFinish()
    {
        // The waits add up to a timeline: 0.5 s shows "3", 1.5 s "2", 2.5 s "1", 3.0 s "GO!" with
        // the HUD still off, and 3.5 s hides the countdown, turns the signal green and shows the
        // HUD. Then 2.5 s later the timer reads 00:02.
        string output = Game.Run(Game.ToMenu + "call MainMenu.LevelSelection 1\nwait 0.5\nshow Countdown\nwait 1\nshow Countdown\n"
            + "wait 1\nshow Countdown\nwait 0.5\nshow Countdown\nshow HUD\nwait 0.5\nshow Countdown\nshow Signal\nshow HUD\n"
            + "wait 2.5\nshow Timer\ntouch body FinishLine\nwait 2\nshow Timer\n");
        string[] countdown = output.All("show Countdown");
        Assert.Contains("text \"3\"", countdown[0]);
        Assert.Contains("text \"2\"", countdown[1]);
        Assert.Contains("text \"1\"", countdown[2]);
        Assert.Contains("text \"GO!\"", countdown[3]);
        Assert.Contains("HUD: inactive", output.All("show HUD")[0]);
        Assert.Contains("Countdown: inactive", countdown[4]);
        Assert.Contains("material SignalGreen", output.After("show Signal"));
        Assert.Contains("HUD: active", output.All("show HUD")[1]);
        // The same 00:02 two seconds after the finish line is touched shows that the touch stops
        // the clock.
        Assert.Contains("text \"00:02\"", output.All("show Timer")[0]);
        Assert.Contains("text \"00:02\"", output.All("show Timer")[1]);
    }

    [Fact]
    public void EscapePausesWithAnAdAndResumesAndKeyBHidesTheHud()
    {
        // Escape after 1.1 s opens the pause panel, hides the HUD and, 0.3 s later, brings an
        // interstitial ad. The second Escape closes the panel again.
        string output = Game.Run(Game.Started + "wait 1.1\nkey Escape\nshow LevelPausePanel\nshow HUD\nwait 0.3\nshow Timer\n"
            + "wait 2\nshow Timer\nkey Escape\nshow LevelPausePanel\nshow HUD\nwait 1\nshow Timer\nkey B\nshow HUD\n");
        Assert.Contains("LevelPausePanel: active", output.All("show LevelPausePanel")[0]);
        Assert.Contains("HUD: inactive", output.All("show HUD")[0]);
        Assert.Contains("ads: AdMob interstitial interstitial-id shown", output.After("wait 0.3"));
        string[] timer = output.All("show Timer");
        // Equal readings taken two seconds apart prove the timer is frozen while paused, and the
        // differing third reading proves it runs again after resuming.
        Assert.Equal(timer[0], timer[1]);
        Assert.Contains("LevelPausePanel: inactive", output.All("show LevelPausePanel")[1]);
        Assert.Contains("HUD: active", output.All("show HUD")[1]);
        Assert.NotEqual(timer[1], timer[2]);
        // The last HUD slice comes after key B, so B alone hides the HUD during play.
        Assert.Contains("HUD: inactive", output.All("show HUD")[2]);
    }

    [Fact]
    public void ButtonsAccelerateBrakeLeanJumpAndBoostTheBike()
    {
        // Each button is held for a fixed time and then released before the next, so every Bike1
        // slice reflects one input. Jump and nitro are pressed in the same step.
        string output = Game.Run(Game.Started + "call GamePlayDesign.AccButton true\nwait 1\nshow Bike1\n"
            + "call GamePlayDesign.AccButton false\ncall GamePlayDesign.BrakeingButton true\nwait 1\nshow Bike1\n"
            + "call GamePlayDesign.BrakeingButton false\ncall GamePlayDesign.LeftButton true\nwait 0.2\nshow Bike1\n"
            + "call GamePlayDesign.LeftButton false\ncall GamePlayDesign.RightButton true\nwait 0.4\nshow Bike1\n"
            + "call GamePlayDesign.JumpButton\ncall GamePlayDesign.NosButton\nwait 0.02\nshow Bike1\nwait 0.02\nshow Bike1\n");
        string[] bike = output.All("show Bike1");
        float[] driven = bike[0].Vector("velocity"), braked = bike[1].Vector("velocity");
        Assert.True(driven[0] > 15, bike[0]);
        Assert.True(bike[0].Vector("position")[0] > -47);
        // Braking for one second from the driven speed must keep the bike moving forward but at
        // under half that speed. For example, 20 driven must end between 0 and 10.
        Assert.True(braked[0] > 0 && braked[0] < driven[0] / 2, bike[1]);
        // Left gives a positive z spin and right a negative one, which the tilt test relies on to
        // tell which input won.
        Assert.True(bike[2].Vector("spin")[2] > 0, bike[2]);
        Assert.True(bike[3].Vector("spin")[2] < 0, bike[3]);
        float[] boosted = bike[4].Vector("velocity");
        Assert.InRange(boosted[1], 5.5f, 6);
        // Nitro must add more than 9 to the forward speed over the braked value within one 0.02 s
        // step.
        Assert.True(boosted[0] > braked[0] + 9, bike[4]);
        Assert.InRange(bike[5].Vector("velocity")[1], 5.5f, boosted[1]); // one impulse each
    }

    [Fact]
    public void TiltSteersOnlyInTiltModeAndTheModeIsSaved()
    {
        // All three runs share this folder, so the control mode saved by one run is read by the
        // next.
        string dir = Game.NewFolder();
        string ride = "call MainMenu.LevelSelection 1\nwait 4\ncall GamePlayDesign.LeftButton true\ntilt 1\nwait 0.2\nshow Bike1\n";
        // In the default button mode, tilting alone leaves the z spin at exactly zero.
        string output = Game.Run(Game.Started + "tilt 1\nwait 0.2\nshow Bike1\n", dir);
        Assert.Equal(0, output.After("show Bike1").Vector("spin")[2]);
        // The ride holds LeftButton, which gives positive spin, and tilts at the same time. A
        // negative spin here means tilt overrides the button once control="true" is saved.
        output = Game.Run(Game.ToMenu + "call MainMenu.MainMenuButtons control\nshow TiltImage\nprefs\n" + ride, dir);
        Assert.Contains("TiltImage: active", output.After("show TiltImage"));
        Assert.Contains("control=\"true\"", output.After("prefs"));
        Assert.True(output.After("show Bike1").Vector("spin")[2] < 0);
        // A second press of control switches back and saves control="false". The left button then
        // wins and the spin turns positive.
        output = Game.Run(Game.ToMenu + "call MainMenu.MainMenuButtons control\nshow ButtonsImage\nprefs\n" + ride, dir);
        Assert.Contains("ButtonsImage: active", output.After("show ButtonsImage"));
        Assert.Contains("control=\"false\"", output.After("prefs"));
        Assert.True(output.After("show Bike1").Vector("spin")[2] > 0);
    }

    [Fact]
    public void FailedLevelShowsThePanelWithAnAdEverySecondFailThenContinueRestartAndHome()
    {
        // The first fail is a landmine, the second a ground hit. The fail panel is still off 0.4 s
        // after the blast and on by 0.7 s.
        string output = Game.Run(Game.Started + "touch landmine Bike1\nwait 0.4\nshow LevelFailPanel\nwait 0.3\nshow LevelFailPanel\n"
            + "call GamePlayDesign.GameButtonDesign continue\nwait 0.1\nshow Lives\nshow Bike1\nhit body Ground\nwait 1\n"
            + "call GamePlayDesign.GameButtonDesign restart\nwait 0.1\nshow Lives\ncall GamePlayDesign.GameButtonDesign home\nwait 0.1\n");
        Assert.Contains("LevelFailPanel: inactive", output.All("show LevelFailPanel")[0]);
        Assert.Contains("LevelFailPanel: active", output.All("show LevelFailPanel")[1]);
        // Only the second fail brings an interstitial ad, so the first fail's "wait 0.3" slice
        // must not contain one.
        Assert.DoesNotContain("interstitial-id shown", output.All("wait 0.3")[0]);
        Assert.Contains("text \"1\"", output.All("show Lives")[0]);
        // Continue puts the bike back at the -47 start, since no checkpoint was passed.
        Assert.Contains("position (-47.00", output.After("show Bike1"));
        Assert.Contains("ads: AdMob interstitial interstitial-id shown", output.After("wait 1"));
        Assert.Contains("text \"2\"", output.All("show Lives")[1]);
        // The third "wait 0.1" slice follows home, which loads the Splash scene.
        Assert.Contains("scene: Splash", output.All("wait 0.1")[2]);
    }

    [Fact]
    public void ContinueStartsAtThePassedCheckpointAndRestartDoesNot()
    {
        // Touching checkpoint Lvl13Chks2 before dying makes continue respawn at x 200. Restart
        // after the second death ignores the checkpoint and returns to -47.
        string output = Game.Run(Game.Started + "touch body Lvl13Chks2\ntouch landmine Bike1\nwait 1\n"
            + "call GamePlayDesign.GameButtonDesign continue\nwait 0.1\nshow Bike1\ntouch landmine Bike1\nwait 1\n"
            + "call GamePlayDesign.GameButtonDesign restart\nwait 0.1\nshow Bike1\n");
        Assert.Contains("position (200.00, 0.00, 0.00)", output.All("show Bike1")[0]);
        Assert.Contains("position (-47.00, 0.00, 0.00)", output.All("show Bike1")[1]);
    }

    [Fact]
    public void FinishSavesStarsUnlocksTheNextLevelAndShowsTheCompletePanel()
    {
        // Stars count for either wheel: two stars give star0=2 and levels=1, saved as soon as the
        // finish line is touched. The complete panel appears between 1.9 and 2.2 s after the
        // finish.
        string output = Game.Run(Game.Started + "touch \"front wheel\" star1\ntouch \"rear wheel\" star2\ntouch body FinishLine\n"
            + "prefs\nwait 1.9\nshow LevelCompletePanel\nwait 0.3\nshow LevelCompletePanel\nshow CompleteCamera\n"
            + "call GamePlayDesign.GameButtonDesign next\nwait 6\nshow LevelsPanel\nshow LevelButton2\nshow LevelButton1Star2\nshow LevelButton1Star3\n");
        Assert.Contains("sound: crowd", output.After("touch body FinishLine"));
        Assert.Contains("levels=1\nstar0=2", output.After("prefs"));
        Assert.Contains("LevelCompletePanel: inactive", output.All("show LevelCompletePanel")[0]);
        Assert.Contains("LevelCompletePanel: active", output.All("show LevelCompletePanel")[1]);
        Assert.Contains("ads: AdMob interstitial interstitial-id shown", output.After("wait 0.3"));
        Assert.Contains("CompleteCamera: active", output.After("show CompleteCamera"));
        Assert.Contains("LevelsPanel: active", output.After("show LevelsPanel"));
        Assert.Contains("interactable True", output.After("show LevelButton2"));
        // star0 belongs to LevelButton1: a score of 2 fills its second star and leaves the third
        // empty.
        Assert.Contains("sprite StarFull", output.After("show LevelButton1Star2"));
        Assert.Contains("sprite StarEmpty", output.After("show LevelButton1Star3"));
    }

    [Fact]
    public void ReplayingAnOldLevelWithFewerStarsKeepsTheBetterScoreAndTheUnlockedLevels()
    {
        // Level 2 is finished with no stars while star1=3 and levels=5 are saved. Both values are
        // expected unchanged, so a worse run never lowers the score or the unlocked count.
        string output = Game.Run(Game.ToMenu + "call MainMenu.LevelSelection 2\nwait 4\ntouch body FinishLine\nprefs\n",
            Game.NewFolder("levels=5\nstar1=3\n"));
        Assert.Contains("levels=5\nstar1=3", output.After("prefs"));
    }

    [Fact]
    public void InAppRewardSavesTenLivesAndReloadsTheLevel()
    {
        // The reward reloads scene2 and both shows and saves 10 lives.
        string output = Game.Run(Game.ToLevel1 + "call GamePlayDesign.InappReward\nwait 0.1\nshow Lives\nprefs\n");
        Assert.Contains("scene: scene2", output.After("wait 0.1"));
        Assert.Contains("text \"10\"", output.After("show Lives"));
        Assert.Contains("lives=10", output.After("prefs"));
    }
}
