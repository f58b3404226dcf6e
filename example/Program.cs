// The example host: it plays the Unity editor's and player's part on the engine stand-in in
// stubs/. It builds the scene, runs frames of 0.02 s and turns typed commands into input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DigitalRuby.RainMaker;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Each frame passes 0.02 s of real time, which Engine.Frame scales by Time.timeScale, so while the
// game is paused scripts see a deltaTime of 0.
const float frame = 0.02f;
const string commands = "commands: frames N | space | touch X Y N | pick N | choose | pick1 N | choose1 | burst | restart | restart1 | revive | return | quit";

// Calls a button handler as a click would, then runs one frame so that scripts react, and so that
// a scene load the handler asked for happens before the state is printed.
void Press(Action button)
{
    button();
    Engine.Frame(frame);
}

// The first frame runs every Start, and that is where the rain script creates the audio sources
// State reads, so State would throw without it.
Engine.Open("ocean", Game.Build);
Engine.Frame(frame);
Console.WriteLine(commands);
Console.WriteLine(Game.State());
// Reading stops at end of input or at quit, with surrounding spaces ignored.
for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var n = new List<int>();
    // Words that are not whole numbers are left out, so the count check below fails for them.
    foreach (string word in words.Skip(1))
        if (int.TryParse(word, out int number)) n.Add(number);
    // The key is the command, a slash and the argument count, built only when every argument
    // parsed: touch 500 300 4 gives touch/3, while frames x or an empty line gives an empty key
    // and falls to default.
    switch (words.Length > 0 && n.Count == words.Length - 1 ? words[0] + "/" + n.Count : "")
    {
        case "frames/1": for (int i = 0; i < n[0]; i++) Engine.Frame(frame); break;
        case "space/0": Engine.Frame(frame, KeyCode.Space); break;
        case "touch/3":
            // The first frame begins the touch and the rest move it at the same point: touch 500
            // 300 3 gives Began, Moved, Moved, and a count of 0 runs no frame.
            for (int i = 0; i < n[2]; i++)
                Engine.Frame(frame, touch: new Touch { phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved, position = new Vector3(n[0], n[1], 0) });
            break;
        case "pick/1": Game.pick.n = n[0]; Press(Game.pick.test); break;
        case "choose/0": Press(Game.choose.Button); break;
        case "pick1/1": Game.pick1.n = n[0]; Press(Game.pick1.test); break;
        case "choose1/0": Press(Game.choose1.Button); break;
        case "burst/0": Press(Game.burst.Button); break;
        case "restart/0": Press(Game.restart.restart1); break;
        case "restart1/0": Press(Game.restart1.restart2); break;
        case "revive/0": Press(Game.revive.Button); break;
        case "return/0": Press(Game.back.buttn); break;
        // Unknown or malformed commands print the list again and skip the state line.
        default: Console.WriteLine(commands); continue;
    }
    Console.WriteLine(Game.State());
}

/// <summary>
/// Build replaces these handles on every load, so one kept from before a reload points at a
/// destroyed object that compares equal to null.
/// </summary>
public static class Game
{
    /// <summary>
    /// Rises by one on every build, reloads through SceneManager.LoadScene included.
    /// </summary>
    public static int loads;
    public static DemoScriptStartRainOnSpaceBar demo;
    public static BaseRainScript rain;
    public static player player;
    public static playerchange pick;
    public static playerchange1 pick1;
    public static characterch choose;
    public static characterch1 choose1;
    public static ps burst;
    public static revive revive;
    public static restart restart;
    public static restart1 restart1;
    public static returnendlife back;

    // Builds the scene afresh, its fields set as the inspector would; SceneManager.LoadScene calls
    // it again.
    public static void Build(string scene)
    {
        loads++;
        demo = new GameObject("RainDemo").AddComponent<DemoScriptStartRainOnSpaceBar>();
        // The demo and Game.rain share one component, so the state shows what the demo sets.
        demo.RainScript = rain = new GameObject("Rain").AddComponent<BaseRainScript>();
        rain.RainSound = new AudioClip(); // blank placeholders: no sound data
        rain.WindSound = new AudioClip();
        rain.RainFallParticleSystem = rain.gameObject.AddComponent<ParticleSystem>();

        var body = new GameObject("player");
        body.AddComponent<Animator>();
        body.AddComponent<lifedragon>();
        player = body.AddComponent<player>();
        player.speed = 5;
        foreach (FieldInfo f in typeof(player).GetFields().Where(f => f.FieldType == typeof(ParticleSystem)))
            f.SetValue(player, body.AddComponent<ParticleSystem>());
        new GameObject("body").AddComponent<lifedragon>();
        // With the camera 10 units above the origin, the screen point (500, 300) maps to x = (500
        // - 400) / 100 = 1 and z = 0.
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 10, 0);

        var canvas = new GameObject("CanvasCharacterSelectionOcean");
        choose = canvas.AddComponent<characterch>();
        choose1 = canvas.AddComponent<characterch1>();
        var fisher = new GameObject("fishingplayer");
        fisher.AddComponent<fishing>();
        fisher.AddComponent<fishing1>();
        pick = new GameObject("playerchange").AddComponent<playerchange>();
        pick1 = new GameObject("playerchange1").AddComponent<playerchange1>();
        // Each public GameObject field of both pickers gets a new object named after the field, so
        // Standing lists the survivors by field name.
        foreach (object owner in new object[] { pick, pick1 })
            foreach (FieldInfo f in Models(owner))
                f.SetValue(owner, new GameObject(f.Name));

        var buttons = new GameObject("Canvas");
        burst = buttons.AddComponent<ps>();
        burst.particleSystem = buttons.AddComponent<ParticleSystem>();
        revive = buttons.AddComponent<revive>();
        revive.text = buttons.AddComponent<Text>();
        restart = buttons.AddComponent<restart>();
        // restart, restart1 and back each get their own Animator through anim, since
        // GetComponent<Animator> on Canvas would find only the first.
        restart.anim = buttons.AddComponent<Animator>();
        restart1 = buttons.AddComponent<restart1>();
        restart1.anim = buttons.AddComponent<Animator>();
        back = buttons.AddComponent<returnendlife>();
        back.anim = buttons.AddComponent<Animator>();
    }

    static IEnumerable<FieldInfo> Models(object owner) => owner.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject));

    // The models of a playerchange or playerchange1 that still stand.
    public static string Standing(object owner) =>
        string.Join(" ", Models(owner).Where(f => (GameObject)f.GetValue(owner) != null).Select(f => f.Name));

    static string On(bool on) => on ? "on" : "off";

    /// <summary>
    /// Saved values read as 0 when never set, and volumes print with up to four decimals, such as
    /// 0.0396.
    /// </summary>
    public static string State() =>
        $"{SceneManager.GetActiveScene().name} load {loads} | rain {rain.RainIntensity} wind {On(rain.EnableWind)} falling {On(rain.RainFallParticleSystem.isPlaying)}" +
        $" sound {rain.AudioSourceRain.AudioSource.volume:0.####} wind sound {rain.AudioSourceWind.AudioSource.volume:0.####}" +
        $" | player {player.transform.position} animator {On(player.GetComponent<Animator>().enabled)}" +
        $" | choc {PlayerPrefs.GetInt("choc")} cc2 {PlayerPrefs.GetInt("cc2")} models {Standing(pick)}" +
        $" | choc1 {PlayerPrefs.GetInt("choc1")} cc3 {PlayerPrefs.GetInt("cc3")} models1 {Standing(pick1)}" +
        $" | burst {On(burst.particleSystem.isPlaying)} t {burst.particleSystem.time:0.00} | time scale {Time.timeScale} | revive '{revive.text.text}'";
}
