// The game's jobs played through the example's scenes and input, as a player would; prefab copies
// are placed where a test needs them rather than waiting on random spawns.
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class PlayTests : GameTest
{
    /// <summary>
    /// Each line is one player command, run in order: for example "click Start", "wait 0.1", "touch
    /// began 500 300", "axis 1" or "key escape".
    /// </summary>
    static void Play(params string[] lines)
    {
        foreach (string line in lines) Player.Do(line);
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static string Text(string name) => Find(name).GetComponent<TextMeshProUGUI>().text;
    /// <summary>
    /// Looked up by tag on every use, so after a scene reload it returns the new gun rather than
    /// the destroyed one.
    /// </summary>
    static Shoot Gun => GameObject.FindGameObjectWithTag("FirePoint").GetComponent<Shoot>();
    static GameManager Manager => GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
    /// <summary>
    /// Sorted by z, so the order in which a spawner created the objects doesn't matter.
    /// </summary>
    static float[] Rows(string tag) => GameObject.FindGameObjectsWithTag(tag).Select(g => g.transform.position.z).OrderBy(z => z).ToArray();

    static void OpenGunGame()
    {
        Player.Start();
        // The short wait covers the scene load, which happens only at the start of the next frame.
        Play("click Start", "wait 0.1");
    }

    static void StartRun()
    {
        OpenGunGame();
        // After a click, the camera glide takes about two seconds before the run starts; the glide
        // test shows it halfway after 1 s and done after 2.1 s.
        Play("click", "wait 2.1");
    }

    // Removes what the spawners and the gun placed, so that a test sees only its own copies.
    static void ClearTrack()
    {
        // Only root copies are destroyed; their children go with them.
        foreach (Transform t in Object.FindObjectsOfType<Transform>())
            if (t.parent == null && t.name.EndsWith("(Clone)")) Object.Destroy(t.gameObject);
        // As in Unity, Object.Destroy removes objects only after the current frame, so one frame
        // is stepped before the test goes on.
        Frames(1);
    }

    static GameObject Prefab(string name)
    {
        GameObject plane = Find("Plane");
        GameObject enemy = plane.GetComponent<AddEnemies>().objectsToSpawn[0];
        // First throws if no prefab has that name. The list holds the fire-rate and damage
        // pickups, the first enemy with its gold and bullet, then every obstacle.
        return new[] { plane.GetComponent<PlaneFireRate>().FireRateToSpawn, plane.GetComponent<PlaneDamage>().DamageToSpawn, enemy, enemy.GetComponent<Enemy>().gold, enemy.GetComponent<EnemyShoot>().bulletPrefab }
            .Concat(plane.GetComponent<AddBoots>().objectsToSpawn).First(p => p.name == name);
    }

    /// <summary>
    /// x = -1 is where the gun starts, as the steering test shows, so a placed copy lies in the
    /// gun's lane. yaw turns it about the vertical axis.
    /// </summary>
    static GameObject Place(string prefab, float z, float y = 1f, float yaw = 0f) =>
        Object.Instantiate(Prefab(prefab), new Vector3(-1, y, z), Quaternion.Euler(0, yaw, 0));

    // Movers and enemies look for the menu camera in Start, so copies are placed before the run.
    static GameObject PlaceBeforeRun(string prefab, float z, float y = 1f, float yaw = 0f)
    {
        ClearTrack();
        GameObject copy = Place(prefab, z, y, yaw);
        // This frame lets the copy's Start run while the menu camera is still active.
        Frames(1);
        // Only enemy copies have an EnemyMove to change.
        if (copy.GetComponent<EnemyMove>() is EnemyMove move) move.ifZig = false;
        Play("click", "wait 2.1");
        return copy;
    }

    static void UntilGone(GameObject go)
    {
        // Gives up after 300 frames. A destroyed object compares equal to null, as in Unity, which
        // is why the check uses == rather than Assert.Null.
        for (int i = 0; i < 300 && go != null; i++) Frames(1);
        Assert.True(go == null);
    }

    [Fact]
    public void MenuStartLabelHighlightsAndLoadsGunGameAndQuitEndsTheProgram()
    {
        Player.Start();
        TextMeshProUGUI start = Find("Start").GetComponent<TextMeshProUGUI>();
        Play("enter Start");
        Assert.Equal(Color.red, start.color);
        Play("exit Start");
        Assert.Equal(Color.white, start.color);
        Play("click Start", "wait 0.1");
        Assert.Contains("Loading GunGame scene...", log.ToString());
        Assert.NotNull(Find("Gun"));

        // Starts the program over at the menu, where the Quit label is.
        Player.Start();
        Play("click Quit");
        Assert.Contains("Quitting application...", log.ToString());
        Assert.True(Engine.stopped);
    }

    [Fact]
    public void ClickClearsTheTitleGlidesTheCameraThenStartsTheTrack()
    {
        OpenGunGame();
        CameraLogic logic = Object.FindObjectsOfType<CameraLogic>().Single();
        Transform menuCamera = logic.mainMenuCamera.transform, characterCamera = logic.characterCamera.transform;
        Vector3 from = menuCamera.position, to = characterCamera.position;
        Play("wait 1");
        // Before the click the track stays still: the wall keeps its starting z of 100.
        Assert.Equal(100f, Find("EnvLeft").transform.position.z);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Bullet"));
        Assert.Null(Find("Bar"));

        Play("click", "wait 1");
        Assert.Equal(new[] { "", "", "" }, new[] { Text("Title"), Text("Start"), Text("Exit") });
        // Halfway through the glide after 1 s, compared to whole units.
        Assert.Equal((from.z + to.z) / 2, menuCamera.position.z, 0);
        Assert.DoesNotContain("Game Started!", log.ToString());

        Play("wait 1.1");
        Assert.Equal((to.x, to.y, to.z), (menuCamera.position.x, menuCamera.position.y, menuCamera.position.z));
        Assert.False(menuCamera.gameObject.activeSelf);
        Assert.True(characterCamera.gameObject.activeSelf);
        // The track starts only once the glide has ended and the cameras have swapped.
        Assert.Contains("Game Started!", log.ToString());
        Assert.NotNull(Find("Bar"));
        string[] movers = { "EnvLeft", "Finish", "Target" };
        float[] before = movers.Select(name => Find(name).transform.position.z).ToArray();
        Play("wait 1");
        // The movers travel 10 units per second toward the gun.
        Assert.Equal(before.Select(z => z - 10f), movers.Select(name => Find(name).transform.position.z), new FloatTolerance());
    }

    [Fact]
    public void AxisAndDragSteerTheGunWithinItsBoundsAndTheCameraFollows()
    {
        OpenGunGame();
        // A tap, a touch that begins and then ends, starts the run just as a click does.
        Play("touch began 500 300", "touch ended", "wait 2.1");
        Assert.Contains("Game Started!", log.ToString());
        Transform gun = Find("Gun").transform;
        Play("touch began 500 300", "touch moved 600 300");
        // A 100-pixel drag on the 1000-pixel-wide screen gives x = -1 + 0.02 × 6.4 × 8 = 0.024.
        Assert.Equal(-1f + 0.02f * (100f / 1000f * 64f) * 8f, gun.position.x, 3);
        Play("wait 0.5", "touch ended", "axis 1", "wait 0.1");
        // Holding the touch still for 0.5 s doesn't move the gun. Then axis 1 for 0.1 s adds 0.8,
        // which is 8 units per second.
        Assert.Equal(0.024f + 0.8f, gun.position.x, 3);
        Play("wait 1");
        // One more second at that speed would pass 8, but x is held at 2.5.
        Assert.Equal(3f - 0.5f, gun.position.x, 3);
        Play("axis -1", "wait 2");
        // Two seconds at axis -1 reach the lower limit of -4.5.
        Assert.Equal(-5f + 0.5f, gun.position.x, 3);
        Vector3 view = GameObject.Find("CharacterCamera").transform.position;
        Assert.Equal((-4.8f, 1.672f, -2f), ((float)Math.Round(view.x, 3), (float)Math.Round(view.y, 3), (float)Math.Round(view.z, 3)));
    }

    [Fact]
    public void GunFiresBulletsThatFlyAndExpireAndShowsTheHud()
    {
        StartRun();
        ClearTrack();
        while (GameObject.FindGameObjectsWithTag("Bullet").Length == 0) Frames(1);
        GameObject first = GameObject.FindGameObjectsWithTag("Bullet").Single();
        float z = first.transform.position.z;
        Frames(5);
        Assert.Equal(20f, first.GetComponent<Rigidbody>().velocity.z);
        Assert.Equal(5.1f, first.transform.localScale.x, 3);
        // Five frames span 0.1 s, so the bullet advances 0.1 × 20 = 2 units.
        Assert.Equal(z + 0.1f * 20f, first.transform.position.z, 3);
        Play("wait 1.65");
        // About 1.75 s after the first shot, four bullets are alive. By 2.05 s the first has
        // expired.
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Bullet").Length);
        Play("wait 0.3");
        Assert.True(first == null);
        Assert.Equal(new[] { "Shooting Speed 2", "Damage 1", "0", "<b>High Score</b>\n0" },
            new[] { "ShootingSpeed", "BulletDamage", "Money", "HighScore" }.Select(Text));
        Assert.Equal("Level 0", Gun.lifetimeText.text);
    }

    // Places a pickup in front of the gun and lets it reach the gun; returns the bullets its label counted.
    static int BulletsCountedBy(string prefab, string label, string prefix)
    {
        // Placed 12 units ahead, so bullets hit the pickup before the gun reaches it.
        GameObject pickup = PlaceBeforeRun(prefab, 12);
        TextMeshProUGUI text = pickup.transform.Find("Canvas/" + label).GetComponent<TextMeshProUGUI>();
        UntilGone(pickup);
        // For example, "<b>Fire Rate</b> + 2" parses to 2.
        int bullets = int.Parse(text.text.Replace(prefix, ""));
        Assert.InRange(bullets, 1, 3);
        // Gives the HUD a frame to show the bonus before the caller checks it.
        Play("wait 0.1");
        return bullets;
    }

    [Fact]
    public void FireRatePickupsComeEvery40AndTheirBulletBonusIsAddedOnTouch()
    {
        OpenGunGame();
        // Rows start at 30 and repeat every 40.
        Assert.Equal(new[] { 30f, 70f, 110f, 150f }, Rows("FireRate"));
        int bullets = BulletsCountedBy("FireRate", "FireRateText", "<b>Fire Rate</b> + ");
        // With 2 counted bullets the label reads "Shooting Speed 2.1".
        Assert.Equal("Shooting Speed " + Math.Round(2 + 0.05f * bullets, 2), Text("ShootingSpeed"));
    }

    [Fact]
    public void DamagePickupsCountBulletsAndAddTheirBonusOnTouch()
    {
        OpenGunGame();
        int bullets = BulletsCountedBy("Damage", "BulletDamageText", "<b>Damage</b> + ");
        // With 3 counted bullets the label reads "Damage 4".
        Assert.Equal("Damage " + (1 + bullets), Text("BulletDamage"));
    }

    [Theory]
    [InlineData("Damage")]
    [InlineData("FireRate")]
    [InlineData("Money")]
    public void PickupIsGivenOnlyOnceWhenTouchedTwiceInAFrame(string prefab)
    {
        // With the default income level of 0, a money pickup would pay nothing, and the check that
        // the total grows would fail.
        File.WriteAllText(prefsFile, "IncomeLevel=1\n");
        OpenGunGame();
        // Each of these pickups has a behaviour whose type name starts with Add; that behaviour is
        // the one that reacts to the gun.
        MonoBehaviour pickup = PlaceBeforeRun(prefab, 30).GetComponents<MonoBehaviour>().First(b => b.GetType().Name.StartsWith("Add"));
        // After 1.5 s at 10 units per second, the pickup at 30 is still ahead of the gun.
        Play("wait 1.5");
        // One sum covers all three pickups, since each raises only one of these values.
        Func<float> given = () => Gun.getBulletDamage() + (float)Get(Gun, "fireRate") + Manager.GetMoney();
        float before = given();
        Collider gun = Find("Gun").GetComponent<Collider>();
        // Both calls come within one frame, with no engine step between them.
        Call(pickup, "OnTriggerEnter", gun);
        float once = given();
        Call(pickup, "OnTriggerEnter", gun);
        Assert.True(once > before);
        Assert.Equal(once, given());
    }

    [Fact]
    public void MoneyPickupsAndGoldPayTheIncomeLevelTimesTen()
    {
        File.WriteAllText(prefsFile, "IncomeLevel=2\n");
        StartRun();
        ClearTrack();
        // Facing yaw 270 like the spawned money, at the height money spawns at.
        UntilGone(Place("Money", 5, 0.75f, 270));
        UntilGone(Place("Gold", 5, 1f, 270));
        Frames(1);
        // Two payouts of 2 × 10 make 40.
        Assert.Equal(40, Manager.GetMoney());
        // The money is saved to the prefs file as soon as it changes.
        Assert.Equal("40", Saved("PlayerMoney"));
        Assert.Equal("40", Text("Money"));
    }

    [Fact]
    public void EnemiesComeEvery30TakeTheGunsDamageAndDropGoldAtZero()
    {
        File.WriteAllText(prefsFile, "PlayerDamage=4\n");
        OpenGunGame();
        Assert.Equal(new[] { 40f, 70f, 100f, 130f, 160f }, Rows("Enemy"));
        GameObject plane = Find("Plane");
        plane.transform.position += new Vector3(0, 0, 1000);
        // Calling Start again spawns a new set of rows relative to the plane's moved z.
        Call(plane.GetComponent<AddEnemies>(), "Start");
        // After the move the rows begin 40 past the plane, and there are six of them.
        Assert.Equal(new[] { 1040f, 1070f, 1100f, 1130f, 1160f, 1190f }, Rows("Enemy").Where(z => z > 1000));
        GameObject enemy = PlaceBeforeRun("Enemy", 15, 0.155f, 180);
        // Stops the enemy's bullets from cutting the gun's fire rate during the test.
        enemy.GetComponent<EnemyShoot>().enabled = false;
        Assert.Equal("10", enemy.transform.Find("Canvas/Health").GetComponent<TextMeshProUGUI>().text);
        UntilGone(enemy);
        // At 4 damage per bullet, health goes 10, 6, 2, -2, and the enemy goes once it is no
        // longer above zero.
        Assert.Contains("[Health] 6\n[Health] 2\n[Health] -2", log.ToString());
        Assert.NotNull(Find("Gold(Clone)"));
    }

    [Fact]
    public void EnemyBulletsCutTheFireRateAndTheFinishRemovesEnemies()
    {
        OpenGunGame();
        // With the gun off, no bullet can remove the enemy, so only the finish can.
        Gun.enabled = false;
        GameObject atFinish = Place("Enemy", Find("Finish").transform.position.z, 0.155f, 180);
        Frames(2);
        Assert.True(atFinish == null);

        PlaceBeforeRun("Enemy", 10, 0.155f, 180);
        Play("wait 1");
        // Counts log lines that read exactly "Gun", one for each enemy bullet that reaches it, as
        // the next check relies on.
        int hits = log.ToString().Split('\n').Count(l => l == "Gun");
        Assert.InRange(hits, 1, 3);
        // Each hit takes 0.05 from the starting fire rate of 2.
        Assert.Equal(2f - 0.05f * hits, (float)Get(Gun, "fireRate"), 3);
        // Fifty more cuts of 0.05 would take a plain subtraction well below zero, yet the rate
        // stays positive.
        for (int i = 0; i < 50; i++) Gun.decreaseFireRate();
        Assert.True((float)Get(Gun, "fireRate") > 0f);
    }

    [Fact]
    public void BossLosesTheGunsDamagePerBulletAndGoesAtZero()
    {
        File.WriteAllText(prefsFile, "PlayerDamage=500\n");
        StartRun();
        ClearTrack();
        GameObject boss = Find("Boss");
        // Puts the boss in the gun's lane 20 units ahead.
        boss.transform.position = new Vector3(-1, 1, 20);
        UntilGone(boss);
        Assert.Contains("[Health] 1000\n", log.ToString());
        // At 500 per bullet the boss's health goes 1000, 500, 0.
        Assert.Contains("[Health] 500\n[Health] 0\n", log.ToString());
    }

    [Fact]
    public void ObstaclesArePlacedByNameEvery30AndTheirMoversCarryThemToTheGun()
    {
        OpenGunGame();
        ClearTrack();
        Place("FireRate", 500);
        AddBoots boots = Find("Plane").GetComponent<AddBoots>();
        GameObject[] prefabs = boots.objectsToSpawn;
        foreach (var (name, y, forwardX, forwardZ) in new[] { ("CombinedBlock", 3.55f, 0f, 1f), ("SawBlade", 6.17f, 0f, -1f), ("spike", 0.0228f, 0f, 1f), ("Money", 0.75f, -1f, 0f) })
        {
            // Spawns one obstacle kind at a time, so each kind's rows and pose can be checked on
            // their own.
            boots.objectsToSpawn = new[] { prefabs.First(p => p.name == name) };
            Call(boots, "Start");
            GameObject[] copies = Object.FindObjectsOfType<GameObject>().Where(g => g.name == name + "(Clone)").ToArray();
            // Every obstacle kind is placed at 30, 60, 90, 120 and 150.
            Assert.Equal(new[] { 30f, 60f, 90f, 120f, 150f }, copies.Select(g => g.transform.position.z));
            // Checks height and facing; the facing is rounded to three places, so turns of 0 or
            // 180 degrees compare cleanly.
            Assert.All(copies, g => Assert.Equal((y, forwardX, forwardZ), (g.transform.position.y, (float)Math.Round(g.transform.forward.x, 3), (float)Math.Round(g.transform.forward.z, 3))));
        }
        Play("click", "wait 2.1");
        // Bullets and fire-rate pickups are left out of the movement check.
        GameObject[] all = Object.FindObjectsOfType<GameObject>().Where(g => g.name.EndsWith("(Clone)") && !g.name.StartsWith("Fire") && !g.name.StartsWith("Bullet")).ToArray();
        float[] before = all.Select(g => g.transform.position.z).ToArray();
        Play("wait 1");
        // A money pickup that reached the gun is gone.
        Assert.All(all.Where(g => g != null), g => Assert.Equal(before[Array.IndexOf(all, g)] - 10f, g.transform.position.z, 2));
    }

    [Theory]
    [InlineData("SawBlade", 6.17f)]
    [InlineData("spike", 0.0228f)]
    [InlineData("CombinedBlock", 3.55f)]
    public void ObstaclesStopBullets(string obstacle, float y)
    {
        OpenGunGame();
        Collider box = PlaceBeforeRun(obstacle, 45, y).GetComponent<Collider>();
        for (int i = 0; i < 100; i++)
        {
            Frames(1);
            // Checked every frame for 100 frames: no bullet ever gets past the obstacle's far
            // face.
            Assert.All(GameObject.FindGameObjectsWithTag("Bullet"), b => Assert.True(b.transform.position.z < box.bounds.max.z));
        }
    }

    [Fact]
    public void FinishStopsTheTrackAndTheTargetRoundSavesTheScoreAndOpensTheUpgradeMenu()
    {
        StartRun();
        TextMeshProUGUI damage = Find("DamageAdded").GetComponent<TextMeshProUGUI>(), timer = Find("Timer").GetComponent<TextMeshProUGUI>();
        // By 19.5 s into the run the finish has been reached and the bar is gone.
        Play("wait 19.5");
        Assert.Null(Find("Bar"));
        float wall = Find("EnvLeft").transform.position.z;
        Play("wait 1");
        // At the finish the track stops; the wall doesn't move in the next second.
        Assert.Equal(wall, Find("EnvLeft").transform.position.z);
        // About a second after the finish, the target timer reads between 5 and 6.9.
        Assert.InRange(double.Parse(timer.text), 5, 6.9);
        Play("wait 6");
        Assert.Null(Find("Target"));
        // The score is the damage dealt to the target, read from its label.
        int score = int.Parse(damage.text.Replace("Damage = ", ""));
        Assert.True(score > 0);
        Assert.Equal(score, Manager.GetHighScore());
        Assert.Equal(score.ToString(), Saved("HighScore"));
        // Both upgrade labels start at level 0, and the Range button shows that the upgrade menu
        // is open.
        Assert.Equal(("Level 0", "Level 0"), (Text("RangeLevel"), Text("IncomeLevel")));
        Assert.NotNull(Find("Range"));
    }

    /// <summary>
    /// The rows bracket the payout steps: 99 pays nothing, while 100 pays 20. The stored high score
    /// of 150 changes only when the damage beats it.
    /// </summary>
    [Theory]
    [InlineData(99, 0, 150)]
    [InlineData(100, 20, 150)]
    [InlineData(200, 40, 200)]
    [InlineData(500, 200, 500)]
    [InlineData(1000, 800, 1000)]
    [InlineData(5000, 3000, 5000)]
    public void TargetRoundPaysByThresholdAndRaisesOnlyABeatenHighScore(float damage, int money, int highScore)
    {
        File.WriteAllText(prefsFile, "HighScore=150\n");
        OpenGunGame();
        AddTarget target = Find("Target").GetComponent<AddTarget>();
        // Sets the damage directly instead of shooting, so each case hits its amount exactly.
        Set(target, "totalDamage", damage);
        target.StartTimer();
        // 7.1 s lets the target timer run out.
        Play("wait 7.1");
        Assert.Equal((money, highScore), (Manager.GetMoney(), Manager.GetHighScore()));
        Assert.Equal(highScore.ToString(), Saved("HighScore"));
    }

    static void OpenUpgradeMenu()
    {
        OpenGunGame();
        // Starts the target round without playing the track.
        Find("Target").GetComponent<AddTarget>().StartTimer();
        Play("wait 7.1");
    }

    [Fact]
    public void RangeAndIncomeRaiseTheSavedLevelsAndTheNextRunUsesThem()
    {
        OpenUpgradeMenu();
        Play("click Range");
        // One Range upgrade sets the lifetime to 2.5 and the range level to 1.
        Assert.Equal((2.5f, 1, "Level 1"), (Manager.GetLifetime(), Manager.GetRangeLevel(), Text("RangeLevel")));
        Play("click Income");
        Assert.Equal((1, "Level 1"), (Manager.GetIncomeLevel(), Text("IncomeLevel")));
        Assert.Equal(("2.5", "1", "1"), (Saved("Lifetime"), Saved("RangeLevel"), Saved("IncomeLevel")));

        Play("click Back", "wait 0.1");
        Assert.Null(Find("Range"));
        // The reloaded gun takes its lifetime from the saved value.
        Assert.Equal(2.5f, (float)Get(Gun, "lifetime"));
        Play("click", "wait 2.1");
        ClearTrack();
        UntilGone(Place("Money", 5, 0.75f, 270));
        // With income level 1, one money pickup pays 10.
        Assert.Equal(10, Manager.GetMoney());
    }

    [Fact]
    public void UpgradeMenuFlagsAreCheckedInOrder()
    {
        OpenUpgradeMenu();
        UpgradeMenu back = Find("Back").GetComponent<UpgradeMenu>();
        // With isRange set as well, the click counts as a Range upgrade and the menu stays open,
        // so isRange is checked first.
        back.isRange = true;
        Play("click Back", "wait 0.1");
        Assert.Equal(1, Manager.GetRangeLevel());
        Assert.NotNull(Find("Back"));

        back.isRange = false;
        back.isUpgradeMenu = false;
        // With both flags cleared, the click does nothing.
        Play("click Back", "wait 0.1");
        Assert.NotNull(Find("Back"));

        back.isUpgradeMenu = true;
        Play("click Back", "wait 0.1");
        Assert.Null(Find("Back"));
        // The final Back only left the menu; it didn't upgrade again.
        Assert.Equal(1, Manager.GetRangeLevel());
    }

    [Fact]
    public void EscapeReloadsGunGameAndKeepsTheGameManager()
    {
        StartRun();
        GameObject gun = Find("Gun");
        GameManager manager = Manager;
        Play("key escape", "wait 0.1");
        // The old gun was destroyed by the reload, and a new one was built.
        Assert.True(gun == null);
        Assert.NotNull(Find("Gun"));
        Assert.NotNull(Find("MenuCamera"));
        // The reloaded scene starts again from the menu camera, with the wall back at 100.
        Assert.Equal(100f, Find("EnvLeft").transform.position.z);
        // The same GameManager instance survives the reload.
        Assert.Same(manager, Manager);
    }

    class FloatTolerance : System.Collections.Generic.IEqualityComparer<float>
    {
        /// <summary>
        /// Treats floats within 0.01 of each other as equal.
        /// </summary>
        public bool Equals(float a, float b) => Math.Abs(a - b) < 0.01f;
        /// <summary>
        /// A constant hash keeps values that compare equal under the tolerance from ever hashing
        /// apart.
        /// </summary>
        public int GetHashCode(float f) => 0;
    }
}
