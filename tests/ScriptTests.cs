// Jobs that need no scene: the scripts on plain stand-in objects.
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Drives each gameplay script through the test engine with no scene file: components are added to
/// new GameObjects, Frames(1) runs a frame so their startup code executes, and the results are
/// checked through getters, saved values, tags or the captured log. The GameManager tests rely on
/// saved values surviving Engine.Reset and on SceneManager loads building objects from registered
/// factories.
/// </summary>
public class ScriptTests : GameTest
{
    /// <summary>
    /// The tag matters because the persistence test finds managers only through
    /// FindGameObjectWithTag.
    /// </summary>
    static GameManager NewGameManager() =>
        new GameObject("GameManager") { tag = "GameManager" }.AddComponent<GameManager>();

    [Fact]
    public void GameManagerStartsFromDefaultsSavesEveryChangeAndLoadsItNextStart()
    {
        GameManager manager = NewGameManager();
        Frames(1);
        // Expected defaults in order: money, speed, damage, high score, lifetime, income level,
        // range level.
        Assert.Equal((0, 2, 1, 0, 2f, 0, 0), (manager.GetMoney(), manager.GetSpeed(), manager.GetDamage(), manager.GetHighScore(), manager.GetLifetime(), manager.GetIncomeLevel(), manager.GetRangeLevel()));

        // Lifetime starts at 2, so the expected saved "2.5" means SetLifetime adds 0.5 rather than
        // replacing the value.
        manager.SetLifetime(0.5f);
        manager.AddMoney(30);
        Assert.Equal("2.5", Saved("Lifetime"));
        Assert.Equal("30", Saved("PlayerMoney"));

        manager.SetHighScore(77);
        // The high score is not written yet; the test expects it saved only when Application.Quit
        // runs.
        Assert.Equal("0", Saved("HighScore"));
        Application.Quit();
        Frames(1);
        Assert.Equal("77", Saved("HighScore"));

        // Engine.Reset drops live objects but keeps saved values, so the new manager must read 30,
        // 2.5 and 77 back at start.
        Engine.Reset();
        manager = NewGameManager();
        Frames(1);
        Assert.Equal((30, 2.5f, 77), (manager.GetMoney(), manager.GetLifetime(), manager.GetHighScore()));
    }

    [Fact]
    public void FirstGameManagerOutlivesSceneLoadsAndLaterCopiesDestroyThemselves()
    {
        // The factory runs on every load, so each load of "Level" builds one more manager.
        Engine.RegisterScene("Level", () => NewGameManager());
        SceneManager.LoadScene("Level");
        Frames(1);
        GameManager first = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        first.AddMoney(5);

        SceneManager.LoadScene("Level");
        Frames(1);
        // The copy from the second load must remove itself, leaving the first manager and its 5
        // money.
        Assert.Single(GameObject.FindGameObjectsWithTag("GameManager"));
        Assert.Same(first, GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>());
        Assert.Equal(5, first.GetMoney());
    }

    [Fact]
    public void DisplaySetupActivatesEveryDisplay()
    {
        new GameObject("Camera").AddComponent<DisplaySetup>();
        Frames(1);
        Assert.All(Display.displays, d => Assert.True(d.active));
    }

    [Fact]
    public void FloorDetectionMeasuresTheColliderBelowAndTakesItsSize()
    {
        var floor = new GameObject("Floor");
        floor.AddComponent<Collider>().size = new Vector3(10, 1, 20);
        var above = new GameObject("Above");
        above.transform.position = new Vector3(1, 5, 2);
        FloorDetection detection = above.AddComponent<FloorDetection>();
        Frames(1);
        // The object sits at y 5 and the floor collider is 1 high, so its top is at 0.5 and the
        // distance is 5 - 0.5 = 4.5.
        Assert.Equal(4.5f, detection.distanceToGround, 3);
        Assert.Equal((10f, 1f, 20f), (above.transform.localScale.x, above.transform.localScale.y, above.transform.localScale.z));
        Assert.Contains("Hit: Floor", log.ToString());
    }

    [Fact]
    public void StatsManagerFormatsItsThreeLabels()
    {
        StatsManager stats = new GameObject("Stats").AddComponent<StatsManager>();
        stats.shootingSpeedText = new GameObject("Speed").AddComponent<TextMeshProUGUI>();
        stats.damageText = new GameObject("Damage").AddComponent<TextMeshProUGUI>();
        stats.moneyText = new GameObject("Money").AddComponent<TextMeshProUGUI>();
        stats.UpdateShootingSpeed(2.5f);
        stats.UpdateDamage(3);
        stats.UpdateMoney(40);
        Assert.Equal(("Shooting Speed: 2.5", "Damage: 3", "Money: $40"), (stats.shootingSpeedText.text, stats.damageText.text, stats.moneyText.text));
    }

    [Theory]
    [InlineData(1, "Selected values:\n2 - 1")]
    [InlineData(-1, "Error: Please make a selection")]
    public void DropdownSampleShowsTheSelectionOrAnError(int withPlaceholder, string expected)
    {
        DropdownSample sample = new GameObject("Sample").AddComponent<DropdownSample>();
        var text = new GameObject("Text").AddComponent<TextMeshProUGUI>();
        // Set and Get reach the sample's fields by name.
        Set(sample, "text", text);
        Set(sample, "dropdownWithoutPlaceholder", new GameObject("A").AddComponent<TMP_Dropdown>());
        Set(sample, "dropdownWithPlaceholder", new GameObject("B").AddComponent<TMP_Dropdown>());
        ((TMP_Dropdown)Get(sample, "dropdownWithoutPlaceholder")).value = 2;
        ((TMP_Dropdown)Get(sample, "dropdownWithPlaceholder")).value = withPlaceholder;
        // Without-placeholder value 2 and with-placeholder value 1 give "2 - 1"; a value of -1
        // gives the error text.
        sample.OnButtonClick();
        Assert.Equal(expected, text.text);
    }
}
