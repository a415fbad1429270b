/*
 * Checks track objects during a level: pipes, fans, stars, loose ground, landmines, water splashes
 * and loading bars. It also checks the crash, fail and sound-setting rules tied to them. Each test
 * runs one Game.Run script from Game.Started or Game.ToLevel1 and reads Bike1 velocity, object
 * state or printed sound, particle and ad events from the output slices.
 */
using Xunit;

public class TrackTests
{
    [Fact]
    public void PipeTurnsSeeThroughUntilTheRearWheelLeavesAndFansPush()
    {
        // The pipe stays see-through while the rear wheel is still inside, even after the front
        // wheel leaves, and turns solid once both are out.
        string output = Game.Run(Game.Started + "touch \"front wheel\" pipe\nshow pipe\ntouch \"rear wheel\" pipe\n"
            + "leave \"front wheel\" pipe\nshow pipe\nleave \"rear wheel\" pipe\nshow pipe\n"
            + "touch \"front wheel\" fan\nwait 0.1\nshow Bike1\ncall GamePlayDesign.AccButton true\nwait 0.1\nshow Bike1\n"
            + "call GamePlayDesign.AccButton false\nleave \"front wheel\" fan\nwait 0.1\nshow Bike1\n"
            + "touch \"rear wheel\" fan2\nwait 0.1\nshow Bike1\n");
        string[] pipe = output.All("show pipe"), bike = output.All("show Bike1");
        Assert.Contains("material PipeSeeThrough", pipe[0]);
        Assert.Contains("material PipeSeeThrough", pipe[1]);
        Assert.Contains("material PipeSolid", pipe[2]);
        // On a standing bike the first fan pushes only upward (x velocity exactly 0). Accelerating
        // in it adds forward speed and at least 4 more upward, and leaving it lowers the upward
        // speed.
        Assert.True(bike[0].Vector("velocity")[1] > 4, bike[0]);
        Assert.Equal(0, bike[0].Vector("velocity")[0]);
        Assert.True(bike[1].Vector("velocity")[1] > bike[0].Vector("velocity")[1] + 4, bike[1]);
        Assert.True(bike[1].Vector("velocity")[0] > 0.5f, bike[1]);
        Assert.True(bike[2].Vector("velocity")[1] < bike[1].Vector("velocity")[1], bike[2]);
        // fan2, touched by the rear wheel, throws the bike backward faster than 40.
        Assert.True(bike[3].Vector("velocity")[0] < -40, bike[3]);
    }

    [Fact]
    public void StarsAreCountedOnceAndLooseGroundFallsThenGoes()
    {
        // Touching the star plays its sound and moves the CoinSmoke particles to the star at (20,
        // 2, 0). The star is gone 0.02 s later, and only that one star is saved, as star0=1.
        string output = Game.Run(Game.Started + "touch \"front wheel\" star2\nshow CoinSmoke\nwait 0.02\nshow star2\n"
            + "hit \"rear wheel\" LooseGround\nwait 0.3\nshow LooseGround\nwait 0.3\nshow LooseGround\nwait 2\nshow LooseGround\n"
            + "touch body FinishLine\nprefs\n");
        string star = output.After("touch \"front wheel\" star2");
        Assert.Contains("sound: StarSound plays", star);
        Assert.Contains("particles: CoinSmoke play", star);
        Assert.Contains("position (20.00, 2.00, 0.00)", output.After("show CoinSmoke"));
        Assert.Contains("star2: no such object", output.After("show star2"));
        Assert.Contains("star0=1", output.After("prefs"));
        // The loose ground holds still for 0.3 s after the hit, is falling by 0.6 s and no longer
        // exists by 2.6 s.
        string[] ground = output.All("show LooseGround");
        Assert.Contains("position (0.00, 0.00, 0.00)", ground[0]);
        Assert.True(ground[1].Vector("position")[1] < 0, ground[1]);
        Assert.Contains("no such object", ground[2]);
    }

    [Fact]
    public void LandmineBlowsUpOnceFailsTheLevelAndTheCrashedBikeIgnoresItsButtons()
    {
        // The landmine is touched twice but the blast sound must play once. The crashed bike keeps
        // zero velocity despite accelerate and jump.
        string output = Game.Run(Game.Started + "touch landmine Bike1\nshow Blast\ntouch landmine Bike1\n"
            + "call GamePlayDesign.AccButton true\ncall GamePlayDesign.JumpButton\nwait 0.3\nshow landmine\nshow Bike1\nwait 0.3\nshow LevelFailPanel\n");
        Assert.Equal(1, output.Count("sound: BlastSound plays"));
        Assert.Contains("Blast: active", output.After("show Blast"));
        Assert.Contains("children Blast\n", output.After("show landmine"));
        Assert.Contains("velocity (0.00, 0.00, 0.00)", output.After("show Bike1"));
        Assert.Contains("LevelFailPanel: active", output.After("show LevelFailPanel"));
    }

    [Fact]
    public void RiderHittingTheGroundCrashesWithASoundAndFailsTheLevel()
    {
        // Two ground hits give only one crowd sound and a stopped bike, and the fail panel is up
        // 0.6 s later.
        string output = Game.Run(Game.Started + "hit body Ground\nhit body Ground\ncall GamePlayDesign.AccButton true\nwait 0.6\n"
            + "show LevelFailPanel\nshow Bike1\n");
        Assert.Equal(1, output.Count("sound: crowd at"));
        Assert.Contains("LevelFailPanel: active", output.After("show LevelFailPanel"));
        Assert.Contains("velocity (0.00, 0.00, 0.00)", output.After("show Bike1"));
    }

    [Fact]
    public void FishSplashLastsOneSecondFromTheLastHit()
    {
        // The second fish hit at 0.5 s restarts the one-second splash, so it is still on at 1.2 s
        // (0.7 s after that hit) and off at 1.6 s (1.1 s after). Bike1 in the water doesn't turn
        // it on.
        string output = Game.Run(Game.Started + "touch Water Fish\nshow Splash\nwait 0.5\ntouch Water Fish\nwait 0.7\nshow Splash\n"
            + "wait 0.4\nshow Splash\ntouch Water Bike1\nshow Splash\n");
        string[] splash = output.All("show Splash");
        Assert.Contains("Splash: active", splash[0]);
        Assert.Contains("Splash: active", splash[1]);
        Assert.Contains("Splash: inactive", splash[2]);
        Assert.Contains("Splash: inactive", splash[3]);
    }

    [Fact]
    public void SoundSettingsAreLoadedAndTheirTogglesSaved()
    {
        // With both settings saved as 0, music stays paused and the finish makes no crowd sound.
        // Toggling saves both as 1, and after restart the music plays and the crowd is heard at
        // the finish.
        string dir = Game.NewFolder("SFX=0\nBackgroundSound=0\n");
        string output = Game.Run(Game.Started + "touch body FinishLine\ncall MyAudioSettings.ToggleSaveSoundEffectsSettings\n"
            + "call MyAudioSettings.ToggleSaveBackgroundSoundSettings\nprefs\ncall GamePlayDesign.GameButtonDesign restart\nwait 4\n"
            + "touch body FinishLine\n", dir);
        Assert.Matches(@"Music paused(?![\s\S]*Music plays)", output.After("wait 6"));
        Assert.DoesNotContain("sound: crowd", output.All("touch body FinishLine")[0]);
        Assert.Contains("BackgroundSound=1\nSFX=1", output.After("prefs"));
        Assert.Contains("sound: Music plays", output.After("wait 4"));
        Assert.Contains("sound: crowd", output.All("touch body FinishLine")[1]);
    }

    [Fact]
    public void BlastParticlesStartOneFrameAfterEnableAndTheBlastGoesWhenTheyDie()
    {
        // The blast particles start only in the 0.02 s step after the blast appears. The blast is
        // still there at about 1.2 s and gone by about 1.6 s.
        string output = Game.Run(Game.Started + "touch landmine Bike1\nwait 0.02\nwait 1.2\nshow Blast\nwait 0.4\nshow Blast\n");
        Assert.DoesNotContain("particles: Blast play", output.After("touch landmine Bike1"));
        Assert.Contains("particles: Blast play", output.After("wait 0.02"));
        Assert.Contains("Blast: active", output.All("show Blast")[0]);
        Assert.Contains("Blast: no such object", output.All("show Blast")[1]);
    }

    [Fact]
    public void LoadingBarsFillThenHideThePanelOrLoadTheMenu()
    {
        // At 2 s the level loading bar is between 0.3 and 0.6. By 4.2 s it has hidden the loading
        // panel and the banner ad, and restart then loads level 3. The menu loading bar is between
        // 0.4 and 0.6 after 1 s and loads the MainMenu scene by 2.1 s.
        string output = Game.Run(Game.ToLevel1 + "call LoadLevel_splashScript.pass_loading_level 3\nwait 2\nshow Slider\n"
            + "wait 2.2\nshow LoadingPanel\ncall GamePlayDesign.GameButtonDesign restart\nwait 0.1\nshow Level3\n"
            + "call LoadLevel_splashScript.loading_menu_corotine\nwait 1\nshow Slider\nwait 1.1\n");
        Assert.Matches(@"value 0\.[3-6]", output.All("show Slider")[0]);
        Assert.Contains("LoadingPanel: inactive", output.After("show LoadingPanel"));
        Assert.Contains("ads: AdMob banner banner-id hidden", output.After("wait 2.2"));
        Assert.Contains("Level3: active", output.After("show Level3"));
        Assert.Matches(@"value 0\.[4-6]", output.All("show Slider")[1]);
        Assert.Contains("scene: MainMenu", output.After("wait 1.1"));
    }
}
