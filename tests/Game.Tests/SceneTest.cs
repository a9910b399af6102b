using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the example's scene on a data folder of its own and runs the example's commands, returning what they print.
public abstract class SceneTest : IDisposable
{
    protected readonly string DataDir = Directory.CreateTempSubdirectory("garden").FullName;
    protected MainScene Scene;

    protected MainScene Load(UnityEngine.SystemLanguage language = UnityEngine.SystemLanguage.English, bool offline = false)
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

    public void Dispose()
    {
        Directory.Delete(DataDir, true);
    }
}
