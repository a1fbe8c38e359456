// Plays the Unity engine's part: the player loop.
using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

class Example
{
    static void Main()
    {
        var gameObject = new GameObject();
        var fps = gameObject.AddComponent<FPS>();
        // Start may hide the object, as the tests expect, and SendMessage skips inactive objects,
        // so the object is switched back on here.
        fps.SendMessage("Start");
        gameObject.SetActive(true);
        var clock = Stopwatch.StartNew();
        for (int frame = 1; frame <= 120; frame++)
        {
            // Imitates a frame cap: a target of 30 sleeps 1000 / 30 = 33 ms each frame.
            if (Application.targetFrameRate > 0)
                Thread.Sleep(1000 / Application.targetFrameRate);
            Time.deltaTime = (float)clock.Elapsed.TotalSeconds;
            clock.Restart();
            fps.SendMessage("Update");
            GUI.labels.Clear();
            // Clicks land at x 100 on frame 1 and at x 140 on frame 41; x -1 on every other frame
            // hits no button.
            GUI.click = new Vector3(frame == 1 ? 100 : frame == 41 ? 140 : -1, 20, 0);
            fps.SendMessage("OnGUI");
            if (frame % 40 == 0)
                Console.WriteLine(string.Join(" | ", GUI.labels) + "  targetFrameRate " + Application.targetFrameRate);
        }
    }
}
