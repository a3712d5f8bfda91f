// The build's scenes, each made from the real scripts and wired as their fields imply, as the editor
// would. UI starts hidden unless a script shows it; checks are made at the object they belong to.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Layer masks are built as 1 &lt;&lt; layer. For example, 1 &lt;&lt; GroundLayer is 256 and 1
    /// &lt;&lt; PlayerLayer is 1024.
    /// </summary>
    public const int GroundLayer = 8, PikeLayer = 9, PlayerLayer = 10;

    public static void Register()
    {
        // The key is the build index given to LoadScene. An index with no entry here makes the
        // indexer in Step throw KeyNotFoundException.
        SceneManager.builders[0] = MenuScene;
        SceneManager.builders[1] = LevelOneScene;
        SceneManager.builders[2] = EndingScene;
        SceneManager.builders[3] = BonusScene;
        SceneManager.builders[4] = LevelTwoScene;
    }

    static GameObject Make(string name, float x = 0, float y = 0, bool shown = true)
    {
        // The GameObject constructor adds the object to the loaded scene's list. Creation order is
        // therefore the order in which Step calls scripts and Status lists objects.
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y);
        // An inactive object has its scripts skipped by Step, and Shown, Status and OverlapArea
        // ignore it.
        obj.SetActive(shown);
        return obj;
    }

    static GameObject Box(string name, float x, float y, float width, float height, int layer)
    {
        var obj = Make(name, x, y);
        obj.layer = layer;
        // The box is centred on the position. For example, Ground at (75, -1) with size 200 by 2
        // spans x from -25 to 175 and y from -2 to 0.
        obj.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return obj;
    }

    /// <summary>
    /// Every UI element gets an object of its own. It starts hidden unless shown is passed.
    /// </summary>
    static T Ui<T>(string name, bool shown = false) where T : Component, new() => Make(name, shown: shown).AddComponent<T>();

    /// <summary>A button whose click calls a method of the script on it.</summary>
    static T Button<T>(string name, Func<T, Action> onClick, bool shown = false) where T : MonoBehaviour, new()
    {
        var button = Ui<Button>(name, shown);
        // The script sits on the button's own object, so its GetComponent<Button>() returns this
        // button.
        var script = button.gameObject.AddComponent<T>();
        // onClick is bound to a method of this script instance only. Clicking calls nothing else.
        button.onClick = onClick(script);
        return script;
    }

    static Slider VolumeSlider()
    {
        var slider = Ui<Slider>("Volume");
        // Each call makes a new hidden slider named Volume, and the Sli script on it gets the
        // slider through its field.
        slider.gameObject.AddComponent<Sli>().slider = slider;
        return slider;
    }

    static void MenuScene()
    {
        Button<Fader>("Start", s => s.ButtonStartGame, true);
        Button<Bonus>("Bonus", s => s.BonusLevel, true);
        // Close starts hidden and is handed every panel piece. Authors and Options get the same
        // Image and Button plus their own Text or Slider, so one Close button serves both panels.
        var close = Button<GetUnActive>("Close", s => s.GetUActive);
        close.Button = close.GetComponent<Button>();
        close.Image = Ui<Image>("Panel");
        close.Text = Ui<Text>("AuthorsText");
        close.Slider = VolumeSlider();
        var authors = Button<AutorsClick>("Authors", s => s.GetActive, true);
        (authors.Image, authors.Button, authors.Text) = (close.Image, close.Button, close.Text);
        var options = Button<ViewOptions>("Options", s => s.GetUActive, true);
        (options.Image, options.Button, options.Slider) = (close.Image, close.Button, close.Slider);
        Button<Exit>("Exit", s => s.Close, true);
    }

    static void EndingScene()
    {
        // Ending holds two image-and-music pairs, all hidden when built. The tests expect one pair
        // to be shown, picked by Death.PlayerChoose.
        var ending = Make("Ending").AddComponent<Ending>();
        ending.Image = Ui<Image>("Ending1");
        ending.AudioClip = Ui<AudioSource>("Music1");
        ending.Image2 = Ui<Image>("Ending2");
        ending.AudioClip2 = Ui<AudioSource>("Music2");
        Button<Quit>("Menu", s => s.CloseApplication, true);
        Button<Fader2>("Bonus", s => s.Click, true);
    }

    /// <summary>What every level has: the pause menu first, the intro fade, the player, the camera and the death screen.</summary>
    static GameObject Level()
    {
        // Step calls scripts in object order, so the pause script runs ahead of the intro, player
        // and camera scripts in every frame.
        var pause = Make("Pause").AddComponent<puse>();
        var options = Button<CloseOptionsInGame>("CloseOptions", s => s.GetUActive);
        // Chained assignment gives the pause script and the in-game options close button the same
        // button, panel and slider objects.
        pause.Button = options.Button = options.GetComponent<Button>();
        pause.Image = options.Image = Ui<Image>("OptionsPanel");
        pause.Slider = options.Slider = VolumeSlider();
        var intro = Make("Intro").AddComponent<StartGame>();
        // The pause script and the intro both work on one Fade image.
        pause.Fon = intro.Fon = Ui<Image>("Fade");
        intro.Text = Ui<Text>("IntroText");
        intro.Okno = Ui<Image>("IntroWindow");
        // The player is a 1 by 2 box at the origin on the player layer, and it is active when
        // built.
        var player = intro.Player = Box("Player", 0, 0, 1, 2, PlayerLayer);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        var controller = player.AddComponent<CharacterControllerScript>();
        // Objects have no children, so the ground check and the spike check are the player's own
        // transform.
        controller.groundCheck = player.transform;
        controller.whatIsGround = 1 << GroundLayer;
        var death = player.AddComponent<Death>();
        death.groundCheck = player.transform;
        death.whatIsPike = 1 << PikeLayer;
        // The camera starts at height 20, the height TheCameraFollowsThePlayerAtHeight20 expects
        // it to keep.
        var camera = Make("Camera", 0, 20).AddComponent<FixedCamera>();
        camera.player = player;
        camera.followedCamera = camera.gameObject;
        death.DeathImage = Ui<Image>("DeathScreen");
        death.Text = Ui<Text>("DeathText");
        // Both death-screen buttons start hidden. Death gets their Button components, not the
        // scripts.
        death.ExitButton = Button<Quit>("ExitButton", s => s.CloseApplication).GetComponent<Button>();
        death.ReButton = Button<RestartScript>("ReButton", s => s.Restart).GetComponent<Button>();
        return player;
    }

    /// <summary>
    /// The ground's top edge is at y 0, level with the player's starting position.
    /// </summary>
    static void Ground() => Box("Ground", 75, -1, 200, 2, GroundLayer);

    static void LevelOneScene()
    {
        var player = Level();
        var stone = Make("Stone1", 10, 0).AddComponent<Stone>();
        // Stone1 refers to its own object, and Stone2 waits hidden at the same place. After a
        // restart the tests expect Stone2 shown and Stone1 hidden.
        stone.Stone1 = stone.gameObject;
        stone.Stone2 = Make("Stone2", 10, 0, false);
        Ground();
        // The spikes span x -16 to -14 and y -0.5 to 0.5, left of the player's start.
        Box("Spikes", -15, 0, 2, 1, PikeLayer);
        var dialogue = Make("Dialogue").AddComponent<Dialogue>();
        dialogue.Player = player.transform;

        // The first dialogue: four pages, each with the button that turns it.
        var texts = Enumerable.Range(1, 4).Select(i => Ui<Text>("D1Text" + i)).ToArray();
        // Each page's script is given its own text and button, plus the next page's text and
        // button, which are the next script's own. This forms a chain from D1Text1 to D1End.
        var first = Button<GoToSecond>("D1Next1", s => s.OnClick);
        var second = Button<SecondAnswer>("D1Next2", s => s.OnClick);
        var third = Button<ThirdAnswer>("D1Next3", s => s.OnClick);
        var end = Button<EndDialogue>("D1End", s => s.OnClick);
        // The closing script and Dialogue share the window that the dialogue opens and D1End
        // closes.
        end.Window = dialogue.Okno = Ui<Image>("D1Window");
        dialogue.Text = first.First = texts[0];
        dialogue.Button = first.This = first.GetComponent<Button>();
        first.Second = second.Second = texts[1];
        first.SecondButton = second.This = second.GetComponent<Button>();
        second.Third = third.ThisText = texts[2];
        second.ThirdButton = third.ThisButton = third.GetComponent<Button>();
        third.NextText = end.ThisText = texts[3];
        third.NextButton = end.ThisButton = end.GetComponent<Button>();

        // The second dialogue: a page, the choice between two answers, and the reply.
        var pages = Enumerable.Range(1, 3).Select(i => Ui<Text>("D2Text" + i)).ToArray();
        // The page before the choice leads to both answer buttons at once.
        var next = Button<D2B1Script>("D2Next", s => s.OnClick);
        var answer1 = Button<D2B21Skript>("D2Answer1", s => s.OnClick);
        var answer2 = Button<D2B22Sckript>("D2Answer2", s => s.OnClick);
        var close = Button<EndDialogue>("D2End", s => s.OnClick);
        close.Window = dialogue.Okno2 = Ui<Image>("D2Window");
        dialogue.Text2 = next.ThisText = pages[0];
        dialogue.Button2 = next.ThisButton = next.GetComponent<Button>();
        next.NextText = answer1.ThisText = answer2.ThisText = pages[1];
        // Both answer scripts hold both answer buttons, so either click can hide the pair. Both
        // then lead to the one reply page and D2End.
        next.NextButton = answer1.ThisButton = answer2.ThisButton = answer1.GetComponent<Button>();
        next.NextButton2 = answer1.ThisButton2 = answer2.ThisButton2 = answer2.GetComponent<Button>();
        answer1.NextText = answer2.NextText = close.ThisText = pages[2];
        answer1.NextButton2 = answer2.NextButton2 = close.ThisButton = close.GetComponent<Button>();

        // The walker's Moving script watches the first dialogue's window. The tests expect it to
        // stand still while that window is open.
        var walker = Make("Walker", 30, 0);
        walker.AddComponent<Rigidbody2D>();
        walker.AddComponent<Moving>().Window = dialogue.Okno;
    }

    static void BonusScene()
    {
        var player = Level();
        // The generator reads the player's position through the player's transform.
        var generator = Make("Generator").AddComponent<RandomGeneration>();
        generator.groundCheck = player.transform;
        // The generator starts from one 6 by 2 platform at (0, -1) and two backgrounds placed 16.3
        // apart.
        generator.Platforms = new List<GameObject> { Box("Platform", 0, -1, 6, 2, GroundLayer) };
        generator.BackGrounds = new List<GameObject> { Make("Background"), Make("Background", 16.3f) };
    }

    static void LevelTwoScene()
    {
        var player = Level();
        Ground();
        var dialogue = Make("Dialogue").AddComponent<Dialogue2>();
        dialogue.Player = player.transform;
        dialogue.Okno = Ui<Image>("LastWindow");
        var last = Button<LastDialogue>("LastNext", s => s.Click);
        dialogue.Button = last.GetComponent<Button>();
        // LastDialogue holds eight pages, Page0 to Page7. Dialogue2 shows only the first.
        last.Texts = Enumerable.Range(0, 8).Select(i => Ui<Text>("Page" + i)).ToArray();
        dialogue.Text = last.Texts[0];

        var lift = Make("Lift", 60, 0);
        lift.AddComponent<Rigidbody2D>();
        // The crate starts one unit above the lift. TheLiftBouncesWithTheCrate expects that gap to
        // hold every frame.
        lift.AddComponent<PlatformMoving>().Body = Make("Crate", 60, 1).AddComponent<Rigidbody2D>();
        var ferry = Make("Ferry", 20, 0);
        ferry.AddComponent<Rigidbody2D>();
        var carrier = ferry.AddComponent<PlatformMovingHorisontal>();
        carrier.groundCheck = ferry.transform;
        // The ferry checks for ground at its own position on the player's layer, mask 1024, so its
        // ground test finds the player standing on it.
        carrier.whatIsGround = 1 << PlayerLayer;
        carrier.Player = player.GetComponent<Rigidbody2D>();
    }
}
