using UnityEngine;
using Xunit;

public class FPSTests
{
    static readonly GameObject first = new();
    static readonly FPS fps = first.AddComponent<FPS>();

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
}
