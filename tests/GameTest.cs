// Each test starts a new launch on the Unity stand-in's host loop, with the scenes the example
// builds; the tests share the stand-in's static state, so they run one at a time.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected const float Step = 1 / 30f;
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Host.Clear();
        Scenes.Register();
        PlayerPrefs.DeleteKey("FirstAccess");
        PlayerPrefs.DeleteKey("SlotPlayerCoins");
        Console.SetOut(output);
    }

    protected string Output => output.ToString();

    protected int Printed(string line) => Output.Split(line).Length - 1;

    /// <summary>Loads a scene and runs its first frame, which calls the Starts.</summary>
    protected static void Load(int scene)
    {
        Host.Load(scene);
        Host.Frame(Step);
    }

    protected static void Wait(float seconds)
    {
        for (float t = 0; t < seconds; t += Step)
            Host.Frame(Step);
    }

    protected static T Loaded<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();
}
