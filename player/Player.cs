// Unity's part, and no more: builds in code the scene objects that GameController looks up (no art: images are
// blank), fills its public fields, calls Awake once and Update once a frame (20 a second), clicks buttons,
// toggles and sliders as a player would, and prints the screen as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives GameController by command. The constructor sets the screen size and data folders, builds
/// a fixed tree of panels, gives every public GameObject field of GameController the panel of the
/// same name, then calls Awake. Command checks one line, acts on a widget picked by panel, kind and
/// index from lists cached when the tree was built, runs one frame and returns the screen. It
/// prefixes a no-response note if the widget did not react, or returns only the usage line if the
/// input is malformed. Screen reads the same cached lists, so each index it prints is the one a
/// command expects.
/// </summary>
public class Player
{
    /// <summary>
    /// Buttons are picked by position, not name, so a command's N is the index here and repeated
    /// names (Start, Restart, Quit) do not clash; BuildScene enables only the first 12, up to
    /// ImpressumBack.
    /// </summary>
    private static readonly string[] ButtonNames = { "Start", "Restart", "Reduce", "Statistics", "Tutorial", "Settings", "Quit",
        "Forward", "Backward", "Impressum", "TutorialBack", "ImpressumBack", "SettingsBack",
        "Expand", "Start", "Restart", "Undo", "Hint", "Quit" };
    /// <summary>
    /// Steuerung holds no other toggles, so N in a toggle command on Steuerung is the position in
    /// this list; all start disabled.
    /// </summary>
    private static readonly string[] ToggleNames = { "SkipIntro", "SmallNumbers", "BigNumbers", "Dots", "Numbers", "Credits", "Contrast" };
    // Where the scene places the fields and the Select row (the normal layout of a 1280-wide screen).
    private static readonly float[,] Layout = { { 656, 538 }, { 122, 182 }, { 300, 182 }, { 478, 182 }, { 656, 182 }, { 300, 4 }, { 300, 360 }, { 300, 538 } };

    private const string Usage = "commands: click PANEL N, toggle PANEL N, slider N VALUE, wait N, quit";

    /// <summary>
    /// Holds the top-level panels and also Select and Field1 to Field7, which sit under
    /// PlayingField.
    /// </summary>
    private readonly Dictionary<string, GameObject> panels = new Dictionary<string, GameObject>();
    /// <summary>
    /// Maps a "panel.Kind" key, such as "Steuerung.Button", to components collected once while
    /// every object was active; the look-up skips inactive objects, so collecting later would shift
    /// indexes, which is why visibility is checked at each use instead.
    /// </summary>
    private readonly Dictionary<string, Component[]> scene = new Dictionary<string, Component[]>();
    private readonly GameController game;
    /// <summary>
    /// Frames run so far; Frame sets the clock from it before counting up, so the third frame runs
    /// at 2/20 = 0.1 seconds.
    /// </summary>
    private int frame;

    public Player(string savedFolder)
    {
        Directory.CreateDirectory(savedFolder);
        UnityEngine.Screen.width = 1280; UnityEngine.Screen.height = 800;
        Application.dataPath = AppContext.BaseDirectory.TrimEnd('/');
        Application.persistentDataPath = savedFolder;
        // Static state, so a quit left by an earlier Player in the same process would otherwise
        // end this one at once.
        Application.quitRequested = false;
        BuildScene();
        game = new GameObject("GameController").AddComponent<GameController>();
        // Needs the scene first; a public GameObject field with no panel of its name makes the
        // indexer throw KeyNotFoundException.
        foreach (FieldInfo field in typeof(GameController).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            field.SetValue(game, panels[field.Name]);
        Call("Awake");
    }

    public bool Ended => Application.quitRequested;

    public string Command(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string said = string.Empty;
        int number = 0, which = 0;
        // The last word is N for click and toggle, VALUE for slider and the count for wait;
        // "slider 0 3" gives which 0 and number 3. Rejected lines run no frame.
        if (word.Length < 2 || !int.TryParse(word[^1], out number) || (word[0] == "slider" && !int.TryParse(word[1], out which)))
            return Usage;
        switch (word[0])
        {
            case "click":
                // Find gives null for an unknown panel or an out-of-range index; a click counts
                // only on an enabled button whose object and parents are active, and runs its
                // listeners directly.
                Button button = (Button)Find(word[1], "Button", number);
                if (button != null && button.enabled && button.gameObject.activeInHierarchy) button.onClick.Invoke();
                else said = "no response from " + line + "\n";
                break;
            case "toggle":
                Toggle toggle = (Toggle)Find(word[1], "Toggle", number);
                Image[] look = toggle?.GetComponentsInChildren<Image>();
                // A toggle with child Images (SelectFirst and Notes have a Background) responds
                // only while the first is enabled; toggles with none, as on Steuerung, skip that
                // check.
                if (toggle != null && toggle.enabled && toggle.interactable && (look.Length == 0 || look[0].enabled)) toggle.isOn = !toggle.isOn;
                else said = "no response from " + line + "\n";
                break;
            case "slider":
                // Only Steuerung's sliders: 0 is Difficulty (1 to 4), 1 is HintLevel (0 to 3); the
                // setter clamps and rounds, so "slider 0 9" sets 4.
                Slider slider = (Slider)Find("Steuerung", "Slider", which);
                if (slider != null && slider.enabled) slider.value = number;
                else said = "no response from " + line + "\n";
                break;
            case "wait":
                // Runs N-1 frames here and the last below, so "wait 3" runs three; the loop stops
                // once the game quits, and wait 0 or less still runs one.
                for (int n = 1; n < number && !Ended; n++) Frame();
                break;
            default:
                return Usage;
        }
        // Every accepted command, no-response ones included, runs one Update before the screen is
        // printed.
        Frame();
        return said + Screen();
    }

    public void Frame()
    {
        UnityEngine.Time.time = frame++ / 20f;
        Call("Update");
    }

    public string Screen()
    {
        StringBuilder screen = new StringBuilder("frame " + frame + (Ended ? ", the game has quit" : string.Empty) + "\n");
        for (int f = 1; f <= 7; f++)
        {
            Vector3 at = panels["Field" + f].transform.position;
            // A field placed outside 0..Screen.width or 0..Screen.height is left out of the
            // printout.
            if (at.x < 0 || at.y < 0 || at.x >= UnityEngine.Screen.width || at.y >= UnityEngine.Screen.height) continue;
            // A field's only Texts are its 16 cell Numbers, so cells[i] is cell i.
            Text[] cells = Of<Text>("Field" + f);
            Image[] images = Of<Image>("Field" + f);
            screen.Append("Field" + f + ":");
            for (int i = 0; i < 16; i++)
                screen.Append((i % 4 == 0 && i > 0 ? " |" : string.Empty) + " " + Cell(cells[i], false));
            for (int i = 0; i < 16; i++)
            {
                // Depth-first order puts cell i's Image at 19+33i and its dots at 20+33i to
                // 51+33i; dots 0-15 print as dots, 16-31 as small, for cell 2 starting at 86 and
                // 102.
                string dots = Notes(images, 20 + 33 * i), small = Notes(images, 36 + 33 * i);
                if (dots.Length + small.Length > 0) screen.Append("\n  notes cell " + i + ":" + (dots.Length > 0 ? " dots" + dots : "") + (small.Length > 0 ? " small" + small : ""));
            }
            screen.Append("\n");
        }
        screen.Append("Select:" + string.Concat(Of<Text>("Select").Select(t => " " + Cell(t, true))) + "\n");
        Toggle[] toggles = Of<Toggle>("PlayingField");
        // The Select row and seven fields give 16+7*16 = 128 buttons, so Undo is 128 and Hint 129;
        // toggle 0 is SelectFirst, 1 is Notes.
        Button[] buttons = Of<Button>("PlayingField");
        screen.Append("select-first " + OnOff(toggles[0]) + ", notes " + OnOff(toggles[1])
            + (toggles[1].GetComponentsInChildren<Image>()[0].enabled ? "" : " (hidden)")
            + ", Undo " + Shown(buttons[128].gameObject.activeInHierarchy) + ", Hint " + Shown(buttons[129].gameObject.activeInHierarchy)
            + ", bomb " + Shown(Of<Image>("Bombe")[0].enabled) + "\n");
        // The 128 cell Texts and two toggle Labels come first, so skipping 130 leaves WinNumbers
        // and Credit.
        foreach (Text text in Of<Text>("PlayingField").Skip(130).Where(t => t.enabled))
            screen.Append(text.name + ": " + text.text + "\n");
        foreach (string panel in new[] { "Main_Titles", "Steuerung", "Statistics" })
        {
            // Indexes come from the full cached array, so hidden elements leave gaps and the
            // printed number is what click, toggle or slider expects.
            screen.Append(List(panel + " buttons:", Of<Button>(panel), (b, i) => b.enabled && b.gameObject.activeInHierarchy, (b, i) => i + " " + b.name));
            screen.Append(List(panel + " texts:", Of<Text>(panel), (t, i) => t.enabled, (t, i) => i + (t.text.Length > 0 ? " \"" + t.text + "\"" : "") + (t.color == Color.red ? " red" : "")));
            screen.Append(List(panel + " toggles:", Of<Toggle>(panel), (t, i) => t.enabled, (t, i) => i + " " + t.name + " " + OnOff(t)));
            screen.Append(List(panel + " sliders:", Of<Slider>(panel), (s, i) => s.enabled, (s, i) => i + " " + s.name + " " + s.value));
        }
        return screen.ToString();
    }

    private void Call(string method)
    {
        // Finds only a non-public instance method; DoNotWrapExceptions lets the game's exception
        // surface as itself, not as TargetInvocationException.
        typeof(GameController).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(game, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    private Component Find(string panel, string kind, int index)
    {
        // Null rather than an exception for an unknown panel or kind or an out-of-range index.
        return scene.TryGetValue(panel + "." + kind, out Component[] all) && index >= 0 && index < all.Length ? all[index] : null;
    }

    /// <summary>
    /// Unlike Find, throws for a key BuildScene did not make.
    /// </summary>
    private T[] Of<T>(string panel) where T : Component => scene[panel + "." + typeof(T).Name].Cast<T>().ToArray();

    // A cell: its number or '.', then + entered (blue), ! hint (red), g all six placed (green), * bold; black is given.
    private static string Cell(Text text, bool selectRow)
    {
        if (text.text.Length == 0) return ".";
        // Colours compare exactly, so any unlisted colour prints '?'; bold blue "5" gives "5+*".
        string mark = text.color == Color.blue ? "+" : text.color == Color.red ? "!" : text.color == Color.black ? ""
            : selectRow && text.color.g > text.color.r && text.color.g > text.color.b ? "g" : "?";
        return text.text + mark + (text.fontStyle == FontStyle.Bold ? "*" : "");
    }

    private static string Notes(Image[] images, int first)
    {
        // 1-based positions of the active Images among the 16 from first, such as " 2 7"; an
        // inactive cell makes all its dots read inactive.
        return string.Concat(Enumerable.Range(0, 16).Where(j => images[first + j].gameObject.activeInHierarchy).Select(j => " " + (j + 1)));
    }

    private static string OnOff(Toggle toggle) => toggle.isOn ? "on" : "off";
    private static string Shown(bool shown) => shown ? "shown" : "hidden";

    private static string List<T>(string title, T[] all, Func<T, int, bool> show, Func<T, int, string> say)
    {
        string[] shown = all.Select((c, i) => show(c, i) ? say(c, i) : null).Where(s => s != null).ToArray();
        // An empty list prints nothing, not even its title.
        return shown.Length == 0 ? string.Empty : title + " " + string.Join(", ", shown) + "\n";
    }

    private void BuildScene()
    {
        GameObject playingField = Panel("PlayingField");
        Board(playingField, "Select", false, 0);
        // Select takes Layout row 0 and no note dots; Field1 to Field7 take rows 1 to 7.
        for (int f = 1; f <= 7; f++) Board(playingField, "Field" + f, true, f);
        foreach (string name in new[] { "SelectFirst", "Notes" })
        {
            GameObject toggle = Child(playingField, name);
            toggle.AddComponent<Toggle>();
            Add<Image>(toggle, "Background");
            Add<Text>(toggle, "Label");
        }
        Add<Text>(playingField, "WinNumbers").enabled = false;
        Add<Text>(playingField, "Credit").enabled = false;
        Add<Button>(playingField, "Undo");
        Add<Button>(playingField, "Hint");

        GameObject control = Panel("Steuerung");
        for (int i = 0; i < ButtonNames.Length; i++) Add<Button>(control, ButtonNames[i]).enabled = i < 12;
        Slider difficulty = Add<Slider>(control, "Difficulty");
        // Limits are set before value because the setter clamps to them.
        difficulty.minValue = 1; difficulty.maxValue = 4; difficulty.wholeNumbers = true; difficulty.value = 1;
        Slider hintLevel = Add<Slider>(control, "HintLevel");
        hintLevel.minValue = 0; hintLevel.maxValue = 3; hintLevel.wholeNumbers = true;
        foreach (string name in ToggleNames) Add<Toggle>(control, name).enabled = false;
        // Texts 0 to 13 start enabled and 14 to 21 disabled; below, Images 0 to 22 start enabled.
        for (int i = 0; i < 22; i++) Add<Text>(control, "Text" + i).enabled = i < 14;
        for (int i = 0; i < 48; i++) Add<Image>(control, "Image" + i).enabled = i < 23;

        GameObject statistics = Panel("Statistics");
        // Statistics starts wholly disabled, so its lists print nothing until the game enables
        // something.
        for (int i = 0; i < 57; i++) Add<Text>(statistics, "Text" + i).enabled = false;
        Add<Button>(statistics, "Close").enabled = false;
        Add<Image>(statistics, "Background").enabled = false;

        GameObject curves = Panel("Kurven");
        for (int i = 0; i < 37; i++) Add<Image>(curves, "Curve" + i);
        // The bomb Image sits on the panel object itself, so Screen reads it as Bombe's Image 0.
        Panel("Bombe").AddComponent<Image>();
        GameObject titles = Panel("Main_Titles");
        for (int i = 0; i < 4; i++) Add<Text>(titles, "Title" + i);
        for (int i = 0; i < 5; i++) Add<Image>(titles, "Image" + i);

        // Runs last, while everything is active; Select and the fields get their own keys and also
        // count in PlayingField's arrays.
        foreach (KeyValuePair<string, GameObject> panel in panels)
        {
            scene[panel.Key + ".Button"] = panel.Value.GetComponentsInChildren<Button>();
            scene[panel.Key + ".Toggle"] = panel.Value.GetComponentsInChildren<Toggle>();
            scene[panel.Key + ".Slider"] = panel.Value.GetComponentsInChildren<Slider>();
            scene[panel.Key + ".Text"] = panel.Value.GetComponentsInChildren<Text>();
            scene[panel.Key + ".Image"] = panel.Value.GetComponentsInChildren<Image>();
        }
    }

    // A field (or the Select row): its Image [0], 18 frame Images, then 16 buttons, each with an Image, a Text and,
    // on a field, the 32 dot Images of its notes.
    private void Board(GameObject parent, string name, bool dots, int place)
    {
        GameObject board = Child(parent, name);
        // Registered as panels, so a GameController field of the same name receives the board.
        panels[name] = board;
        board.AddComponent<Image>();
        board.transform.position = new Vector2(Layout[place, 0], Layout[place, 1]);
        for (int i = 1; i <= 18; i++) Add<Image>(board, "Frame" + i);
        for (int i = 0; i < 16; i++)
        {
            GameObject cell = Child(board, "Cell" + i);
            cell.AddComponent<Button>();
            cell.AddComponent<Image>();
            // Starts black, which Cell prints with no mark.
            Add<Text>(cell, "Number").color = Color.black;
            for (int j = 0; dots && j < 32; j++) Add<Image>(cell, "Dot" + j);
        }
    }

    /// <summary>
    /// Replaces any earlier panel of the same name.
    /// </summary>
    private GameObject Panel(string name) => panels[name] = new GameObject(name);

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    private static T Add<T>(GameObject parent, string name) where T : Component, new() => Child(parent, name).AddComponent<T>();
}
