/*
 * Exercises FPS through the stub engine, with one static GameObject and component shared by every
 * test. Each helper sends OnGUI with a chosen click point and returns the first button label
 * drawn, which is the readout.
 */
using UnityEngine;
using Xunit;

public class FPSTests
{
    static readonly GameObject first = new();
    static readonly FPS fps = first.AddComponent<FPS>();

    /// <summary>
    /// Start deactivates the shared object and SendMessage skips inactive objects, so each test
    /// switches it back on first.
    /// </summary>
    public FPSTests() => first.SetActive(true);

    [Fact]
    public void KeepsOnePersistentCopyAndStartHidesIt()
    {
        Assert.True(new GameObject().AddComponent<FPS>().gameObject.destroyed);
        Assert.False(first.destroyed);
        Assert.True(first.dontDestroyOnLoad);
        fps.SendMessage("Start");
        Assert.False(first.activeSelf);
    }

    [Fact]
    public void ReadoutShowsMeanRateEachInterval()
    {
        Assert.Matches(@"^50\.00 / \d+MB$", Frame(0.02f));
        Assert.StartsWith("50.00 ", Frame(0.125f));
        Assert.StartsWith("5.33 ", Frame(0.375f));
    }

    [Fact]
    public void CapButtonsSetTargetFrameRate()
    {
        Click(100);
        Assert.Equal(30, Application.targetFrameRate);
        // A click at x 40 is expected to miss both cap buttons, so the cap stays at 30.
        Click(40);
        Assert.Equal(30, Application.targetFrameRate);
        Click(140);
        Assert.Equal(60, Application.targetFrameRate);
    }

    static string Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        fps.SendMessage("Update");
        return Click(-1);
    }

    static string Click(float x)
    {
        GUI.labels.Clear();
        GUI.click = new Vector3(x, 20, 0);
        fps.SendMessage("OnGUI");
        return GUI.labels[0];
    }
}
