// The start: does the host's part that Unity and a scene would do. It builds the surf level in code
// from the game's classes, runs frames on the stand-in's loop, and feeds it the keys typed on standard
// input, one line `SECONDS H V [BUTTON]` at a time.
using System;
using System.Globalization;
using UnityEngine;
using Object = UnityEngine.Object;

// Reads the screen size from the two arguments, registers Surf as level 0 and an empty Menu as
// level 1, loads level 0, then handles standard input one line at a time. Each readable line sets
// both axes, may add one button to the pressed set, advances the host by the given seconds and
// prints a status line read back from the scene. Unreadable lines are reported and skipped. The
// culture is set first so that float parsing and the F2 formats use a dot on any machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
if (args.Length != 2 || !int.TryParse(args[0], out Screen.width) || !int.TryParse(args[1], out Screen.height))
{
    Console.WriteLine("usage: Example WIDTH HEIGHT");
    return 1;
}
// The order of AddLevel sets the indices: Load(0) builds Surf, and Application.LoadLevel("Menu")
// finds Menu at index 1 by name.
Host.AddLevel("Surf", Surf);
Host.AddLevel("Menu", () => { });
Host.Load(0);

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Accepts three or four words, and a fourth must be Jump or Fire2; for example, "0.5 -1 1
    // Jump" runs 0.5 seconds with h=-1 and v=1 and adds Jump to Input.down.
    if (words.Length < 3 || words.Length > 4 || !float.TryParse(words[0], out var seconds) || !float.TryParse(words[1], out var h)
        || !float.TryParse(words[2], out var v) || words.Length == 4 && words[3] != "Jump" && words[3] != "Fire2")
    {
        Console.WriteLine("cannot read: " + line);
        continue;
    }
    Input.axes["Horizontal"] = h;
    Input.axes["Vertical"] = v;
    if (words.Length == 4)
    {
        Input.down.Add(words[3]);
    }
    Host.Run(seconds);
    // Null-conditional reads print empty fields, and Leg prints "-", when no such object exists,
    // as in the Menu level, whose builder adds nothing.
    var text = Object.FindObjectOfType<GUIText>();
    var inset = Object.FindObjectOfType<GUITexture>()?.pixelInset;
    Console.WriteLine($"status: t={Host.time:F2} {Leg(Object.FindObjectOfType<momo_left>())} {Leg(Object.FindObjectOfType<momo_right>())}"
        + $" text=\"{text?.text}\" font={text?.fontSize} inset={inset?.x},{inset?.y},{inset?.width},{inset?.height} level={Application.loadedLevel} objects={Host.objects.Count}");
}
return 0;

// dynamic lets one method read momo_left and momo_right, which share no shown base type; q, a,
// damage and damageA are looked up at run time, so a renamed field fails only when a leg is found.
static string Leg(dynamic leg)
{
    return leg == null ? "-" : $"{leg.GetType().Name}=({leg.transform.position.x:F2},{leg.transform.position.y:F2}) q={leg.q} a={leg.a} damage={leg.damage} damageA={leg.damageA}";
}

// Every placed object gets a 1 by 1 Collider2D box at its position, which is what lets legs, toes,
// zones and jellyfish overlap.
static GameObject Put(string name, float x, float y, string tag = "Untagged", bool prefab = false)
{
    var obj = new GameObject(name, prefab) { tag = tag };
    obj.transform.position = new Vector3(x, y, 0);
    obj.AddComponent<Collider2D>();
    return obj;
}

static GameObject Part<T>(string name, float x, float y) where T : MonoBehaviour, new()
{
    var part = Put(name, x, y, "Player");
    part.AddComponent<SpriteRenderer>();
    part.AddComponent<T>();
    return part;
}

// The legs move diagonally: the left up-left and down-left, the right up-right and down-right. The
// Score_up zone lies up-left of the left leg, the Tatch zone up-right of the right leg, a jellyfish
// down-right of it.
static void Surf()
{
    // Each box is 1 wide, so contact needs both |dx| and |dy| below 1. The left leg at (-2,0) and
    // Score_up at (-3.5,1.5) differ by 1.5 on each axis, so the leg must move more than 0.5
    // up-left. The right toe at (2,-2) is only 0.5 above the jellyfish at (3.5,-1.5), so a move of
    // just over 0.5 to the right brings them into contact.
    Part<body_hantei>("momo_left", -2, 0).AddComponent<momo_left>().speed = 0.05f;
    Part<body_hanteiLL>("tumasaki1", -2, -2);
    Part<body_hanteiR>("momo_right", 2, 0).AddComponent<momo_right>().speed = 0.05f;
    Part<body_hanteiRR>("tumasaki2", 2, -2);

    var sound = new GameObject("sound");
    sound.AddComponent<AudioSource>();
    sound.AddComponent<SoundManager>().se = Array.ConvertAll(Enum.GetNames<SEName>(), name => new AudioClip { name = name });

    var score = new GameObject("score");
    var text = score.AddComponent<GUIText>();
    text.fontSize = 40;
    text.pixelOffset = new Vector2(20, -20);
    score.AddComponent<surf_score>();
    score.AddComponent<resizeText>();
    var bar = new GameObject("bar");
    bar.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 640, 100);
    bar.AddComponent<resizeImg>();

    var zone = Put("Score_up", -3.5f, 1.5f).AddComponent<Score_up>();
    zone.speed = 10;
    zone.levelup = 1;
    Put("Tatch", 3.5f, 1.5f).AddComponent<Tatch>();

    var bubble = Put("awa", 0, 0, prefab: true);
    bubble.AddComponent<awa>();
    var life = bubble.AddComponent<kieru>();
    life.Des = 2;
    life.Des2 = 4;
    var jellyfish = Put("kurage", 0, 0, "Enemy", true);
    jellyfish.AddComponent<kurage_resq>();
    Put("kurage", 3.5f, -1.5f, "Enemy").AddComponent<kurage_resq>();
    var prop = new GameObject("prop", true);
    var spawner = new GameObject("spawn").AddComponent<spawn>();
    spawner.transform.position = new Vector3(0, 6, 0);
    // All bubble arrays share one prefab, all jellyfish arrays share another, and all props share
    // one empty prefab, so whichever list the spawner picks, it copies the same object.
    spawner.awa = spawner.awa2 = spawner.awaG = spawner.awaK2 = new[] { bubble };
    spawner.awaK = spawner.awaKG = spawner.awaKK = spawner.awaKKK = new[] { jellyfish };
    spawner.ivent2 = spawner.iventG = spawner.iventK = spawner.iventKG = spawner.iventK2 = spawner.iventKK = spawner.iventKKK = prop;
    spawner.some = 5;
    spawner.some2 = 2;
    spawner.some3 = 1;
    spawner.niko = 1;

    // Ivent.Tsuru finds the spawn object and starts WaitForItT on it, so the spawner above must
    // exist for a cramp to work.
    new GameObject("Ivent").AddComponent<Ivent>();
    var buttons = new GameObject("buttons");
    buttons.AddComponent<SurfGiveup>();
    buttons.AddComponent<SurfRetry>();
}
