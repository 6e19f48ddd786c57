// The example host: plays the Unity player for the game's scripts on the stand-in engine. It builds
// the splash scene, runs frames in real time until the UI scene, then reads one command a line
// (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// The screen OpenResult made last: the next OpenResult destroys it and open upload reads it,
    /// so an upload needs a result opened first.
    /// </summary>
    private static ResultController lastResult;

    public static void Main(string[] args)
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        // An option that takes a value reads the next argument through ++i, so one given last
        // throws before any scene is built, because this loop is outside the command loop's try.
        // Unknown words are skipped.
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--screen":
                    // 1024x768 gives width 1024 and height 768.
                    string[] size = args[++i].Split('x');
                    Screen.width = int.Parse(size[0]);
                    Screen.height = int.Parse(size[1]);
                    break;
                case "--channel":
                    PlatformSdk.ChannelId = args[++i];
                    break;
                case "--device":
                    SystemInfo.deviceUniqueIdentifier = args[++i];
                    break;
                case "--no-accelerometer":
                    SystemInfo.supportsAccelerometer = false;
                    break;
            }
        }
        // Prefs load before any scene is built, since BuildScene already reads music_switch.
        PlayerPrefs.UseFile("playerprefs.txt");
        // Later scenes named by Application.LoadLevel are built through BuildScene at the end of
        // the frame that asked for them, after the old objects are gone.
        Host.SceneBuilder = BuildScene;
        Console.WriteLine("[scene] loads SplashScene");
        BuildScene("SplashScene");
        // Runs at most 500 frames, which is ten seconds at FrameTime 0.02 with a 20 ms sleep each,
        // and stops once an active object tagged UIRoot exists.
        for (int i = 0; i < 500 && null == GameObject.FindGameObjectWithTag("UIRoot"); i++)
        {
            Host.Frame();
            Thread.Sleep(20);
        }
        // That scene was built at the end of the last frame, so its scripts' Start runs only in
        // this extra frame.
        Host.Frame();
        Console.WriteLine(string.Format("[example] ratioWidth {0} ratioHeight {1} ratioChanged {2}", Constant.ratioWidth, Constant.ratioHeight, Constant.ratioChanged));

        string line;
        // Ends when input ends or on quit; blank lines are skipped and other lines are echoed
        // trimmed.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (line.Trim().Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + line.Trim());
            // A failing command, such as one missing a word or with a number that does not parse,
            // only prints its error, and the loop goes on.
            try
            {
                Run(line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                Console.WriteLine("[example] error: " + e.Message);
            }
        }
    }

    /// <summary>
    /// The scenes the host knows, built in code; the tests build them the same way.
    /// </summary>
    public static void BuildScene(string name)
    {
        switch (name)
        {
            case "SplashScene":
                Host.Create("Welcome", "root: Welcome\nobjAnchor1: inactive\nobjAnchor2: inactive");
                break;
            case "AnimationScene":
                Host.Create("StartAnimation", "root: StartAnimation");
                break;
            case "PreloadScene":
                Console.WriteLine("[example] PreloadScene is not in these scripts: building the UI scene the screens expect");
                // Main waits for the UIRoot tag and the UIRoot property looks it up; OpenResult
                // hangs result screens under PanelRoot.
                GameObject uiRoot = Host.Create("UIRoot", "root: BaseController tag=UIRoot");
                Host.Create("PanelRoot", "root: tag=PanelRoot").transform.parent = uiRoot.transform;
                // The volume is set before the music source exists, and that source plays on awake
                // only while music_switch is 1, which is also its value when the pref is unset.
                NGUITools.soundVolume = GameSettings.SoundSwitch;
                Host.Create("SoundBackground", "root: AudioSource TweenVolume tag=SoundBackground playOnAwake=" + (PlayerPrefs.GetInt("music_switch", 1) == 1));
                break;
        }
    }

    private static AbstractController UIRoot
    {
        // With no active object tagged UIRoot, as before PreloadScene, this throws and the command
        // prints an error.
        get { return GameObject.FindGameObjectWithTag("UIRoot").GetComponent<AbstractController>(); }
    }

    private static void Print(string what)
    {
        Console.WriteLine("[example] " + what);
    }

    private static void Run(string[] words)
    {
        // Empty for a one-word command.
        string rest = string.Join(" ", words, 1, words.Length - 1);
        switch (words[0])
        {
            case "wait":
                // The 0.001 tolerance keeps float rounding from adding a frame: wait 1 runs
                // exactly 50 frames.
                for (float waited = 0f; waited < float.Parse(words[1], CultureInfo.InvariantCulture) - 0.001f; waited += Host.FrameTime)
                {
                    Host.Frame();
                    Thread.Sleep(20);
                }
                return;
            case "tap":
                GameObject target = Host.Find(rest);
                // Find takes the newest active object of that name; Tap refuses one whose collider
                // is off, which prints as takes no taps.
                Print(target == null ? "no active object " + rest : (Host.Tap(target) ? "tapped " : "takes no taps: ") + rest);
                break;
            case "back":
                // PressKey runs its own frame, so the shared frame below is skipped.
                Host.PressKey(KeyCode.Escape);
                return;
            case "show":
                foreach (GameObject root in Host.Roots)
                {
                    Show(root, 0);
                }
                return;
            case "pref":
                PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
                break;
            case "remove":
                Print("removed: " + (words[1] == "dialog" ? ComponentConstant.RemoveDialog() : ComponentConstant.RemoveDialogLoading()));
                break;
            case "complete":
                // complete a b c 2.5 passes 2.5 as the amount; with no fifth word the amount is
                // null.
                TaskInfoModel.CompleteTask(words[1], words[2], words[3], words.Length > 4 ? (float?)float.Parse(words[4], CultureInfo.InvariantCulture) : null);
                break;
            case "open":
                Open(words);
                break;
            default:
                Print("unknown command " + words[0]);
                return;
        }
        // One frame after a state change lets scripts react before the next line is read.
        Host.Frame();
    }

    private static void Open(string[] words)
    {
        // open dialog Go on? gives the text Go on?; a bare open throws here, before the switch.
        string text = string.Join(" ", words, 2, words.Length - 2);
        UIEventListener.VoidDelegate confirm = go => Print("confirm callback");
        UIEventListener.VoidDelegate cancel = go => Print("cancel callback");
        switch (words[1])
        {
            case "about":
                UIRoot.PushView(AboutController.Create());
                break;
            case "dialog":
                ComponentConstant.CreateDialog(null, UIRoot, text, confirm, cancel);
                break;
            case "dialogw":
                ComponentConstant.CreateDialogW(null, null, UIRoot, text, confirm, cancel);
                break;
            case "alert":
                ComponentConstant.CreateAlert(null, UIRoot, text, confirm, cancel);
                break;
            case "notice":
                ComponentConstant.CreateNotice(null, UIRoot, text, confirm, cancel);
                break;
            case "loading":
                // The word fixed may stand anywhere. A trailing number counts as the seconds only
                // if other words remain, so loading Please wait 5 gives 5 seconds, while loading 5
                // shows the text 5.
                List<string> rest = new List<string>(words).GetRange(2, words.Length - 2);
                bool isFixed = rest.Remove("fixed");
                int seconds = 0;
                if (rest.Count > 1 && int.TryParse(rest[rest.Count - 1], out seconds))
                {
                    rest.RemoveAt(rest.Count - 1);
                }
                ComponentConstant.CreateDialogLoading(null, null, UIRoot, string.Join(" ", rest), !isFixed, seconds, go => Print("loading closed by itself"));
                break;
            case "assistant":
                AssistantUpgradeController.Create(() => Print("delBack"), null);
                break;
            case "setting":
                SettingController setting = SettingController.Create(UIRoot, go => Print("after back"));
                // Create runs no frame, so these fields are set before the controller's Start,
                // which runs in the frame after this command.
                setting.isRacing = false;
                setting.settingChangeListener = new SettingSaver();
                break;
            case "task":
                TaskController.Create(() => Print("delGet"));
                break;
            case "guide-end":
                ViewGuidEnd.Create(go => Print("guide end callback"));
                break;
            case "result":
                // open result 3 win 42.5 40.1 - means level 3, passed, with the hero at 42.5; any
                // word other than win means a loss.
                OpenResult(int.Parse(words[2]), words[3] == "win", new List<string>(words).GetRange(4, words.Length - 4).ToArray());
                break;
            case "upload":
                ResultUploadController.Create(lastResult, LevelInfoModel.GetSelected(), lastResult.ResultView.ItemHero);
                break;
            default:
                Print("unknown screen " + words[1]);
                break;
        }
    }

    /// <summary>
    /// The race's calls: the buttons' delegates, which print, one row a racer, the hero's time given
    /// first and racers placed by time, then the outcome.
    /// </summary>
    public static ResultView OpenResult(int level, bool isPass, params string[] times)
    {
        PlayerPrefs.SetInt("level_selected", level);
        // Only one result screen exists at a time.
        if (null != lastResult)
        {
            UnityEngine.Object.Destroy(lastResult.gameObject);
        }
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/View/ViewResult"));
        // Needs the PanelRoot built by PreloadScene; without it this line throws.
        go.transform.parent = GameObject.FindGameObjectWithTag("PanelRoot").transform;
        lastResult = go.GetComponent<ResultController>();
        ResultView view = lastResult.ResultView;
        view.delGetAward = button => Print("delGetAward");
        view.delUpgrade = button => Print("delUpgrade");
        view.delSelectLevel = button => Print("delSelectLevel");
        view.delRetry = button => Print("delRetry");
        view.delSuperGift = button => Print("delSuperGift");

        List<RaceRegister> racers = new List<RaceRegister>();
        for (int i = 0; i < times.Length; i++)
        {
            RaceRegister racer = new RaceRegister();
            racer.vehicle = new RaceVehicle();
            // The first time always belongs to the hero. A dash means the racer did not finish,
            // with time and score 0; otherwise the score is 100000 / time, truncated, so 42.5
            // gives 2352.
            racer.vehicle.isHero = i == 0;
            racer.name = i == 0 ? "玩家" : "对手" + i;
            racer.isFinished = times[i] != "-";
            racer.time = racer.isFinished ? float.Parse(times[i], CultureInfo.InvariantCulture) : 0f;
            racer.score = racer.isFinished ? (int)(100000 / racer.time) : 0;
            racers.Add(racer);
        }
        // Finishers come first, ordered by rising time, then non-finishers, whose order among
        // themselves may change. With 42.5 40.1 - the order is 对手1, then the hero, then 对手2, so
        // heroIndex is 1.
        racers.Sort((a, b) => a.isFinished != b.isFinished ? (a.isFinished ? -1 : 1) : a.time.CompareTo(b.time));
        int heroIndex = racers.FindIndex(r => r.vehicle.isHero);
        for (int i = 0; i < racers.Count; i++)
        {
            view.AddPlayerResult(racers[i], i, racers.Count, heroIndex);
        }
        view.UpdateResult(isPass, view.ItemHero.ResultShow, "前三名");
        LevelInfo levelInfo = LevelInfoModel.GetSelected();
        // Guide levels call the guide win or lose view for either outcome; other levels add the
        // after-lose view only on a loss.
        if (levelInfo.IsGuideLevel)
        {
            if (isPass)
            {
                view.ShowGuideResultWin();
            }
            else
            {
                view.ShowGuideResultLose();
            }
        }
        else if (!isPass)
        {
            view.ShowViewAfterLose(levelInfo);
        }
        return view;
    }

    /// <summary>
    /// Active objects as an indented tree, with a label's text or a sprite's name.
    /// </summary>
    private static void Show(GameObject go, int depth)
    {
        // An inactive object hides its whole subtree.
        if (!go.activeSelf)
        {
            return;
        }
        UILabel label = go.GetComponent<UILabel>();
        UISprite sprite = go.GetComponent<UISprite>();
        // Line breaks become / so that each object stays on one line, and a label wins over a
        // sprite on the same object.
        string what = label != null ? " \"" + label.text.Replace("\n", " / ") + "\"" : (sprite != null ? " [" + sprite.spriteName + "]" : string.Empty);
        Console.WriteLine(new string(' ', depth * 2) + go.name + what);
        foreach (Transform child in go.transform)
        {
            Show(child.gameObject, depth + 1);
        }
    }
}
