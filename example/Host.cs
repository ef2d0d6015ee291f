// The example host: it does the engine's part that a Unity scene would (builds blank placeholder
// objects and wires their fields, runs frames, feeds input) on the engine stand-in in stubs/.
// Each location sits around its own camera: the menu at x 0, Game 1 at x 100, Game 2 at x 200.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FenveFen;
using UnityEngine;
using UnityEngine.UI;
using Сircus;

public static class Host
{
    const float FrameTime = 1f / 30f;
    public static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>();
    static GameObject root;
    static AudioClip eventClip;

    public static void Main()
    {
        Build();
        string line;
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    /// <summary>Resets the engine stand-in and builds the scene, each field wired before its object wakes.</summary>
    public static void Build()
    {
        Engine.Reset();
        objects.Clear();
        root = new GameObject("scene");
        root.SetActive(false);
        Application.bundleIdentifier = "com.example.circus";

        C_Sound sound = Make<C_Sound>("sound", null, 0, 0);
        sound.mh_audioAction = Make<AudioSource>("audioAction", null, 0, 0);
        sound.mh_audioAction2 = Make<AudioSource>("audioAction2", null, 0, 0);
        sound.mh_audioAction3 = Make<AudioSource>("audioAction3", null, 0, 0);
        for (int i = 0; i < 26; i++)
            sound.ml_clips.Add(new AudioClip("clip" + i));

        C_Menu menu = Make<C_Menu>("menu", null, 0, 0);
        menu.m_MainCamera = Make<Camera>("menuCamera", null, 0, 0);
        menu.ml_bannerIds.AddRange(new[] { "banner-a", "banner-b" });
        Button("play", 0, 0, C_Enums.me_ButtonType.Game1, "buttons");

        C_Game1 game1 = Make<C_Game1>("game1", null, 100, 0);
        game1.m_MainCamera = Make<Camera>("game1Camera", null, 100, 0, typeof(Animator));
        game1.m_cameraAnim = game1.m_MainCamera.GetComponent<Animator>();
        game1.mh_grand = Make<Animator>("grand", null, 99, -1).transform;
        game1.m_left = Make("left", null, 99, -1).transform;
        game1.m_center = Make("center", null, 100, -1).transform;
        game1.m_poinItem = Make("itemPoint", null, 100, -2).transform;
        game1.mh_box = Make("box", null, 100, -2).transform;
        game1.mp_oblako = Make("cloud", null, 100, 10);
        Make("baloon_0", game1.mp_oblako.transform, 100, 11);
        for (int i = 0; i < 3; i++)
        {
            C_Pers pers = Make<C_Pers>("clown" + i, null, 98 + 2 * i, 1, typeof(Animator));
            pers.m_startPos = Make("clownStart" + i, null, 98 + 2 * i, 2).transform;
            C_Item item = Make<C_Item>("item" + i, null, 99 + i, -3, typeof(SpriteRenderer), typeof(BoxCollider));
            item.gameObject.tag = "item";
            item.mc_pers = pers;
            game1.ml_pers.Add(pers);
            game1.ml_items.Add(item);
            game1.ml_itemInBox.Add(Make("itemInBox" + i, null, 100, -2));
        }
        Button("back1", 96, 4, C_Enums.me_ButtonType.Back, "buttons");

        C_Game2 game2 = Make<C_Game2>("game2", null, 200, 0);
        game2.m_MainCamera = Make<Camera>("game2Camera", null, 200, 0);
        Button("back2", 196, 4, C_Enums.me_ButtonType.Back, "buttons");
        Button("clownButton", 200, 0, C_Enums.me_ButtonType.Game1, "buttonPers");

        Make<KeyListener>("keyListener", null, 0, 0);
        QuitMenu quit = Make<QuitMenu>("quitMenu", null, 0, 0);
        quit.PanelRaycaster = Make<GraphicRaycaster>("quitCanvas", null, 0, 0);
        quit.BackPanel = Make<Image>("quitBack", null, 0, 0);
        quit.BackObject = quit.BackPanel.gameObject;
        quit.QuitMenuPanel = Make<RectTransform>("quitPanel", null, 0, 0);

        SettingsPanel settings = Make<SettingsPanel>("settings", null, 0, 0);
        settings.pannel = Make<RectTransform>("settingsPanel", null, 0, 0);
        CanvasBlocker blocker = Make<CanvasBlocker>("blocker", null, 0, 0);
        settings.blocker = blocker.gameObject;

        SlidingPanel langPanel = Make<SlidingPanel>("langPanel", null, 0, 0, typeof(RectTransform));
        langPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(200, 300);
        langPanel.slide_direction = new Vector2(0, 1);
        langPanel.Rotator = Make<RectTransform>("langArrow", null, 0, 0);
        ScrollRect scroll = Make<ScrollRect>("langScroll", langPanel.transform, 0, 0, typeof(RectTransform));
        scroll.content = Make<RectTransform>("langContent", scroll.transform, 0, 0);
        foreach (Languages.Language lang in Enum.GetValues(typeof(Languages.Language)))
        {
            LangToggle toggle = Make<LangToggle>("lang" + lang, scroll.content, 0, 0, typeof(RectTransform), typeof(Toggle), typeof(AudioSource), typeof(ButtonClickSound));
            toggle.lang = lang;
            toggle.GetComponent<ButtonClickSound>().click_clip = new AudioClip("click");
        }

        LikeButton like = Make<LikeButton>("like", null, 0, 0);
        PN_CanvasCompatibility push = Make<PN_CanvasCompatibility>("push", null, 0, 0);
        AnimationEventExample animation = Make<AnimationEventExample>("animationEvent", null, 0, 0, typeof(AudioSource));
        animation.audioSource = animation.GetComponent<AudioSource>();
        eventClip = new AudioClip("eventClip");
        C_AnimEvent circusEvent = Make<C_AnimEvent>("circusAnimEvent", null, 0, 0);
        circusEvent.mh_bear = Make("bear", null, 0, 0);
        circusEvent.mh_dino = Make("dino", null, 0, 0);
        circusEvent.mh_box = Make("boxCopy", null, 0, 0);
        circusEvent.mh_bearOrig = Make("bearOrig", null, 0, 0);
        circusEvent.mh_dinoOrig = Make("dinoOrig", null, 0, 0);
        circusEvent.mh_boxOrig = Make("boxOrig", null, 0, 0);
        circusEvent.mh_kotOrig = Make("kotOrig", null, 0, 0);
        circusEvent.mh_zayOrig = Make("zayOrig", null, 0, 0);

        buttons["settings"] = settings.OpenSettingsPannel;
        buttons["blocker"] = blocker.Click;
        buttons["quit-ok"] = quit.OkPressed;
        buttons["quit-cancel"] = quit.CancelPressed;
        buttons["lang"] = langPanel.ShowMenu;
        buttons["like"] = like.Action;
        buttons["news"] = push.NewsBtn;
        buttons["action"] = push.ActionBtn;

        root.SetActive(true);
        Engine.Frame(FrameTime);
    }

    /// <summary>Runs one command line, then the frames it takes.</summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        Func<int, float> number = i => float.Parse(words[i], CultureInfo.InvariantCulture);
        Func<int, Vector3> point = i => new Vector3(number(i), number(i + 1), 0);
        try
        {
            switch (words[0])
            {
                case "click":
                case "drag":
                    Vector3 from = point(1), to = point(words[0] == "drag" ? 3 : 1);
                    Engine.PressMouse(from);
                    Frames(1);
                    Engine.ReleaseMouse(to);
                    break;
                case "key":
                    Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
                    break;
                case "wait":
                    Frames((int)Math.Round(number(1) / FrameTime) - 1);
                    break;
                case "press":
                    buttons[words[1]]();
                    break;
                case "toggle":
                    Toggle toggle = objects["lang" + Enum.Parse<Languages.Language>(words[1])].GetComponent<Toggle>();
                    toggle.isOn = !toggle.isOn;
                    break;
                case "event":
                    objects["animationEvent"].SendMessage(words[1], eventClip);
                    objects["circusAnimEvent"].SendMessage(words[1], eventClip);
                    break;
                case "push":
                    ObtavelPushService.Instance.OnMessageReceived(words[1], words[2]);
                    break;
                case "show":
                    Transform t = objects[words[1]].transform;
                    Console.WriteLine(words[1] + ": active " + t.gameObject.activeSelf + ", position " + t.position + ", scale " + t.localScale);
                    return;
                default:
                    Console.WriteLine("unknown command, skipped: " + line);
                    return;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is KeyNotFoundException || e is IndexOutOfRangeException)
        {
            Console.WriteLine("bad command, skipped: " + line);
            return;
        }
        Frames(1);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(FrameTime);
    }

    static GameObject Make(string name, Transform parent, float x, float y, params Type[] components)
    {
        GameObject go = new GameObject(name, components.Where(t => t == typeof(RectTransform)).ToArray());
        go.transform.parent = parent ?? root.transform;
        go.transform.position = new Vector3(x, y, 0);
        foreach (Type type in components.Where(t => t != typeof(RectTransform)))
            go.AddComponent(type);
        objects[name] = go;
        return go;
    }

    static T Make<T>(string name, Transform parent, float x, float y, params Type[] components) where T : Component
    {
        return Make(name, parent, x, y, components.Append(typeof(T)).ToArray()).GetComponent<T>();
    }

    static void Button(string name, float x, float y, C_Enums.me_ButtonType type, string tag)
    {
        C_Buttons button = Make<C_Buttons>(name, null, x, y, typeof(BoxCollider));
        button.m_ButtonType = type;
        button.gameObject.tag = tag;
    }
}
