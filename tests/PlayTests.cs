/*
 * Drives gameplay components on the test host and checks their visible effects. Each test wires
 * public fields by hand or through Set, advances time with Steps or PlayerLoop.FixedStep, and
 * simulates input with Tap. It then asserts on activeInHierarchy, Rigidbody2D state, transforms,
 * Time.timeScale, AudioListener.pause and Application.loadedLevel. FreezeButton and ShownDigit
 * serve both Freeze tests: the first builds a button with a known player motion, and the second
 * reads back which numbered digit is shown. The three looping tests build new objects on every
 * pass, and two of them call Application.LoadLevel first.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Freeze, button wobble, pause-menu buttons, pause and obstacles.
public class PlayTests : HostTest
{
    /// <summary>
    /// The player starts with velocity (1, -2), angular velocity 5 and gravity scale 2, all
    /// nonzero. A freeze can then be seen zeroing all four values, and a release can be seen
    /// restoring gravityScale to exactly 2.
    /// </summary>
    private static Freeze FreezeButton(int chance, bool freezeNaw)
    {
        Freeze freeze = Add<Freeze>("Freeze");
        freeze.gameObject.AddComponent<DragTap>().InMenu_Tap = true;
        freeze.chance = chance;
        freeze.FreezeNaw = freezeNaw;
        freeze.Player = new GameObject("Player");
        freeze.Player.AddComponent<Rigidbody2D>().velocity = new Vector2(1, -2);
        freeze.Player.rigidbody2D.angularVelocity = 5;
        freeze.Player.rigidbody2D.gravityScale = 2;
        freeze.PlayerFreeze = Hidden("PlayerFreeze");
        freeze.TapUnTap = new GameObject("TapUnTap");
        freeze.TapTap = Hidden("TapTap");
        freeze.Namber_naw = new GameObject("Namber_naw");
        // Eleven digit objects, number0 to number10, are set by name through Set because the test
        // reaches them by field name rather than by typed access.
        for (int n = 0; n <= 10; n++)
            Set(freeze, "number" + n, new GameObject("number" + n));
        return freeze;
    }

    /// <summary>
    /// Reads each numberN field by reflection and returns the first active one, or -1 when none is
    /// shown. Type.GetField without binding flags finds only public instance fields, so these
    /// fields must stay public.
    /// </summary>
    private static int ShownDigit(Freeze freeze)
    {
        for (int n = 0; n <= 10; n++)
            if (((GameObject)freeze.GetType().GetField("number" + n).GetValue(freeze)).activeInHierarchy)
                return n;
        return -1;
    }

    [Fact]
    public void FreezeStopsThePlayerOnATapAndLetsItGoOnTheNext()
    {
        // Starting from chance 2, the first tap freezes and uses a charge (2 becomes 1), hiding
        // the digit and showing Namber_naw. The second tap releases the player and shows digit 1.
        Freeze freeze = FreezeButton(2, false);
        Steps(1);
        Assert.Equal(2, ShownDigit(freeze));
        Assert.False(freeze.Namber_naw.activeInHierarchy);

        Tap(freeze);
        Rigidbody2D body = freeze.Player.rigidbody2D;
        Assert.True(freeze.TapTap.activeInHierarchy && freeze.PlayerFreeze.activeInHierarchy);
        Assert.Equal(new[] { 0f, 0, 0, 0 }, new[] { body.velocity.x, body.velocity.y, body.angularVelocity, body.gravityScale });
        Assert.Equal(1, freeze.chance);
        Assert.Equal(-1, ShownDigit(freeze));
        Assert.True(freeze.Namber_naw.activeInHierarchy);

        Tap(freeze);
        Assert.Equal(2, body.gravityScale);
        Assert.False(freeze.PlayerFreeze.activeInHierarchy);
        Assert.Equal(1, ShownDigit(freeze));
        Assert.False(freeze.Namber_naw.activeInHierarchy);
    }

    [Fact]
    public void FreezeAtChanceZeroDoesNotFreezeAndStopsTheWobbleAndFreezeNawFreezesAtStart()
    {
        // With chance 1, the first tap freezes and the second releases, which leaves chance at 0.
        // At zero, digit 0 is shown and the DragTap wobble is switched off, so the third tap must
        // not freeze again.
        Freeze freeze = FreezeButton(1, false);
        Steps(1);
        Tap(freeze);
        Tap(freeze);
        Assert.Equal(0, ShownDigit(freeze));
        Assert.False(((DragTap)freeze.gameObject.GetComponent(typeof(DragTap))).InMenu_Tap);
        Tap(freeze);
        Assert.False(freeze.PlayerFreeze.activeInHierarchy);
        Assert.Equal(2, freeze.Player.rigidbody2D.gravityScale);

        Application.LoadLevel(2);
        // The FreezeNaw case gets its own button with chance 1, so the freeze at start can be seen
        // to consume that charge down to 0.
        freeze = FreezeButton(1, true);
        Steps(1);
        Assert.True(freeze.PlayerFreeze.activeInHierarchy);
        Assert.Equal(0, freeze.Player.rigidbody2D.gravityScale);
        Assert.Equal(0, freeze.chance);
        Assert.True(freeze.Namber_naw.activeInHierarchy);
        Tap(freeze);
        Assert.False(freeze.PlayerFreeze.activeInHierarchy);
        Assert.Equal(2, freeze.Player.rigidbody2D.gravityScale);
    }

    [Fact]
    public void DragTapWobblesInTwentyEightMovesAndEndsWhereItBeganOnlyWhenInMenuTap()
    {
        foreach (bool inMenuTap in new[] { true, false })
        {
            DragTap button = At("Button", 0, 1).AddComponent<DragTap>();
            button.InMenu_Tap = inMenuTap;
            // Heights start at the resting y of 1, and a value is appended only when y changes.
            // The final count is therefore the number of moves plus one: 28 moves give 29 entries,
            // and no movement leaves 1.
            var heights = new List<float> { 1 };
            Tap(button);
            // Sixty fixed steps are more than the wobble needs, so the last assertion checks where
            // the button settles, not a point mid-wobble.
            for (int step = 0; step < 60; step++)
            {
                if (button.gameObject.transform.position.y != heights[^1])
                    heights.Add(button.gameObject.transform.position.y);
                PlayerLoop.FixedStep();
            }
            Assert.Equal(inMenuTap ? 29 : 1, heights.Count);
            Assert.Equal(inMenuTap ? 1.04f : 1, heights.Max(), 4);
            Assert.Equal(1, button.gameObject.transform.position.y, 4);
        }
    }

    [Fact]
    public void BarFadesAndLoadsTheMenuOrReloadsTheGame()
    {
        foreach (int scene in new[] { 1, 2 })
        {
            Application.LoadLevel(0);
            Bar bar = Add<Bar>("Bar");
            bar.ThisMenu = scene == 1;
            bar.ThisReset = scene == 2;
            ScreenFader fon = Fader("Fon");
            bar.FonScript = fon.gameObject;
            // Twenty-five steps let the fader finish its opening fade-out before the tap, since
            // ScreenFader takes about twenty-one steps for that.
            Steps(25);
            Tap(bar);
            // After 45 steps the screen is partly faded but the scene has not changed yet. Only
            // after 20 more steps is the target loaded: 1 for ThisMenu, 2 for ThisReset.
            Steps(45);
            Assert.True(fon.overlayRenderer.color.a > 0);
            Assert.Equal(0, Application.loadedLevel);
            Steps(20);
            Assert.Equal(scene, Application.loadedLevel);
        }
    }

    [Fact]
    public void PausingStopsTimeAndSoundAndResumingBringsThemBack()
    {
        // Saved sound 1 and 0 are both run, because resuming must unpause audio only when sound
        // was saved as on.
        foreach (float saveSound in new[] { 1f, 0f })
        {
            Application.LoadLevel(2);
            PlayerPrefs.SetFloat("SaveSound", saveSound);
            RotationConstruction pause = Add<RotationConstruction>("Pause");
            pause.Pause = true;
            pause.PauseT = new GameObject("PauseT");
            pause.Continue = Hidden("Continue");
            Tap(pause);
            Steps(41);
            Assert.Equal(0, Time.timeScale);
            Assert.True(AudioListener.pause);
            Assert.False(pause.PauseT.activeInHierarchy);
            Assert.True(pause.Continue.activeInHierarchy);

            // Time.timeScale is back to 1 right after the tap, but the PauseT and Continue objects
            // swap back only after the following 41 steps.
            Tap(pause);
            Assert.Equal(1, Time.timeScale);
            Steps(41);
            Assert.True(pause.PauseT.activeInHierarchy);
            Assert.False(pause.Continue.activeInHierarchy);
            Assert.Equal(saveSound == 0, AudioListener.pause);
        }
    }

    [Fact]
    public void ObstaclesSpinChaseThePlayerAndOscillateBetweenTheirBounds()
    {
        TurntableControl spinner = Add<TurntableControl>("Spinner");
        spinner.RotationSpeed = 3;
        spinner.GoPlayerT = false;
        TurntableControl chaser = At("Chaser", 2, 2).AddComponent<TurntableControl>();
        chaser.Rotator = false;
        chaser.PlayerT = At("Player", 0, 0);
        chaser.SpeedT = 0.5f;
        TurntableControl swinger = At("Swinger", 0, 0).AddComponent<TurntableControl>();
        swinger.Rotator = swinger.GoPlayerT = false;
        swinger.Bask_Forvard = swinger.OscillateX = true;
        swinger.MoveRange = new Vector2(1, -1);
        swinger.SpeedD = 0.5f;

        var xs = new List<float>();
        // The x position is recorded after each fixed step, so xs holds one value per step.
        for (int step = 0; step < 10; step++, xs.Add(swinger.gameObject.transform.localPosition.x))
            PlayerLoop.FixedStep();
        // A rotation speed of 3 per step over ten steps gives 30 degrees.
        Assert.Equal(30, spinner.gameObject.transform.eulerAngles.z, 3);
        Assert.Equal(0, chaser.gameObject.transform.position.x, 4);
        Assert.Equal(0, chaser.gameObject.transform.position.y, 4);
        // With SpeedD 0.5 the swinger moves half a unit per step from 0 down to -1 and then up to
        // 1. At 1 it holds for one step before turning back, while at -1 it turns at once.
        Assert.Equal(new[] { -0.5f, -1, -0.5f, 0, 0.5f, 1, 1, 0.5f, 0, -0.5f }, xs);
    }
}
