using UnityEngine;
using Xunit;

// The stand-in's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from clean PlayerPrefs, Time.timeScale 1 and no scene, and builds the objects
// that its job uses, wiring their fields as the inspector would.
public abstract class HostTest
{
    protected HostTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        Application.openedURLs.Clear();
        Application.quitRequested = false;
        Application.LoadLevel(0);
    }

    protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static GameObject At(string name, float x, float y)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, 0);
        return gameObject;
    }

    protected static GameObject Hidden(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    protected static SpriteRenderer Sprite(string name, float alpha)
    {
        SpriteRenderer sprite = Add<SpriteRenderer>(name);
        sprite.color = new Color(1, 1, 1, alpha);
        return sprite;
    }

    protected static ScreenFader Fader(string name)
    {
        ScreenFader fader = Add<ScreenFader>(name);
        fader.overlayRenderer = Sprite(name + " overlay", 1);
        return fader;
    }

    protected static void Steps(int count)
    {
        for (int step = 0; step < count; step++)
            PlayerLoop.FixedStep();
    }

    protected static void Tap(Component script) { script.gameObject.SendMessage("OnMouseDown"); }

    protected static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field).SetValue(script, value);
    }
}
