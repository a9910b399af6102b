using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the example's scene on a data folder of its own and runs the example's commands, returning what they print.
public abstract class SceneTest : IDisposable
{
    protected readonly string DataDir = Directory.CreateTempSubdirectory("garden").FullName;
    protected MainScene Scene;

    protected MainScene Load(SystemLanguage language = SystemLanguage.English, bool offline = false)
    {
        Scene = MainScene.Load(DataDir, language, offline, 7);
        Scene.Play(0f);
        return Scene;
    }

    protected string Run(params string[] commands)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            foreach (string command in commands)
            {
                Scene.Run(command);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    // The example's "fish" lines as level, screen x, screen y and the marks.
    protected string[][] Fish()
    {
        return Run("fish").Split('\n').Select(l => l.Trim().Split(' ')).Where(f => f[0] == "fish").ToArray();
    }

    // Taps a free butterfly of the level that stands apart from the others on the screen.
    protected string Tap(int level)
    {
        string[][] all = Fish();
        Func<string[], string[], int> apart = (f, g) => Math.Abs(int.Parse(f[2]) - int.Parse(g[2])) + Math.Abs(int.Parse(f[3]) - int.Parse(g[3]));
        string[] fish = all.First(f => f[1] == level.ToString() && f.Length == 4 && all.All(g => g == f || apart(f, g) > 150));
        return Run("tap " + fish[2] + " " + fish[3]);
    }

    // Keeps the butterflies from earning coins, so that a test sees only the coins it gives.
    protected void StopButterflyCoins()
    {
        foreach (FishMove fish in Scene.Get<FishObject>().LevelFishMove_List)
        {
            fish.fishCoinCreateLeftTime = 1000f;
        }
    }

    protected static int Active(System.Collections.Generic.List<GameObject> objects)
    {
        return objects.Count(o => o.activeSelf);
    }

    public void Dispose()
    {
        Directory.Delete(DataDir, true);
    }
}
