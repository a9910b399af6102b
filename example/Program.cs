// The start: loads the main scene, plays its first frame, then runs the commands typed on standard input.
using System;
using UnityEngine;

string data = "data";
var language = SystemLanguage.English;
bool offline = false;
int seed = -1;
for (int i = 0; i < args.Length; i++)
{
    switch (args[i])
    {
        case "--data": data = args[++i]; break;
        case "--lang": language = Enum.TryParse(args[++i], out SystemLanguage l) ? l : SystemLanguage.Unknown; break;
        case "--offline": offline = true; break;
        case "--seed": seed = int.Parse(args[++i]); break;
    }
}
var scene = MainScene.Load(data, language, offline, seed);
scene.Play(0f);
string line;
while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
{
    try
    {
        scene.Run(line);
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + (e.InnerException ?? e).Message);
    }
}
if (!Host.QuitRequested)
{
    scene.Run("quit");
}
