// The host's part of the Unity player: it builds each scene from the game's own components, with the
// values that an inspector would hold. Blank sprites stand for the art.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of each scene by name, and Host calls Build through BuildScene while it loads
/// a scene. Every scene but Level gets a Menu object with goLevel; MainMenu adds music, a sound
/// button and 21 level buttons, Character adds 22 character images, and About or any other name
/// gets only the Menu. BuildLevel makes 21 level prefabs, hands them to mainLevel, and then lays
/// out the map, player, hole, camera and the three end screens.
/// </summary>
public static class Scenes
{
    // By build index: Application.LoadLevel(0) opens MainMenu.
    public static readonly string[] Names = { "MainMenu", "Level", "Character", "About" };

    /// <summary>
    /// Host.LoadScene runs this with its building flag set, so Awake waits until every object of
    /// the scene exists and can be found.
    /// </summary>
    public static void Build(string name)
    {
        if (name == "Level")
        {
            // Returning here keeps the Level scene free of a Menu object, so it has no goLevel.
            BuildLevel();
            return;
        }
        var menu = new GameObject("Menu");
        menu.AddComponent<goLevel>();
        if (name == "MainMenu")
        {
            menu.AddComponent<Animator>();
            menu.AddComponent<SlideToLevels>();
            var music = new GameObject("Music");
            music.AddComponent<AudioSource>();
            music.AddComponent<sound>();
            SoundButton();
            // The buttons are named Level1 to Level21, the names the menu tests look up, and
            // getTime and ComletedLevel both get the same n; CompletedObject points back at the
            // button itself.
            for (int n = 1; n <= 21; n++)
            {
                var button = new GameObject("Level" + n);
                button.AddComponent<Toggle>();
                button.AddComponent<Image>();
                button.AddComponent<Text>();
                button.AddComponent<getTime>().numberLevel = n;
                var completed = button.AddComponent<ComletedLevel>();
                completed.numberLevel = n;
                completed.CompletedObject = button;
            }
        }
        if (name == "Character")
            for (int i = 0; i <= 21; i++)
            {
                var character = new GameObject("Character" + i);
                character.AddComponent<Image>();
                character.AddComponent<UnlockCharacter>().numberLevel = i;
            }
    }

    static void BuildLevel()
    {
        var main = new GameObject("Level").AddComponent<mainLevel>();
        for (int n = 1; n <= 21; n++)
        {
            // Host.Prefab takes the object out of Host.objects, so it gets no Awake or Update and
            // GameObject.Find misses it until a copy is instantiated.
            var prefab = Host.Prefab("level" + n);
            var config = prefab.AddComponent<configLevels>();
            // Level 1 gets 20 s with a 7 s target, and level 20 gets 115 s with a 45 s target.
            config.timeLevel = 15 + 5 * n;
            config.topTime = 5 + 2 * n;
            // This needs mainLevel to have public fields named level1 to level21; another name
            // gives a null FieldInfo and the load throws.
            typeof(mainLevel).GetField("level" + n).SetValue(main, prefab);
        }
        main.Tutorial = new GameObject("Tutorial");
        // Inactive from the start, so GameObject.Find returns null until something activates it.
        main.Tutorial.SetActive(false);
        // Before the Map, so that moveMap's Escape has the last word on timeScale in its frame.
        Make<Text>("Timer").AddComponent<timeManager>();
        var map = new GameObject("Map").AddComponent<moveMap>();
        map.speed = 100;
        map.direction = new Vector3(0, 0, 1);
        main.DirectionGravity = new GameObject("Gravity");
        // As a child at local (0, -9.81, 0), its world position turns with the Map; with the Map
        // at -120° it sits at about (-8.5, 4.9, 0).
        main.DirectionGravity.transform.parent = map.transform;
        main.DirectionGravity.transform.localPosition = new Vector3(0, -9.81f, 0);
        main.DirectionGravity.AddComponent<gravity>();
        main.player = new GameObject("player");
        main.player.transform.position = new Vector3(2, 1, 0);
        main.player.AddComponent<Collider2D>();
        main.hole = new GameObject("hole");
        main.hole.AddComponent<touchHole>();
        main.hole.AddComponent<moveHole>();
        var camera = new GameObject("Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<lookPlayer>();
        Make<ParticleSystem>("Particles").AddComponent<timeParticleSystem>();
        SoundButton();

        // The win and complete screens each get their own Next and Replay objects, and
        // GameObject.Find returns the first active one in Host.objects, which is the win screen's.
        Screen<CallWinScreen>("WinScreen");
        Make<GetWinTime>("WinTime").AddComponent<Text>();
        Make<GetTopTimeLevel>("WinTopTime").AddComponent<Text>();
        Make<restartGame>("Next");
        Make<restartGame>("Replay").GetComponent<restartGame>().minus = 1;
        Screen<CallCompleteLevelScene>("CompleteScreen");
        Make<getwintime1>("CompleteTime").AddComponent<Text>();
        Make<getwintimetop1>("CompleteTopTime").AddComponent<Text>();
        Make<restartGame>("Next");
        Make<restartGame>("Replay").GetComponent<restartGame>().minus = 1;
        Screen<CallLoseScreen>("LoseScreen").AddComponent<test>().button = new GameObject("Bonus");
        Make<restartGame>("Restart");
    }

    static GameObject Make<T>(string name) where T : Component, new()
    {
        var o = new GameObject(name);
        o.AddComponent<T>();
        return o;
    }

    /// <summary>
    /// The Animator goes on the same object as T, which is where the Call*Screen scripts look for
    /// it in Awake.
    /// </summary>
    static GameObject Screen<T>(string name) where T : Component, new()
    {
        var screen = Make<Animator>(name);
        screen.AddComponent<T>();
        return screen;
    }

    static void SoundButton()
    {
        var button = Make<Image>("SoundButton");
        // Index 0 is the music-on art and index 1 the music-off art; the tests expect musicOff
        // once the volume is 0.
        button.AddComponent<switchSoundSprite>().sprites = new[] { new Sprite("musicOn"), new Sprite("musicOff") };
    }
}
