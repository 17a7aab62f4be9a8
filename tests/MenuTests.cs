using UnityEngine;
using Xunit;

// Menu navigation, sound and effects toggles, exit, rate prompt, links and cross-fade.
public class MenuTests : HostTest
{
    /// <summary>
    /// All four buttons share the same seven target objects, so whichever button is tapped, the
    /// test reads its effect on the same transforms.
    /// </summary>
    private static MenuPlay[] MenuButtons()
    {
        MenuPlay[] buttons = new MenuPlay[4];
        GameObject play = At("Play", 0, 0), companion = At("Companion", 0, -2), globalNext = At("GlobalNext", 0, 0);
        GameObject effects = At("Effects", 0, 0.2f), sounds = At("Sounds", 1, 0.2f), exits = At("Exits", 2, 0.2f);
        GameObject levelPack = At("LevelPack", 0, 10);
        for (int i = 0; i < 4; i++)
        {
            MenuPlay button = buttons[i] = Add<MenuPlay>("Button" + i);
            button.Play = play;
            button.Companion = companion;
            button.GlobalNext = globalNext;
            button.Effects = effects;
            button.Sounds = sounds;
            button.Exits = exits;
            button.LevelPack = levelPack;
        }
        // This chained assignment gives each button one role: 0 goes to the pack, 1 to the main
        // menu, 2 to the next page and 3 back.
        buttons[0].GoMenuPack = buttons[1].GoMenuMain = buttons[2].GoNextLevels = buttons[3].GoBackLevels = true;
        return buttons;
    }

    [Fact]
    public void MenuPlaySlidesToTheLevelsToTheNextPageBackAndToTheMainMenu()
    {
        MenuPlay[] buttons = MenuButtons();
        MenuPlay menu = buttons[0];
        // Only the next-page button gets Dopusk 11. The test below shows that 10 leaves LevelPack
        // at x 0.
        buttons[2].Dopusk = 11;
        Tap(buttons[0]);
        // At timeScale 1, 200 steps advance the clock by 4 s.
        Steps(200);
        Assert.True(menu.Effects.transform.position.y >= 3 && menu.Exits.transform.position.y >= 3);
        Assert.True(menu.Play.transform.position.y <= -7.6f && menu.Companion.transform.position.y < -2);
        Assert.True(menu.GlobalNext.transform.position.y > 0);
        Assert.True(menu.LevelPack.transform.position.y <= 0.2f);

        Tap(buttons[2]);
        Steps(150);
        // Next moves LevelPack to x of -15 or less, and the back tap then returns it to 0 or more.
        Assert.True(menu.LevelPack.transform.position.x <= -15);
        Tap(buttons[3]);
        Steps(150);
        Assert.True(menu.LevelPack.transform.position.x >= 0);

        Tap(buttons[1]);
        Steps(200);
        Assert.True(menu.LevelPack.transform.position.y >= 10);
        Assert.True(menu.Play.transform.position.y >= 0);
        Assert.True(menu.Effects.transform.position.y <= 0.2f);
    }

    [Fact]
    public void MenuPlayGoesToTheNextLevelsOnlyWhenDopuskIsOverTen()
    {
        MenuPlay[] buttons = MenuButtons();
        buttons[2].Dopusk = 10;
        Tap(buttons[2]);
        Steps(150);
        // LevelPack was placed at x 0 by At, so this asserts the tap moved nothing.
        Assert.Equal(0, buttons[2].LevelPack.transform.position.x);
    }

    [Fact]
    public void MenuSoundStartsOnAndATapTurnsItOffAndSavesIt()
    {
        MenuSound sound = Add<MenuSound>("Sound");
        sound.SoundsYes = new GameObject("SoundsYes");
        sound.SoundsNo = new GameObject("SoundsNo");
        // One step runs Start for the new behaviour. SaveSound is expected to be 1 already after
        // it.
        Steps(1);
        Assert.Equal(1, PlayerPrefs.GetFloat("SaveSound"));
        Assert.True(sound.SoundsYes.activeInHierarchy && !sound.SoundsNo.activeInHierarchy);
        Assert.False(AudioListener.pause);

        Tap(sound);
        // This is checked before any step, so the saved 0 must come from the tap itself. The pause
        // shows only after 41 steps, which is 0.82 s.
        Assert.Equal(0, PlayerPrefs.GetFloat("SaveSound"));
        Steps(41);
        Assert.True(AudioListener.pause);
        Assert.True(!sound.SoundsYes.activeInHierarchy && sound.SoundsNo.activeInHierarchy);
    }

    [Fact]
    public void MenuEffectsStartsOnAndTapsMoveTheEffectsToLayerEightAndBack()
    {
        MenuEffects effects = Add<MenuEffects>("Effects");
        effects.EffectsYes = new GameObject("EffectsYes");
        effects.EffectsNo = new GameObject("EffectsNo");
        effects.EffectsNaw = new GameObject("EffectsNaw");
        Steps(42);
        Assert.Equal(1, PlayerPrefs.GetFloat("SaveEffects"));
        Assert.True(effects.EffectsYes.activeInHierarchy && !effects.EffectsNo.activeInHierarchy);

        Tap(effects);
        Steps(41);
        Assert.Equal(0, PlayerPrefs.GetFloat("SaveEffects"));
        Assert.Equal(8, effects.EffectsNaw.layer);
        Assert.True(!effects.EffectsYes.activeInHierarchy && effects.EffectsNo.activeInHierarchy);

        Tap(effects);
        Steps(41);
        Assert.Equal(1, PlayerPrefs.GetFloat("SaveEffects"));
        Assert.Equal(0, effects.EffectsNaw.layer);

        // A second MenuEffects is built after SaveEffects is stored as 0. Its first step runs its
        // Start, which should put its EffectsNaw on layer 8.
        PlayerPrefs.SetFloat("SaveEffects", 0);
        effects = Add<MenuEffects>("Effects");
        effects.EffectsYes = new GameObject("EffectsYes");
        effects.EffectsNo = new GameObject("EffectsNo");
        effects.EffectsNaw = new GameObject("EffectsNaw");
        Steps(1);
        Assert.Equal(8, effects.EffectsNaw.layer);
    }

    private static MenuExit ExitButton()
    {
        MenuExit exit = Add<MenuExit>("Exit");
        exit.Effects = At("Effects", 0, 0.2f);
        exit.Sounds = At("Sounds", 1, 0.2f);
        exit.Exits = At("Exits", 2, 0.2f);
        exit.Play = At("Play", 0, 0);
        exit.GlobalNext = At("GlobalNext", 0, -2);
        // GlobalNext and Assess start inactive; the first-exit test expects the tap to activate
        // both.
        exit.GlobalNext.SetActive(false);
        exit.Assess = At("Assess", 0, 10);
        exit.Assess.SetActive(false);
        return exit;
    }

    [Fact]
    public void MenuExitTheFirstTimeSavesAssesWhatAndSlidesInTheRatePrompt()
    {
        MenuExit exit = ExitButton();
        Tap(exit);
        Steps(41);
        Assert.Equal(0, PlayerPrefs.GetFloat("assesWhat"));
        // GetFloat returns 0 for a missing key too, so HasKey is what shows a 0 was actually
        // saved.
        Assert.True(PlayerPrefs.HasKey("assesWhat"));
        Steps(150);
        Assert.True(exit.Assess.activeInHierarchy && exit.GlobalNext.activeInHierarchy);
        Assert.True(exit.Effects.transform.position.y >= 3 && exit.Exits.transform.position.y >= 3);
        Assert.True(exit.Play.transform.position.y <= -7.5f);
        Assert.True(exit.Assess.transform.position.y <= 3.9f);
        Assert.False(Application.quitRequested);
    }

    [Fact]
    public void MenuExitQuitsOnceTheGameWasRated()
    {
        PlayerPrefs.SetFloat("assesWhat", 1);
        MenuExit exit = ExitButton();
        Tap(exit);
        Steps(41);
        Assert.True(Application.quitRequested);
        Assert.False(exit.Assess.activeInHierarchy);
    }

    [Fact]
    public void MenuAssessNoJustQuitsAndYesRatesAndQuits()
    {
        // No runs before Yes in the same scene. quitRequested is reset each pass but openedURLs is
        // not, so a count of 1 after Yes also confirms that No opened nothing.
        foreach (bool yes in new[] { false, true })
        {
            Application.quitRequested = false;
            MenuAssess assess = Add<MenuAssess>("Assess");
            assess.Yes = yes;
            assess.No = !yes;
            Tap(assess);
            // The quit is expected between the 40th and 41st step, that is, between 0.80 s and
            // 0.82 s after the tap.
            Steps(40);
            Assert.False(Application.quitRequested);
            Steps(1);
            Assert.True(Application.quitRequested);
            Assert.Equal(yes, PlayerPrefs.GetFloat("assesWhat") == 1);
            Assert.Equal(yes ? 1 : 0, Application.openedURLs.Count);
        }
    }

    [Fact]
    public void ExitAllOpensTheChosenPagesAndNothingWhenNoneIsChosen()
    {
        Tap(Add<ExitAll>("None"));
        Assert.Empty(Application.openedURLs);
        ExitAll links = Add<ExitAll>("Links");
        links.This_Vk = links.This_Rate = true;
        Tap(links);
        Assert.Equal(2, Application.openedURLs.Count);
        // The URL order follows ExitAll's checks, which test This_Vk before This_Rate.
        Assert.Contains("vk.com", Application.openedURLs[0]);
        Assert.Contains("play.google.com", Application.openedURLs[1]);
    }

    [Fact]
    public void NoCrossFadesTheNextSpriteAndBack()
    {
        No no = Add<No>("No");
        no.RendFuture = Sprite("Future", 0);
        no.RendNext = Sprite("Next", 1);
        Tap(no);
        Steps(20);
        // These alphas are compared to 4 decimal places; 20 steps is 0.4 s after the tap.
        Assert.Equal(1, no.RendFuture.color.a, 4);
        Assert.Equal(0, no.RendNext.color.a, 4);
        Steps(105);
        Assert.True(no.RendFuture.color.a <= 0);
        Steps(110);
        Assert.True(no.RendNext.color.a >= 1);
    }
}
