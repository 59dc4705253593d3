// The game's two scenes, built in code as the scripts imply them (no scene files; art is plain
// boxes). Objects are created in an order that lets each Start find what it looks for.
using TMPro;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// These names are the ones that LoadScene is asked for; Player.Start loads Menu.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("Menu", BuildMenu);
        Engine.RegisterScene("GunGame", BuildGunGame);
    }

    static void BuildMenu()
    {
        // The labels sit two units apart on y, and Player's click and show commands reach them by
        // these object names.
        Label("Title", null, "Gun Game", new Vector3(0, 3, 0));
        Label("Start", null, "Start", new Vector3(0, 1, 0)).gameObject.AddComponent<MouseHover>().isStart = true;
        Label("Quit", null, "Quit", new Vector3(0, -1, 0)).gameObject.AddComponent<MouseHover>().isQuit = true;
    }

    static void BuildGunGame()
    {
        // Make sets the tag before any component is added, so each Awake, which AddComponent sends
        // at once, already sees the tag.
        Make("GameManager", "GameManager", Vector3.zero).AddComponent<GameManager>();
        Make("Escape", "Untagged", Vector3.zero).AddComponent<Escape>();

        TextMeshProUGUI title = Label("Title", null, "Gun Game", new Vector3(0, 6, 0));
        TextMeshProUGUI start = Label("Start", null, "Tap to start", new Vector3(0, 5, 0));
        TextMeshProUGUI exit = Label("Exit", null, "Exit", new Vector3(0, 4, 0));

        Transform bar = Make("Bar", "Bar", new Vector3(0, 8, 0)).transform;
        // The six labels are children of the bar. An object counts as live only while every
        // ancestor is active, so switching the bar off also hides them from Find.
        TextMeshProUGUI speedText = Label("ShootingSpeed", bar, "", Vector3.zero);
        TextMeshProUGUI damageText = Label("BulletDamage", bar, "", Vector3.zero);
        TextMeshProUGUI moneyText = Label("Money", bar, "", Vector3.zero);
        TextMeshProUGUI highScoreText = Label("HighScore", bar, "", Vector3.zero);
        TextMeshProUGUI timerText = Label("Timer", bar, "", Vector3.zero);
        TextMeshProUGUI damageAddedText = Label("DamageAdded", bar, "", Vector3.zero);
        bar.gameObject.SetActive(false); // the scoreboard shows once the run starts

        // The upgrade menu, away from the track; CameraLogic turns it off at start.
        GameObject menu = Make("UpgradeMenu", "Untagged", new Vector3(100, 0, 0));
        // Each item's text is its own name, so Range, Income and Back are both shown and clicked
        // by those words.
        MenuItem("Range", menu).isRange = true;
        UpgradeMenu income = MenuItem("Income", menu);
        income.isIncome = true;
        MenuItem("Back", menu).isUpgradeMenu = true;
        // The two level labels sit at the menu's own position under it, as do the three items.
        TextMeshProUGUI rangeLevel = Label("RangeLevel", menu.transform, "", menu.transform.position);
        TextMeshProUGUI incomeLevel = Label("IncomeLevel", menu.transform, "", menu.transform.position);
        // The Income item also carries AddMoney, which gets the same income level label that
        // AddTarget gets below.
        income.gameObject.AddComponent<AddMoney>().IncomeLevelText = incomeLevel;

        // The track: the gun stays near z 0 while the walls, the finish and the target come at it.
        Make("EnvLeft", "Env", new Vector3(-6, 1, 100), new Vector3(1, 2, 220)).AddComponent<WallMove>();
        Make("EnvRight", "Env", new Vector3(4, 1, 100), new Vector3(1, 2, 220)).AddComponent<WallMove>();
        // The finish at z 190 comes 10 before the target at z 200. Both get trigger colliders.
        GameObject finish = Box(Make("Finish", "Finish", new Vector3(-1, 1, 190), new Vector3(8, 4, 1)), true);
        finish.AddComponent<FinishLine>();
        finish.AddComponent<WallMove>();
        GameObject target = Box(Make("Target", "Target", new Vector3(-1, 1, 200), new Vector3(8, 4, 1)), true);
        AddTarget addTarget = target.AddComponent<AddTarget>();
        target.AddComponent<WallMove>();
        addTarget.damageAddedText = damageAddedText;
        addTarget.timerText = timerText;
        addTarget.highScoreText = highScoreText;
        // lifetimeText gets the range level label, the same label that Shoot gets below.
        addTarget.lifetimeText = rangeLevel;
        addTarget.IncomeLevelText = incomeLevel;
        addTarget.upgradeMenu = menu;

        GameObject boss = Box(Make("Boss", "Untagged", new Vector3(-1, 1, 170), new Vector3(2, 3, 2)), false);
        // Turned 180 degrees about y, the boss's forward becomes (0, 0, -1), facing back along the
        // track toward the gun.
        boss.transform.rotation = Quaternion.Euler(0, 180, 0);
        CanvasLabel(boss, "Health");
        boss.AddComponent<BossEnemy>();
        // The collider passed in is the boss's own, added by Box.
        boss.AddComponent<BossEnemyMove>().enemyCollider = boss.GetComponent<Collider>();

        // Prefabs, kept out of the scene.
        GameObject bullet = Bullet("Bullet", "Bullet");
        GameObject enemyBullet = Bullet("EnemyBullet", "EnemyBullet");
        GameObject fireRate = Pickup("FireRate", "FireRate", "FireRateText");
        fireRate.AddComponent<AddFireRate>();
        GameObject damage = Pickup("Damage", "Untagged", "BulletDamageText");
        damage.AddComponent<AddDamage>();
        GameObject gold = Prefab("Gold", "Untagged", new Vector3(0.5f, 0.5f, 0.5f), true);
        gold.AddComponent<AddMoney>();
        gold.AddComponent<FloorMove>();
        GameObject enemy = Prefab("Enemy", "Enemy", new Vector3(1, 2, 1), false);
        CanvasLabel(enemy, "Health");
        // gold points at a prefab outside the enemy's hierarchy, so Instantiate leaves every enemy
        // copy referring to that same template.
        enemy.AddComponent<Enemy>().gold = gold;
        enemy.AddComponent<EnemyMove>().enemyCollider = enemy.GetComponent<Collider>();
        EnemyShoot enemyShoot = enemy.AddComponent<EnemyShoot>();
        enemyShoot.bulletPrefab = enemyBullet;
        // The fire point is a child of the enemy, so Instantiate points each copy's EnemyShoot at
        // that copy's own fire point. With the enemy at the origin, its local offset equals (0,
        // 0.845, 1).
        enemyShoot.firePoint = Make("EnemyFirePoint", "EnemyFirePoint", new Vector3(0, 0.845f, 1), Vector3.one, enemy.transform).transform;
        // CombinedBlock and SawBlade get solid colliders, while spike, Money and Gold get trigger
        // ones; this decides which enter message each raises.
        GameObject combined = Prefab("CombinedBlock", "Untagged", new Vector3(2, 6, 1), false);
        combined.AddComponent<BoostMove>();
        GameObject sawBlade = Prefab("SawBlade", "Untagged", new Vector3(1, 12, 1), false);
        sawBlade.AddComponent<BladeMove>();
        sawBlade.AddComponent<BladeHit>();
        GameObject spike = Prefab("spike", "Untagged", new Vector3(1, 2, 1), true);
        spike.AddComponent<barrier>();
        spike.AddComponent<GoldMove>();
        GameObject money = Prefab("Money", "Untagged", Vector3.one, true);
        money.AddComponent<AddMoney>();
        money.AddComponent<FloorMove>();

        GameObject plane = Make("Plane", "Plane", new Vector3(-1, 0, 100));
        plane.AddComponent<Renderer>().size = new Vector3(8, 0.1f, 200);
        plane.AddComponent<PlaneFireRate>().FireRateToSpawn = fireRate;
        plane.AddComponent<PlaneDamage>().DamageToSpawn = damage;
        AddBoots boots = plane.AddComponent<AddBoots>();
        boots.objectsToSpawn = new[] { combined, sawBlade, spike, money };
        boots.plane = plane;
        AddEnemies enemies = plane.AddComponent<AddEnemies>();
        enemies.objectsToSpawn = new[] { enemy };
        enemies.plane = plane;

        // The gun's collider is solid, so it raises OnCollisionEnter with other solid colliders
        // and OnTriggerEnter with triggers.
        GameObject gun = Box(Make("Gun", "Gun", new Vector3(-1, 1, 0)), false);
        gun.AddComponent<Movement>().gun = gun.GetComponent<Collider>();
        // The position is given in world space, one unit ahead of the gun at (-1, 1, 0), so its
        // local offset under the gun is (0, 0, 1).
        GameObject firePoint = Make("FirePoint", "FirePoint", new Vector3(-1, 1, 1), Vector3.one, gun.transform);
        Shoot shoot = firePoint.AddComponent<Shoot>();
        shoot.bulletPrefab = bullet;
        shoot.firePoint = firePoint.transform;
        shoot.shootingSpeedText = speedText;
        shoot.damageText = damageText;
        shoot.moneyText = moneyText;
        shoot.lifetimeText = rangeLevel;
        // AddTarget is handed the fire point, not the gun itself.
        addTarget.gun = firePoint;

        // The offset is added to the gun's position at build time, placing the camera at (-1.3,
        // 1.672, -2), behind and above the gun.
        GameObject characterCamera = Make("CharacterCamera", "Untagged", gun.transform.position + new Vector3(-0.3f, 0.672f, -2f));
        characterCamera.AddComponent<Camera>();
        characterCamera.AddComponent<CameraFollow>().target = gun.transform;

        GameObject menuCamera = Make("MenuCamera", "MainMenu", new Vector3(0, 8, -12));
        // A 20 degree turn about x tilts its forward to (0, -sin 20°, cos 20°), so it looks down
        // at the track from y 8.
        menuCamera.transform.rotation = Quaternion.Euler(20, 0, 0);
        CameraLogic logic = menuCamera.AddComponent<CameraLogic>();
        logic.mainMenuCamera = menuCamera.AddComponent<Camera>();
        // The character camera got its Camera above, so GetComponent finds it here; if it were
        // built later, this field would be null.
        logic.characterCamera = characterCamera.GetComponent<Camera>();
        logic.shootingSpeedText = speedText;
        logic.damageText = damageText;
        logic.moneyText = moneyText;
        logic.ExitText = exit;
        logic.StartText = start;
        logic.TitleText = title;
        logic.upgradeMenu = menu;
        menuCamera.AddComponent<DisplaySetup>();
    }

    /// <summary>
    /// Scale is local, but position is taken in world space: after the parent is set, the position
    /// setter turns it into an offset under that parent. Callers therefore pass world coordinates
    /// even for children.
    /// </summary>
    static GameObject Make(string name, string tag, Vector3 position, Vector3? scale = null, Transform parent = null)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.localScale = scale ?? Vector3.one;
        go.transform.parent = parent;
        go.transform.position = position;
        return go;
    }

    static GameObject Box(GameObject go, bool trigger)
    {
        // If either collider in an overlapping pair is a trigger, the engine sends OnTriggerEnter
        // to both objects; otherwise it sends OnCollisionEnter.
        go.AddComponent<Collider>().isTrigger = trigger;
        return go;
    }

    static TextMeshProUGUI Label(string name, Transform parent, string text, Vector3 position)
    {
        TextMeshProUGUI label = Make(name, "Untagged", position, Vector3.one, parent).AddComponent<TextMeshProUGUI>();
        label.text = text;
        return label;
    }

    static UpgradeMenu MenuItem(string name, GameObject menu)
    {
        // The label's text is the item name, and each item is told which menu object it belongs
        // to.
        UpgradeMenu item = Label(name, menu.transform, name, menu.transform.position).gameObject.AddComponent<UpgradeMenu>();
        item.upgradeMenu = menu;
        return item;
    }

    // A label at Canvas/NAME under the owner, where the scripts look for it.
    static void CanvasLabel(GameObject owner, string name)
    {
        // Both the canvas and the label take the owner's world position, so each sits at zero
        // local offset.
        GameObject canvas = Make("Canvas", "Untagged", owner.transform.position, Vector3.one, owner.transform);
        Make(name, "Untagged", owner.transform.position, Vector3.one, canvas.transform).AddComponent<TextMeshProUGUI>();
    }

    /// <summary>
    /// A template is built at the origin and marked by MakePrefab. It then fails the engine's live
    /// test, so Find, frames and physics skip it. Copies made by Instantiate start without the
    /// mark, so they do take part.
    /// </summary>
    static GameObject Prefab(string name, string tag, Vector3 scale, bool trigger)
    {
        GameObject go = Box(Make(name, tag, Vector3.zero, scale), trigger);
        Engine.MakePrefab(go);
        return go;
    }

    static GameObject Bullet(string name, string tag)
    {
        // The prefab's scale is 5, but its collider size is then set to 0.1. The Rigidbody lets
        // the engine move each copy by its velocity once a frame.
        GameObject go = Prefab(name, tag, new Vector3(5, 5, 5), false);
        go.GetComponent<Collider>().size = new Vector3(0.1f, 0.1f, 0.1f);
        go.AddComponent<Rigidbody>();
        go.AddComponent<Bullet>();
        return go;
    }

    static GameObject Pickup(string name, string tag, string textName)
    {
        // Pickups are triggers with a renderer, WallMove and a label named by textName under
        // Canvas.
        GameObject go = Prefab(name, tag, Vector3.one, true);
        go.AddComponent<Renderer>();
        go.AddComponent<WallMove>();
        CanvasLabel(go, textName);
        return go;
    }
}
