/*
 * Checks the game's scripts by running them in the example's scene: the constructor reopens it,
 * clearing saved values and unpausing, and then each test drives frames, touches, key presses and
 * button methods. Results are read through Game's handles, PlayerPrefs and Time.timeScale. Frame
 * lengths matter because the scripts move, fade and wait by frame time.
 */
using DigitalRuby.RainMaker;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from the example's scene, built afresh, after its first frame.
public class ScriptTests
{
    const float frame = 0.02f;

    public ScriptTests()
    {
        Engine.Open("ocean", Game.Build);
        Engine.Frame(frame);
    }

    static void Frames(int count, float seconds = frame)
    {
        for (int i = 0; i < count; i++) Engine.Frame(seconds);
    }

    static void Touch(TouchPhase phase) =>
        Engine.Frame(frame, touch: new Touch { phase = phase, position = new Vector3(500, 300, 0) }); // above (1, 0, 0)

    [Fact]
    public void PlayerMovesTowardTheHeldFingerAtItsSpeedAndNoFurther()
    {
        // Speed 5 at 0.02 s gives 0.1 a frame: the Began frame leaves x at 0 and five Moved frames
        // reach 0.5. Ten more would reach 1.5, but MoveTowards stops at the target x of 1, and
        // Stationary frames still move.
        Touch(TouchPhase.Began);
        Assert.Equal(0f, Game.player.transform.position.x);
        for (int i = 0; i < 5; i++) Touch(TouchPhase.Moved);
        Assert.Equal(0.5f, Game.player.transform.position.x, 4);
        for (int i = 0; i < 10; i++) Touch(TouchPhase.Stationary);
        Assert.Equal(1f, Game.player.transform.position.x);
        Assert.Equal(0f, Game.player.transform.position.z);
    }

    [Fact]
    public void PlayerStartStopsItsParticlesAndTheAnimatorGoesOffAfterThreeQuartersOfASecond()
    {
        // Particle systems start out playing, so false here means the player's Start stopped
        // part12.
        Assert.False(Game.player.part12.isPlaying);
        Assert.True(Game.player.part13.isPlaying);
        // Start ran in the first frame at 0.02 s, so after 37 more frames the clock reads 0.76 s
        // with the animator on, and the next frame, at 0.78 s, turns it off.
        Frames(37);
        Assert.True(Game.player.GetComponent<Animator>().enabled);
        Frames(1);
        Assert.False(Game.player.GetComponent<Animator>().enabled);
    }

    [Fact]
    public void BurstPlaysForOneSecondEvenWhilePaused()
    {
        ParticleSystem particles = Game.burst.particleSystem;
        Assert.False(particles.isPlaying);
        Game.restart.restart1();
        Game.burst.Button();
        // Paused, Engine.Frame adds nothing to particle time, so the 0.5 comes from the burst
        // script, and it stops after 1 s of real time.
        Frames(1, 0.5f);
        Assert.True(particles.isPlaying);
        Assert.Equal(0.5f, particles.time);
        Frames(1, 0.5f);
        Assert.False(particles.isPlaying);
    }

    [Fact]
    public void ReturnReloadsTheSceneFreshAndKeepsSavedValues()
    {
        player before = Game.player;
        int loads = Game.loads;
        Game.revive.Button();
        // The reload is only requested here, so loads rises only after the next frame; PlayerPrefs
        // survive it, and the rebuilt revive reads the saved 2.
        Game.back.buttn();
        Assert.Equal("return", Game.back.anim.state);
        Engine.Frame(frame);
        Assert.Equal(loads + 1, Game.loads);
        Assert.True(before == null);
        Assert.Same(Game.player.gameObject, GameObject.Find("player"));
        Assert.Equal(2, Game.revive.mon);
    }

    [Fact]
    public void SpaceBarTogglesRainAndWindAndTheSoundsFade()
    {
        Assert.Equal(0f, Game.rain.RainIntensity);
        // EnableWind defaults to true, and the demo's first frame turned it off; the last test
        // leaves it on by clearing RainScript before that frame.
        Assert.False(Game.rain.EnableWind);
        Engine.Frame(frame, KeyCode.Space);
        Assert.Equal(1f, Game.rain.RainIntensity);
        Assert.True(Game.rain.EnableWind);
        Assert.True(Game.rain.RainFallParticleSystem.isPlaying);
        AudioSource rain = Game.rain.AudioSourceRain.AudioSource, wind = Game.rain.AudioSourceWind.AudioSource;
        Assert.Equal(0f, rain.volume);
        Frames(1);
        Assert.Equal(0.02f, rain.volume, 5);
        Frames(1);
        // The numbers fit a fiftieth of the remaining gap added each frame: 0, then 0.02, then
        // 0.02 + 0.98 × 0.02 = 0.0396.
        Assert.Equal(0.0396f, rain.volume, 5);
        Assert.Equal(rain.volume, wind.volume);

        Engine.Frame(frame, KeyCode.Space);
        Assert.Equal(0f, Game.rain.RainIntensity);
        Assert.False(Game.rain.EnableWind);
        Assert.False(Game.rain.RainFallParticleSystem.isPlaying);
        float loudest = rain.volume;
        Frames(1);
        // The sound fades out rather than cutting off, so the source is still playing.
        Assert.True(rain.volume < loudest && rain.isPlaying && wind.volume < loudest);
    }

    [Fact]
    public void DemoWithoutRainScriptDoesNothing()
    {
        // Reopening before any frame lets RainScript be cleared before the demo's Start runs.
        Engine.Open("ocean", Game.Build);
        Game.demo.RainScript = null;
        Engine.Frame(frame, KeyCode.Space);
        Assert.Equal(0f, Game.rain.RainIntensity);
        Assert.True(Game.rain.EnableWind);
    }

    [Fact]
    public void PickedCharacterIsConfirmedAndItsModelRemoved()
    {
        Game.pick.n = 3;
        Game.pick.test();
        Assert.Equal(3, PlayerPrefs.GetInt("choc"));
        Game.choose.Button();
        Engine.Frame(frame);
        Assert.Equal(3, PlayerPrefs.GetInt("cc2"));
        Assert.Equal(3, PlayerPrefs.GetInt("3"));
        // Pick 3 removes the model field d, and pick 21 below removes l1.
        Assert.Equal("g a s f k h j w l q e", Game.Standing(Game.pick));

        Game.pick1.n = 21;
        Game.pick1.test();
        Game.choose1.Button();
        Engine.Frame(frame);
        Assert.Equal(21, PlayerPrefs.GetInt("choc1"));
        Assert.Equal(21, PlayerPrefs.GetInt("21"));
        Assert.Equal("g a s d f k h j w l l2 q e", Game.Standing(Game.pick1));
        Frames(1);
    }

    [Fact]
    public void ConfirmWithNothingPickedRemovesNothing()
    {
        // With nothing picked, cc is 0, so 0 is saved and no model goes.
        Game.choose.Button();
        Game.choose1.Button();
        Engine.Frame(frame);
        Assert.Equal(0, PlayerPrefs.GetInt("cc2"));
        Assert.Equal("g a s d f k h j w l q e", Game.Standing(Game.pick));
        Assert.Equal("g a s d f k h j w l l1 l2 q e", Game.Standing(Game.pick1));
    }

    [Fact]
    public void RestartsKillTheDragonAndPauseTheGame()
    {
        Game.restart.restart1();
        Assert.Equal(0f, Time.timeScale);
        Touch(TouchPhase.Began);
        // Paused, frame deltaTime is 0 and the touch leaves the player at x 0.
        Touch(TouchPhase.Moved);
        Assert.Equal(0f, Game.player.transform.position.x);

        // Unpausing by hand makes the second restart's pause visible.
        Time.timeScale = 1;
        Game.restart1.restart2();
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void ReviveAddsTwoToTheSavedTotalShowsItAndUnpauses()
    {
        Game.restart.restart1();
        Game.revive.Button();
        Assert.Equal(2, PlayerPrefs.GetInt("mon"));
        Assert.Equal("2", Game.revive.text.text);
        Assert.Equal(1f, Time.timeScale);
        // Each press adds 2 to the saved mon: 2, then 4.
        Game.revive.Button();
        Assert.Equal("4", Game.revive.text.text);
    }
}
