/*
 * Plays a short vertical wobble on the object when it is clicked or tapped, provided InMenu_Tap is
 * set. OnMouseDown only checks the flag and starts the DragNaw coroutine, which shifts the
 * transform's world y in 28 small steps spaced 0.03 s apart. Each step is relative to the current
 * position, and every group of four steps cancels out, so the object ends where it started.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ExecuteInEditMode makes Unity run this component's callbacks in the editor as well as in play
/// mode.
/// </summary>
[ExecuteInEditMode]
public class DragTap : MonoBehaviour
{
    /// <summary>
    /// Set true by the constructor and not changed anywhere in this class, so the tap check depends
    /// on InMenu_Tap alone.
    /// </summary>
    private bool clickable;
    /// <summary>
    /// Inspector flag; when false, clicks on this object start no wobble.
    /// </summary>
    public bool InMenu_Tap;
    public DragTap()
    {
        clickable = true;
    }
    /// <summary>
    /// Unity calls this when the pointer is pressed over the object's collider; each press starts
    /// its own DragNaw run, so rapid taps overlap their offsets, but since each run sums to zero
    /// the object still settles at its starting height, apart from float rounding.
    /// </summary>
    public virtual void OnMouseDown()
    {
        if (clickable && InMenu_Tap)
            StartCoroutine(DragNaw());
    }
    /// <summary>
    /// Runs seven groups of four moves (+a, -a, -a, +a) with amplitude a rising 0.01, 0.02, 0.03,
    /// 0.04 and falling back through 0.03, 0.02, 0.01 world units. Starting at y = 1.00, the first
    /// group goes 1.01, 1.00, 0.99, 1.00, and the widest swing reaches 1.04 and 0.96. The 27 waits
    /// of 0.03 s make the motion last about 0.81 s, the same delay Bar waits before its fade.
    /// </summary>
    public virtual IEnumerator DragNaw()
    {
        // Vector3 is a struct, so y is changed on a copy that is assigned back whole; reading the
        // live position each step keeps any other movement made during the wobble.
        Vector3 PosCopy01 = gameObject.transform.position;
        PosCopy01.y += 0.01f;
        gameObject.transform.position = PosCopy01;
        // WaitForSeconds uses scaled time, so the wobble pauses here while Time.timeScale is zero.
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy02 = gameObject.transform.position;
        PosCopy02.y -= 0.01f;
        gameObject.transform.position = PosCopy02;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy03 = gameObject.transform.position;
        PosCopy03.y -= 0.01f;
        gameObject.transform.position = PosCopy03;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy04 = gameObject.transform.position;
        PosCopy04.y += 0.01f;
        gameObject.transform.position = PosCopy04;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy05 = gameObject.transform.position;
        PosCopy05.y += 0.02f;
        gameObject.transform.position = PosCopy05;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy06 = gameObject.transform.position;
        PosCopy06.y -= 0.02f;
        gameObject.transform.position = PosCopy06;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy07 = gameObject.transform.position;
        PosCopy07.y -= 0.02f;
        gameObject.transform.position = PosCopy07;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy08 = gameObject.transform.position;
        PosCopy08.y += 0.02f;
        gameObject.transform.position = PosCopy08;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy09 = gameObject.transform.position;
        PosCopy09.y += 0.03f;
        gameObject.transform.position = PosCopy09;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy10 = gameObject.transform.position;
        PosCopy10.y -= 0.03f;
        gameObject.transform.position = PosCopy10;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy11 = gameObject.transform.position;
        PosCopy11.y -= 0.03f;
        gameObject.transform.position = PosCopy11;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy12 = gameObject.transform.position;
        PosCopy12.y += 0.03f;
        gameObject.transform.position = PosCopy12;
        yield return new WaitForSeconds(0.03f);
        // Peak group, amplitude 0.04; from y = 1.00 the object reaches 1.04 here and 0.96 two
        // steps later.
        Vector3 PosCopy13 = gameObject.transform.position;
        PosCopy13.y += 0.04f;
        gameObject.transform.position = PosCopy13;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy14 = gameObject.transform.position;
        PosCopy14.y -= 0.04f;
        gameObject.transform.position = PosCopy14;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy15 = gameObject.transform.position;
        PosCopy15.y -= 0.04f;
        gameObject.transform.position = PosCopy15;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy16 = gameObject.transform.position;
        PosCopy16.y += 0.04f;
        gameObject.transform.position = PosCopy16;
        yield return new WaitForSeconds(0.03f);
        // From here the amplitudes shrink back through 0.03, 0.02 and 0.01.
        Vector3 PosCopy17 = gameObject.transform.position;
        PosCopy17.y += 0.03f;
        gameObject.transform.position = PosCopy17;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy18 = gameObject.transform.position;
        PosCopy18.y -= 0.03f;
        gameObject.transform.position = PosCopy18;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy19 = gameObject.transform.position;
        PosCopy19.y -= 0.03f;
        gameObject.transform.position = PosCopy19;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy20 = gameObject.transform.position;
        PosCopy20.y += 0.03f;
        gameObject.transform.position = PosCopy20;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy21 = gameObject.transform.position;
        PosCopy21.y += 0.02f;
        gameObject.transform.position = PosCopy21;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy22 = gameObject.transform.position;
        PosCopy22.y -= 0.02f;
        gameObject.transform.position = PosCopy22;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy23 = gameObject.transform.position;
        PosCopy23.y -= 0.02f;
        gameObject.transform.position = PosCopy23;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy24 = gameObject.transform.position;
        PosCopy24.y += 0.02f;
        gameObject.transform.position = PosCopy24;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy25 = gameObject.transform.position;
        PosCopy25.y += 0.01f;
        gameObject.transform.position = PosCopy25;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy26 = gameObject.transform.position;
        PosCopy26.y -= 0.01f;
        gameObject.transform.position = PosCopy26;
        yield return new WaitForSeconds(0.03f);
        Vector3 PosCopy27 = gameObject.transform.position;
        PosCopy27.y -= 0.01f;
        gameObject.transform.position = PosCopy27;
        yield return new WaitForSeconds(0.03f);
        // This last move undoes the final group's dip, leaving the total offset at zero.
        Vector3 PosCopy28 = gameObject.transform.position;
        PosCopy28.y += 0.01f;
        gameObject.transform.position = PosCopy28;
        // No wait follows the last move; the coroutine yields one frame and then ends.
        yield return null;
    }
}
