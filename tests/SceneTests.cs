/*
 * Checks the scene-flow components on the test host: the splash, the screen fader, level select,
 * level start, finish, game over and the next-pack button. Progress passes between them through
 * PlayerPrefs. LevelSelect and Finish write LevelPackSAVE and LevelPackNawGet, and StartActive and
 * Next read them, so tests seed or clear those keys before building objects. Most tests advance a
 * set number of steps and then assert both the fade state and Application.loadedLevel. This pins
 * down not only where a transition ends but also that the scene change waits for the fade.
 * LevelButtons, FinishOfLevel and Reach build the shared fixtures and deliver the trigger.
 */
using UnityEngine;
using Xunit;

// Splash, fades, level select, level start, finish, game over and the next pack.
public class SceneTests : HostTest
{
    [Fact]
    public void SplashFadesTheEmblemInWaitsFourSecondsFadesItOutAndLoadsTheMenu()
    {
        Start splash = Add<Start>("Start");
        splash.Embl = Sprite("Embl", 0);
        // One step raises alpha to 0.05, so the fade-in takes about twenty steps. The next 220
        // steps check that full opacity holds without leaving scene 0.
        Steps(1);
        Assert.Equal(0.05f, splash.Embl.color.a, 4);
        Steps(220);
        Assert.Equal(1, splash.Embl.color.a, 4);
        Assert.Equal(0, Application.loadedLevel);
        Steps(30);
        Assert.True(splash.Embl.color.a <= 0);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void ScreenFaderFadesOutAtStartInOnRihtPlusAndOutOnRihtMinus()
    {
        ScreenFader fader = Fader("FonBlack");
        Steps(1);
        // One step lowers alpha from full to 0.95, so each fade takes about twenty steps. That is
        // why each phase advances 20 or 21 steps.
        Assert.Equal(0.95f, fader.overlayRenderer.color.a, 4);
        Steps(20);
        Assert.True(fader.overlayRenderer.color.a <= 0);
        fader.RihtPlus();
        Steps(21);
        Assert.True(fader.overlayRenderer.color.a >= 1);
        fader.RihtMinus();
        Steps(21);
        Assert.True(fader.overlayRenderer.color.a <= 0);
    }

    private static LevelSelect[] LevelButtons(GameObject pack, GameObject fonBlack)
    {
        // Sprites are created in a first loop so that every renderer exists before the second loop
        // cross-wires all twenty of them into each button.
        LevelSelect[] buttons = new LevelSelect[20];
        for (int n = 1; n <= 20; n++)
            buttons[n - 1] = Sprite("Lev_" + n, 1).gameObject.AddComponent<LevelSelect>();
        for (int n = 1; n <= 20; n++)
        {
            // Only button n gets its This_n flag, which tells each button which level it stands
            // for.
            Set(buttons[n - 1], "This_" + n, true);
            buttons[n - 1].Pack_1 = pack;
            buttons[n - 1].FonBlack = fonBlack;
            for (int i = 1; i <= 20; i++)
                Set(buttons[n - 1], "Lev_" + i, buttons[i - 1].gameObject.GetComponent(typeof(SpriteRenderer)));
        }
        return buttons;
    }

    [Fact]
    public void LevelSelectGreysLockedLevelsAndPlaysAnOpenOne()
    {
        // With LevelPackSAVE at 3, levels 1 to 3 stay at full colour and level 4 onward is greyed
        // to 0.5.
        PlayerPrefs.SetFloat("LevelPackSAVE", 3);
        GameObject pack = At("Pack_1", 0, 0);
        ScreenFader fonBlack = Fader("FonBlack");
        LevelSelect[] buttons = LevelButtons(pack, fonBlack.gameObject);
        Steps(25);
        Assert.Equal(1, buttons[2].Lev_3.color.g);
        Assert.Equal(0.5f, buttons[2].Lev_4.color.g);
        Assert.Equal(0.5f, buttons[2].Lev_20.color.r);

        Tap(buttons[2]);
        // LevelPackNawGet is still unset after 40 steps and set to 3 one step later. This pins the
        // moment the chosen level is stored.
        Steps(40);
        Assert.False(PlayerPrefs.HasKey("LevelPackNawGet"));
        Steps(1);
        Assert.Equal(3, PlayerPrefs.GetFloat("LevelPackNawGet"));
        Steps(80);
        // By the end the pack has moved up at least 10 units, the screen is more than half faded,
        // and scene 2 is loaded.
        Assert.True(pack.transform.position.y >= 10);
        Assert.True(fonBlack.overlayRenderer.color.a > 0.5f);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void LevelSelectOpensOnlyLevelOneWhenNothingIsSavedAndALockedLevelDoesNothing()
    {
        GameObject pack = At("Pack_1", 0, 0);
        LevelSelect[] buttons = LevelButtons(pack, Fader("FonBlack").gameObject);
        Steps(1);
        Assert.Equal(1, buttons[0].Lev_1.color.g);
        Assert.Equal(0.5f, buttons[0].Lev_2.color.g);

        // With nothing saved, only level 1 is open. Tapping level 2 must leave the key unset, the
        // pack in place and the scene unchanged even after 150 steps.
        Tap(buttons[1]);
        Steps(150);
        Assert.False(PlayerPrefs.HasKey("LevelPackNawGet"));
        Assert.Equal(0, pack.transform.position.y);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void StartActiveShowsOnlyTheLevelToPlayAndLevelOneWhenUnset()
    {
        foreach (int saved in new[] { 5, 0 })
        {
            Application.LoadLevel(2);
            // DeleteAll clears the key left by the first pass, so the second pass really runs with
            // LevelPackNawGet unset.
            PlayerPrefs.DeleteAll();
            if (saved > 0)
                PlayerPrefs.SetFloat("LevelPackNawGet", saved);
            StartActive startActive = Add<StartActive>("StartActive");
            GameObject[] levels = new GameObject[20];
            for (int n = 1; n <= 20; n++)
                Set(startActive, "level" + n, levels[n - 1] = new GameObject("level" + n));
            Steps(1);
            // Saved 5 should show only level5, and an unset key should fall back to level1.
            int expected = saved > 0 ? saved : 1;
            for (int n = 1; n <= 20; n++)
                Assert.Equal(n == expected, levels[n - 1].activeInHierarchy);
        }
    }

    /// <summary>
    /// This_Lev_{level} marks which level the finish belongs to. The player name passed in lets
    /// tests check the finish against a matching or a different player.
    /// </summary>
    private static Finish FinishOfLevel(int level, string player)
    {
        Finish finish = Add<Finish>("Finish");
        Set(finish, "This_Lev_" + level, true);
        finish.FadeObject = Fader("Main Camera").gameObject;
        finish.PlayerObj = new GameObject(player);
        finish.PlayerObj.AddComponent<Rigidbody2D>().velocity = new Vector2(1, -2);
        finish.PlayerObj.AddComponent<Collider2D>();
        return finish;
    }

    private static void Reach(Finish finish, GameObject player)
    {
        // OnTriggerEnter2D is delivered by SendMessage with the player's collider, standing in for
        // a physics contact.
        finish.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent(typeof(Collider2D)));
    }

    [Fact]
    public void FinishOpensTheNextLevelStopsAndShrinksThePlayerAndLoadsIt()
    {
        PlayerPrefs.SetFloat("LevelPackSAVE", 3);
        Finish finish = FinishOfLevel(3, "Player_3");
        Steps(25);
        // Finishing level 3 with 3 saved raises both keys to 4 and zeroes velocity at once. The
        // shrink, the fade and the load to scene 2 follow within 25 steps.
        Reach(finish, finish.PlayerObj);
        Assert.Equal(4, PlayerPrefs.GetFloat("LevelPackSAVE"));
        Assert.Equal(4, PlayerPrefs.GetFloat("LevelPackNawGet"));
        Assert.Equal(0, finish.PlayerObj.rigidbody2D.velocity.x);
        Assert.Equal(0, finish.PlayerObj.rigidbody2D.velocity.y);
        Steps(25);
        Assert.True(finish.PlayerObj.transform.localScale.x <= 0.1f);
        Assert.True(finish.PlayerObj.transform.localScale.y <= 0.1f);
        Assert.True(((ScreenFader)finish.FadeObject.GetComponent(typeof(ScreenFader))).overlayRenderer.color.a > 0.5f);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void FinishIgnoresOtherPlayersNeverLowersProgressAndLevelTwentyReturnsToTheMenu()
    {
        Finish finish = FinishOfLevel(3, "Player_3");
        GameObject other = new GameObject("Player_4");
        other.AddComponent<Collider2D>();
        // Player_4 entering level 3's finish must change nothing: no save key is written, the
        // velocity stays (1, -2), and no scene is loaded.
        Reach(finish, other);
        Steps(50);
        Assert.False(PlayerPrefs.HasKey("LevelPackSAVE"));
        Assert.Equal(1, finish.PlayerObj.rigidbody2D.velocity.x);
        Assert.Equal(0, Application.loadedLevel);

        PlayerPrefs.SetFloat("LevelPackSAVE", 7);
        // A saved 7 is higher than level 3, so LevelPackSAVE is left at 7 while LevelPackNawGet
        // still moves to 4.
        Reach(finish, finish.PlayerObj);
        Assert.Equal(7, PlayerPrefs.GetFloat("LevelPackSAVE"));
        Assert.Equal(4, PlayerPrefs.GetFloat("LevelPackNawGet"));

        Application.LoadLevel(2);
        finish = FinishOfLevel(20, "Player_20");
        // Level 20 raises the save to 21 and loads scene 1 instead of scene 2.
        Reach(finish, finish.PlayerObj);
        Steps(50);
        Assert.Equal(21, PlayerPrefs.GetFloat("LevelPackSAVE"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void GameOverFadesThePlayerThenTheScreenAndReloadsTheGame()
    {
        GameOver gameOver = Add<GameOver>("GameOver");
        gameOver.PlayerSprite = Sprite("Player", 1);
        gameOver.PlayerSpritePassiv = Sprite("PlayerPassiv", 1);
        ScreenFader camera = Fader("Main Camera");
        gameOver.CameraObject = camera.gameObject;
        Steps(25);
        gameOver.OverProcess();
        Steps(1);
        Color color = gameOver.PlayerSpritePassiv.color;
        // One step after OverProcess the passive sprite has dropped 0.03 in green, blue and alpha
        // while red stays 1.
        Assert.Equal(new[] { 1, 0.97f, 0.97f, 0.97f }, new[] { color.r, color.g, color.b, color.a });
        Steps(34);
        // The player sprite's green reaches 0 within 34 more steps while scene 0 is still loaded.
        // The screen fade and the load to scene 2 finish in the next 18 steps.
        Assert.True(gameOver.PlayerSprite.color.g <= 0);
        Assert.Equal(0, Application.loadedLevel);
        Steps(18);
        Assert.True(camera.overlayRenderer.color.a > 0.5f);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void NextShowsTapNextOnlyOnceAllTwentyLevelsAreDone()
    {
        // A save of 21 means all twenty levels are done, and 20 does not. TapNext and the Next
        // object itself should be active only for 21.
        foreach (float saved in new[] { 21f, 20f })
        {
            Application.LoadLevel(1);
            PlayerPrefs.SetFloat("LevelPackSAVE", saved);
            Next next = Add<Next>("Next");
            next.TapNext = Hidden("TapNext");
            Steps(1);
            Assert.Equal(saved > 20, next.TapNext.activeInHierarchy);
            Assert.Equal(saved > 20, next.gameObject.activeInHierarchy);
        }
    }
}
