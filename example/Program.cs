// The start: plays the engine's part. It registers the scenes, loads scene 0, and turns each line
// of standard input into frames: tap NAME | tap X Y | drag NAME PIXELS | move NAME X Y | wait N | show.
// Scene loads, Quit and OpenURL are printed; the engine's log goes to standard error.
using System;
using System.Globalization;
using UnityEngine;

Scenes.Register();
Host.LoadNow(0);
for (string line; !Host.HasQuit && (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
    var target = words.Length > 1 ? GameObject.Find(words[1]) : null;
    try
    {
        switch (words[0])
        {
            case "tap" when words.Length == 3: Player.Tap(Number(1), Number(2)); break;
            case "tap" when words.Length == 2 && target != null: Player.Tap(target); break;
            case "drag" when words.Length == 3 && target != null: Player.Drag(target, Number(2)); break;
            case "move" when words.Length == 4 && target != null: Player.Move(target, Number(2), Number(3)); break;
            case "wait" when words.Length == 2: Player.Wait(int.Parse(words[1])); break;
            case "show" when words.Length == 1: Player.Show(Console.Out); break;
            default:
                Console.WriteLine(words[0] is "tap" or "drag" or "move" && words.Length > 1 && target == null
                    ? "no object named " + words[1] : "unknown command: " + line);
                break;
        }
    }
    catch (FormatException)
    {
        Console.WriteLine("not a number in: " + line);
    }
}
