// Does the engine's part for a person: creates the object that carries Control, runs frames,
// passes typed commands to the engine stand-in's input and prints what the screen shows.
using System;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        new GameObject("Control").AddComponent<Control>();
        Frames(15);
        Print();
        string line;
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ');
            try
            {
                switch (words[0])
                {
                    case "click":
                        Engine.Click(float.Parse(words[1]), float.Parse(words[2]));
                        Frames(15);
                        break;
                    case "type":
                        Engine.Type(line.Trim().Length > 5 ? line.Trim().Substring(5) : string.Empty);
                        Frames(15);
                        break;
                    case "drag":
                        Drag(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
                        break;
                    case "wait":
                        Frames(int.Parse(words[1]));
                        break;
                    case "quit":
                        return;
                    default:
                        Console.WriteLine("commands: click X Y | type TEXT | drag X Y DY | wait FRAMES | quit");
                        continue;
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("commands: click X Y | type TEXT | drag X Y DY | wait FRAMES | quit");
                continue;
            }
            Print();
        }
    }

    // The pointer is pressed at (x, y), moved by dy over ten frames, then lifted.
    private static void Drag(float x, float y, float dy)
    {
        Engine.Pointer(x, y, true);
        Frames(1);
        for (int i = 1; i <= 10; i++)
        {
            Engine.Pointer(x, y + dy * i / 10, true);
            Frames(1);
        }
        Engine.Pointer(x, y + dy, false);
        Frames(5);
    }

    // Each frame takes 20 ms of real time, so that replies from the servers arrive.
    private static void Frames(int count)
    {
        for (int i = 0; i < count && !Engine.quitRequested; i++)
        {
            Engine.Step();
            Thread.Sleep(20);
        }
    }

    private static void Print()
    {
        Console.WriteLine("=== screen ===");
        foreach (Drawn d in Engine.Shown)
        {
            Console.WriteLine((d.kind == "window" ? "" : "  ") + d);
        }
        foreach (string log in Engine.TakeLog())
        {
            Console.WriteLine("log: " + log);
        }
    }
}
