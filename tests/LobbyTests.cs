/*
 * Loads the lobby, scene 1, and checks its pieces one at a time: the loading canvas across a scene
 * change, the web button, the level bar, keyboard movement, the animation callback and the
 * spawning helpers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LobbyTests : GameTest
{
    [Fact]
    public void LoadSceneShowsTheCanvasUntilThreeSecondsAfterTheLoadAndKeepsOnlyWhatSurvives()
    {
        Load(1);
        GameObject canvas = Loaded<LoadingMaster>().LoadingCanvas;
        // The canvas shows at once, while the scene itself changes only when the host runs the
        // next frame.
        Loaded<LobbyMaster>().LoadScene(2);
        Assert.True(canvas.activeSelf);
        Host.Frame(Step);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.False(Loaded<LobbyMaster>());
        // Only the loading master and the object kept across loads are expected to outlive the
        // switch to scene 2.
        Assert.True(Loaded<LoadingMaster>() && Loaded<DontDestroyObj>());
        // The canvas is still up 2.9 s after the load and hidden by 3.1 s.
        Wait(2.9f);
        Assert.True(canvas.activeSelf);
        Wait(0.2f);
        Assert.False(canvas.activeSelf);
    }

    [Fact]
    public void WebButtonOpensTheLinkAndWithoutAButtonLogsTheError()
    {
        Load(1);
        GameObject.Find("WebButton").GetComponent<Button>().onClick.Invoke();
        Assert.Contains("open URL https://example.org/", Output);
        // Adding the script to an object with no Button is expected to log the error rather than
        // throw.
        new GameObject("NoButton").AddComponent<ConnectToWeb>();
        Assert.Contains("Error: Button component not found on the GameObject.", Output);
    }

    [Fact]
    public void LevelFillerMovesTheImageByTheUnfilledWidth()
    {
        Load(1);
        // The expected -150 follows from the sizes set up in scene 1 and is compared to three
        // decimal places.
        Assert.Equal(-150, Loaded<LevelFiller>().GetComponent<RectTransform>().anchoredPosition.x, 3);
    }

    [Fact]
    public void ArrowsMoveAlongLocalAxesByDeltaTimeAndETurnsFiveDegrees()
    {
        Load(1);
        Transform player = Loaded<Move>().transform;
        // The expectations imply one unit per second. Up for 0.5 s gives z = 0.5, and E turns 5
        // degrees about Y. Right then moves along the turned X axis, 0.5 × (cos 5°, 0, -sin 5°),
        // so x ≈ 0.4981 and z ≈ 0.5 - 0.0436 = 0.4564.
        Host.Hold(KeyCode.UpArrow, 0.5f);
        Host.Hold(KeyCode.E, 0.5f);
        Host.Hold(KeyCode.RightArrow, 0.5f);
        float turn = 5 * MathF.PI / 180;
        Assert.Equal(0.5f * MathF.Cos(turn), player.position.x, 4);
        Assert.Equal(0.5f - 0.5f * MathF.Sin(turn), player.position.z, 4);
        // Q turns back to the starting heading, so Down lowers z by exactly 0.5, to about -0.0436.
        Host.Hold(KeyCode.Q, 0.5f);
        Host.Hold(KeyCode.DownArrow, 0.5f);
        Assert.Equal(0.5f - 0.5f * MathF.Sin(turn) - 0.5f, player.position.z, 4);
    }

    [Fact]
    public void AnimationEndLogsEndThenRunsTheMiniGame()
    {
        Load(1);
        Loaded<AnimCallBack>().EndCallBack();
        // The two lines must be printed in this order, one right after the other.
        Assert.Contains("end" + Environment.NewLine + "Mini game start", Output);
        // On a bare object the callback must run without throwing.
        new GameObject().AddComponent<AnimCallBack>().EndCallBack();
    }

    [Fact]
    public void CreatorStaysOneAndSpawnsCopiesAndSprites()
    {
        Load(1);
        GameObject second = new GameObject("SecondCreator");
        // A second Creator is expected to destroy its own object at once, and a destroyed object
        // tests false.
        second.AddComponent<Creator>();
        Assert.False(second);
        Transform parent = new GameObject("Parent").transform;
        parent.localScale = new Vector3(2, 2, 2);
        GameObject prefab = new GameObject("Coin");
        prefab.AddComponent<SpriteRenderer>().sortingOrder = 3;
        // The copy sits under a parent scaled by 2 and keeps the prefab's sorting order of 3. Its
        // world scale is expected to be 2, which is a local scale of 1, and its position is taken
        // as given.
        GameObject copy = Creator.InstantiatePrefabAtPosition(prefab, parent, new Vector3(1, 2, 3), 1);
        Assert.Equal(("Coin(Clone)", 3, 2f, 1f), (copy.name, copy.GetComponent<SpriteRenderer>().sortingOrder, copy.transform.lossyScale.x, copy.transform.position.x));
        Assert.Same(parent, copy.transform.parent);
        // A null prefab gives null rather than an exception.
        Assert.Null(Creator.InstantiatePrefabAtPosition(null, parent, default, 0));
        Sprite sprite = new Sprite();
        Material material = new Material();
        SpriteRenderer sr = Creator.CreateSpriteAtPosition(parent, sprite, material, new Vector3(4, 0), 7, 8);
        Assert.Equal((sprite, material, 7, 8, 4f), (sr.sprite, sr.material, sr.sortingLayerID, sr.sortingOrder, sr.transform.position.x));
        // A null material passes straight through, and a null parent is accepted.
        Assert.Null(Creator.CreateSpriteAtPosition(null, sprite, null, default, 0, 0).material);
        // With 1 passed as the last argument above, the copy is expected to be gone after 1.1 s
        // while the prefab stays.
        Wait(1.1f);
        Assert.False(copy);
        Assert.True(prefab);
    }
}
