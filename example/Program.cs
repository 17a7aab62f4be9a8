// The start: does Unity's part on the stand-in in stubs/UnityEngine. It builds each scene's objects
// in code, sets their public fields as Unity's inspector would and runs fixed steps until the scene
// loads the next one: splash (0), level select (1), where it taps the level given as its argument,
// and the game (2), where it plays physics' part by sending the player into the level's finish.
using System;
using UnityEngine;

class Program
{
    static void Main(string[] args)
    {
        int level = args.Length > 0 ? int.Parse(args[0]) : 1;

        Console.WriteLine("scene 0: splash");
        new GameObject("Start").AddComponent<Start>().Embl = Sprite("Embl", 0);
        Run();

        Console.WriteLine("scene " + Application.loadedLevel + ": level select, tap on level " + level);
        GameObject pack = new GameObject("Pack_1");
        GameObject fonBlack = Fader("FonBlack");
        SpriteRenderer[] buttons = new SpriteRenderer[20];
        for (int n = 1; n <= 20; n++)
            buttons[n - 1] = new GameObject("Lev_" + n).AddComponent<SpriteRenderer>();
        for (int n = 1; n <= 20; n++)
        {
            LevelSelect select = buttons[n - 1].gameObject.AddComponent<LevelSelect>();
            Set(select, "This_" + n, true);
            select.Pack_1 = pack;
            select.FonBlack = fonBlack;
            for (int i = 1; i <= 20; i++)
                Set(select, "Lev_" + i, buttons[i - 1]);
        }
        PlayerLoop.FixedStep();
        buttons[level - 1].gameObject.SendMessage("OnMouseDown");
        if (!Run())
        {
            Console.WriteLine("level " + level + " is locked: nothing loads");
            return;
        }

        Console.WriteLine("scene " + Application.loadedLevel + ": level " + PlayerPrefs.GetFloat("LevelPackNawGet"));
        StartActive startActive = new GameObject("StartActive").AddComponent<StartActive>();
        GameObject fader = Fader("Main Camera");
        Finish[] finishes = new Finish[20];
        for (int n = 1; n <= 20; n++)
        {
            GameObject levelObject = new GameObject("level" + n);
            Set(startActive, "level" + n, levelObject);
            Finish finish = finishes[n - 1] = levelObject.AddComponent<Finish>();
            Set(finish, "This_Lev_" + n, true);
            finish.FadeObject = fader;
            finish.PlayerObj = new GameObject("Player_" + n);
            finish.PlayerObj.AddComponent<Rigidbody2D>().velocity = new Vector2(1, -2);
            finish.PlayerObj.AddComponent<Collider2D>();
        }
        PlayerLoop.FixedStep();
        Finish reached = Array.Find(finishes, finish => finish.gameObject.activeInHierarchy);
        reached.gameObject.SendMessage("OnTriggerEnter2D", reached.PlayerObj.GetComponent(typeof(Collider2D)));
        Run();

        Console.WriteLine("scene " + Application.loadedLevel + " loaded");
        PlayerPrefs.Save();
        Console.WriteLine("saved: LevelPackSAVE " + PlayerPrefs.GetFloat("LevelPackSAVE") + ", LevelPackNawGet " + PlayerPrefs.GetFloat("LevelPackNawGet"));
    }

    // Runs fixed steps until the scene loads another, for at most 10 s; false when none was loaded.
    static bool Run()
    {
        for (int step = 0; step < 500; step++)
            if (!PlayerLoop.FixedStep())
                return true;
        return false;
    }

    // A blank placeholder sprite.
    static SpriteRenderer Sprite(string name, float alpha)
    {
        SpriteRenderer sprite = new GameObject(name).AddComponent<SpriteRenderer>();
        sprite.color = new Color(0, 0, 0, alpha);
        return sprite;
    }

    static GameObject Fader(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<ScreenFader>().overlayRenderer = Sprite(name + " overlay", 1);
        return gameObject;
    }

    // What the inspector does for the numbered fields.
    static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field).SetValue(script, value);
    }
}
