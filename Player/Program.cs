/*
 * Drives the game from standard input. hold replaces the set of held key and button names, mouse
 * sets the pointer, click queues one GUI click for the next frame played, and run N plays N frames
 * and then prints the level, frame number, GUI items, nonempty text meshes and every active object
 * with an enabled renderer. Malformed or unknown lines are echoed back as unknown.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Does the host's part: loads level 0, then plays frames from the commands typed one a line.
Engine.build = Levels.Build;
// build must be set first, since Load calls it.
Engine.Load(0);
for (string line; (line = Console.ReadLine()) != null;)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    string command = words.FirstOrDefault();
    if (command == "hold")
    {
        // A bare hold releases everything; for example, hold W Fire1 leaves just those two held.
        Input.held.Clear();
        Input.held.UnionWith(words.Skip(1));
    }
    else if (command == "mouse" && Point(words, out Vector2 pointer))
        Input.mousePosition = pointer;
    else if (command == "click" && Point(words, out Vector2 click))
        GUI.click = click;
    else if (command == "run" && words.Length == 2 && int.TryParse(words[1], out int frames) && frames >= 0)
    {
        for (int i = 0; i < frames; i++)
            Engine.Frame();
        Print();
    }
    else
        Console.WriteLine("not a known command: " + line);
}

static bool Point(string[] words, out Vector2 point)
{
    point = new Vector2();
    // Needs exactly two numbers in invariant format, as in mouse 640 360; a value such as 640,5
    // fails.
    return words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out point.x)
        && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out point.y);
}

static void Print()
{
    Console.WriteLine("level " + Application.loadedLevel + ", frame " + Time.frameCount);
    foreach (var (kind, text, position) in GUI.shown)
        Console.WriteLine(kind + " \"" + text + "\" at " + position);
    foreach (TextMesh mesh in Engine.objects.Select(o => o.GetComponent<TextMesh>()).Where(mesh => mesh && mesh.text != ""))
        Console.WriteLine("text \"" + mesh.text + "\" at " + mesh.transform.position);
    foreach (GameObject o in Engine.objects.Where(o => o.active && o.renderer && o.renderer.enabled))
        Console.WriteLine(o.name + " [" + o.tag + "] at " + o.transform.position + " scale " + o.transform.localScale.x.ToString(CultureInfo.InvariantCulture)
            + " material " + o.renderer.material?.name);
}
