// The engine's part of the start, and no more: the scene's root object (an engine asset, so a blank placeholder)
// gets the program's own first class, QMSplashController, or the scene root class named as the first argument;
// then frames run (second argument: how many) and the program's log is printed by the engine stubs.
using System;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        string name = args.Length > 0 ? args[0] : "QMSplashController";
        int frames = args.Length > 1 ? int.Parse(args[1]) : 300;
        Type root = typeof(QMSplashController).Assembly.GetType(name);
        if (root == null)
        {
            Console.Error.WriteLine("no scene root class " + name);
            return 2;
        }
        GameObject scene = (GameObject)Resources.Load(name);
        scene.AddComponent(root);
        EngineHost.Frames(frames);
        return 0;
    }
}
