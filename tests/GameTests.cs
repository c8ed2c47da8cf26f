/*
 * xUnit tests that build a fresh Scena for each test and drive it with Engine.Frame. They check
 * movement, chasing, alarms, spawning, light, sound, menu messages and saving through positions,
 * counts, the scene name and console output. Only Engine.objects is cleared, so Time.time, Input,
 * SceneManager.scene, Application.quit and the engine's started and touching sets carry over from
 * earlier tests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    readonly Scena s;

    public GameTests()
    {
        Engine.objects.Clear();
        s = new Scena();
    }

    /// <summary>
    /// Each frame adds 0.02 s to Time.time, so 50 frames make one second. The keys stay held in
    /// every frame, so GetKeyDown can be true only in the first one.
    /// </summary>
    static void Run(int frames, params KeyCode[] keys)
    {
        for (; frames > 0; frames--) Engine.Frame(keys);
    }

    [Fact]
    public void KeysPushTheBallAlongBothAxesScaledByHitrost()
    {
        Run(5, KeyCode.W, KeyCode.A);
        var first = s.zoga.transform.position;
        Assert.True(first.x > 0);
        Assert.Equal(first.x, first.z);
        // Twice as many frames of S and D must carry the ball back below its first position, still
        // equal on both axes.
        Run(10, KeyCode.S, KeyCode.D);
        var second = s.zoga.transform.position;
        Assert.True(second.x < first.x);
        Assert.Equal(second.x, second.z);
    }

    [Fact]
    public void ChaserTurnsAndClosesOnThePlayer()
    {
        s.zoga.transform.position = new Vector3(-4, 0, 0);
        Run(40);
        var d = s.zoga.transform.position - s.chaser.transform.position;
        // A squared horizontal distance under 1 means within one unit after 40 frames (0.8 s). The
        // y axis is ignored.
        Assert.True(d.x * d.x + d.z * d.z < 1);
    }

    [Fact]
    public void OnlyTheIntruderSetsOffTheAlarms()
    {
        var log = new StringWriter();
        Console.SetOut(log);
        // The chaser has a collider too, so it also enters the alarm's range. The empty log checks
        // that this sets nothing off.
        s.chaser.transform.position = s.alarm.transform.position;
        Run(1);
        Assert.Empty(log.ToString());
        s.zoga.transform.position = s.alarm.transform.position;
        Run(1);
        Assert.Equal("youded", SceneManager.scene);
        Assert.Contains("ALLLLLLLLAREM", log.ToString());
    }

    [Fact]
    public void ClickSpawnsBulletAlongSpawnerForwardGoneAfterTwoSeconds()
    {
        // Yaw Atan2(1, 0) = π/2 turns forward to about (1, 0, 0), so the bullet should travel
        // along x with z near 0.
        s.spawner.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
        var count = Engine.objects.Count;
        // With Mouse0 held for two frames, the button counts as pressed down only in the first,
        // giving one new object.
        Run(2, KeyCode.Mouse0);
        Assert.Equal(count + 1, Engine.objects.Count);
        var bullet = Engine.objects[^1];
        Run(50);
        Assert.True(bullet.transform.position.x > 0);
        Assert.Equal(0, bullet.transform.position.z, 5);
        Assert.Contains(bullet, Engine.objects);
        // 100 frames after the click equal 2 s, so a two-second lifetime has now run out, which it
        // had not at the check after 50.
        Run(50);
        Assert.DoesNotContain(bullet, Engine.objects);
    }

    [Fact]
    public void LightRisesFromMinimumAndTurnsBackPastMaximum()
    {
        // Lowering the maximum lets the intensity reach its turning point within 61 frames.
        s.luc.GetComponent<kontoler_luci>().maxIntensity = 0.51f;
        Run(1);
        Assert.InRange(s.luc.intensity, 0.5001f, 0.5003f);
        Run(50);
        var peak = s.luc.intensity;
        Assert.True(peak > 0.51f);
        Run(10);
        Assert.True(s.luc.intensity < peak);
    }

    [Fact]
    public void SpacePlaysTheSoundAndNotAgainWhilePlaying()
    {
        Run(1, KeyCode.Space);
        Assert.True(s.zvok.isPlaying);
        Run(1);
        // Space is down again after a frame without it, while the first one-second play is still
        // running. The 48 further frames end 1.02 s after the first Play, so the sound has stopped
        // only if this press did not restart it.
        Run(1, KeyCode.Space);
        Run(48);
        Assert.False(s.zvok.isPlaying);
    }

    [Fact]
    public void MenuButtonsLoadTheNamedSceneAndQuit()
    {
        // SendMessage is called directly, with no frame in between.
        s.menu.SendMessage("menjava", "igra");
        Assert.Equal("igra", SceneManager.scene);
        s.menu.SendMessage("konec", null);
        Assert.True(Application.quit);
    }

    [Fact]
    public void SavesTheGameStateOneFieldALine()
    {
        // A fresh temporary directory keeps the save file from an earlier run out of the check.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        (stanje_igre.ime, stanje_igre.level, stanje_igre.zivljenskeTocke) = ("Ana", 3, 42);
        stanje_igre.shraniStanjeVDatoteko();
        Assert.Equal(["Ana", "3", "42"], File.ReadAllLines(Path.Combine(Application.persistentDataPath, "stanje_igre.txt")));
    }
}
