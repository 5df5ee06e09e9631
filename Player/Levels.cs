/*
 * Creates the scene objects for a level index: 0 gets a menu object, 1 a splash object, and any
 * other index gets the game level. The game level is wired by hand, setting script fields to
 * materials, clips, sizes and child objects. The bullet and the guest are built as templates and
 * passed to Engine.Prefab, which keeps them out of the scene until they are cloned. Engine.Load
 * calls Build and only then sends Awake to the objects left in the scene, so every field set here
 * is in place before a script wakes.
 */
using UnityEngine;

// The game's three levels, built from its scripts as its scenes would hold them.
public static class Levels
{
    public static void Build(int level)
    {
        // Only 0 and 1 are tested, so 2 and every other value, negatives included, build the game.
        if (level == 0)
            new GameObject("menu").AddComponent<menu>();
        else if (level == 1)
            new GameObject("splash").AddComponent<secondeMenu>();
        else
            Game();
    }

    private static void Game()
    {
        GameObject cameraObject = new GameObject("Main Camera");
        cameraObject.transform.position = new Vector3(0, 0, -10);
        cameraObject.AddComponent<Camera>().orthographicSize = 20;
        camera follower = cameraObject.AddComponent<camera>();

        GameObject character = Shown("character", "Untagged", 0, 0, 2, "healthy");
        follower.characterRefrence = character.transform;
        character.AddComponent<TrailRenderer>();
        character.AddComponent<AudioSource>();
        character.AddComponent<Collider>();
        // Scripts on one object run in component order each frame, so characterController updates
        // before GuiManager and enemySpawner.
        characterController player = character.AddComponent<characterController>();
        character.AddComponent<GuiManager>();
        enemySpawner spawner = character.AddComponent<enemySpawner>();

        player.cameraObject = cameraObject;
        player.charaacterMainMaterial = new Material("infected");
        player.firingAudioClip = new AudioClip("fire", 0.2f);
        player.MousePointer = Shown("pointer", "Untagged", 0, 0, 0.5f, "pointer").transform;
        player.characterTextObject = new GameObject("characterText");
        player.characterTextObject.AddComponent<TextMesh>();
        player.characterTextObjectCloud = Shown("cloud", "Untagged", 0, 0, 2, "cloud");
        // The cloud starts hidden; both it and the text object sit at the origin, so parenting
        // leaves it a zero offset and it then follows the text.
        player.characterTextObjectCloud.renderer.enabled = false;
        player.characterTextObjectCloud.transform.parent = player.characterTextObject.transform;
        player.gameOverObject = Shown("gameOver", "Untagged", 0, 0, 10, "gameOver");
        // An inactive object skips Start and Update, the trigger pass and the printout.
        player.gameOverObject.active = false;
        player.CharactertextLifeTime = 120;
        player.Speed = 0.25f;
        player.xMinAndMax = new Vector2(-20, 20);
        player.yMinAndMax = new Vector2(-12, 12);
        player.CameraMaxDistance = new Vector2(8, 6);
        player.BulletVelocity = 30;
        player.bulletFireRate = 10;
        player.Hp = 50;
        player.Ammo = 50;
        player.speedFoodEffectOnWalkingSpeed = 0.05f;
        player.minAndMaxOfXAxis = new Vector2(-2, 2);
        player.minAndMaxOfYAxis = new Vector2(-2, 2);

        player.haloGameObject = Shown("halo", "Untagged", 0, 0, 3, "halo");
        player.haloGameObject.transform.parent = character.transform;
        player.haloGameObject.active = false;
        // The initializer sets tag and active after the constructor has already put the object in
        // the scene.
        player.triggerGameObject = new GameObject("crazinessField") { tag = "crazinessField", active = false };
        player.triggerGameObject.AddComponent<Collider>();
        // Scale 12 makes a trigger sphere 12 wide centred on the character, which it follows once
        // parented; the counter below is 8 wide.
        player.triggerGameObject.transform.localScale = new Vector3(12, 12, 12);
        player.triggerGameObject.transform.parent = character.transform;
        GameObject counter = new GameObject("counter");
        counter.AddComponent<Collider>();
        counter.AddComponent<enemyCounter>();
        counter.transform.localScale = new Vector3(8, 8, 8);
        counter.transform.parent = character.transform;

        GameObject bulletObject = Shown("bullet", "Untagged", 0, 0, 0.5f, "bullet");
        bulletObject.AddComponent<TrailRenderer>();
        bulletObject.AddComponent<Rigidbody>();
        bulletObject.AddComponent<Collider>();
        bullet shot = bulletObject.AddComponent<bullet>();
        shot.material1 = new Material("spark1");
        shot.material2 = new Material("spark2");
        shot.material3 = new Material("spark3");
        shot.scaleC1 = 1.5f;
        shot.scaleC2 = 1.5f;
        shot.scaleC3 = 0.5f;
        // All fields are set before Prefab because Instantiate copies each component's fields as
        // they stand; the template itself is taken out of the scene, so it never updates or
        // collides.
        player.BulletRefrence = Engine.Prefab(bulletObject).transform;

        GameObject guest = Shown("guest", "friend", 0, 0, 1, "guest");
        guest.AddComponent<TrailRenderer>();
        guest.AddComponent<Collider>();
        enemyManager manager = guest.AddComponent<enemyManager>();
        // This is the renderer's own Material instance; clones copy the reference, so all guests
        // share it.
        manager.normalMaterial = guest.renderer.material;
        manager.crazinessMaterial = new Material("crazed");
        manager.escapingMaterial = new Material("escaping");
        manager.walkingSpeed = 0.08f;
        manager.depthOfFear = 2;
        spawner.enemyRefrence = Engine.Prefab(guest).transform;

        spawner.delayBetweanTexting = 30;
        spawner.enemyGenerationRate = 1;
        spawner.enemyGenerationRateChangeSpeed = 0.1f;
        spawner.minAndMaxOfScaleRandomizing = new Vector2(0.5f, 1);
        spawner.enemiesArray = new Transform[64];
        spawner.enemySentecnesArray_1 = new string[] { "happy birthday!", "where's the cake?", "you look pale..." };
        spawner.enemySentecnesArray_2 = new string[] { "run!", "he bit me!", "help!" };
        // The parked text objects start with empty text, which the printout skips.
        spawner.textRef_1 = Text("sentence1");
        spawner.textRef_2 = Text("sentence2");
        spawner.textRef_3 = Text("sentence3");
        spawner.textRef_R_1 = Text("fleeing1");
        spawner.textRef_R_2 = Text("fleeing2");
        spawner.textRef_R_3 = Text("fleeing3");

        GameObject music = new GameObject("music");
        music.AddComponent<AudioSource>();
        musicManager musicScript = music.AddComponent<musicManager>();
        // AudioSource.isPlaying measures against these lengths, 3 and 2 seconds.
        musicScript.clip1 = new AudioClip("clip1", 3);
        musicScript.clip2 = new AudioClip("clip2", 2);

        // Each prop uses its tag as its name and material too, at scale 1; for example, food_ammo
        // sits at (-3, 3).
        Solid("food_infection", 3, 3);
        Solid("food_ammo", -3, 3);
        Solid("food_speed", -3, -3);
        Solid("food_scaler", 3, -3);
        Solid("food_health", 6, 9);
        Solid("food_ability", -6, 9);
        Solid("obstacle", 0, 5);
        // Each pickup is named after its kind; for example, pickup1 sits at (-10, -6) and is the
        // only one with ifDestor false.
        Pickup(0, 10, -6, true);
        Pickup(1, -10, -6, false);
        Pickup(2, 6, -10, true);
    }

    /// <summary>
    /// Makes an active scene object at (x, y, 0) with uniform scale and an enabled Renderer holding
    /// a new Material of the given name.
    /// </summary>
    private static GameObject Shown(string name, string tag, float x, float y, float scale, string material)
    {
        GameObject shown = new GameObject(name) { tag = tag };
        shown.AddComponent<Renderer>().material = new Material(material);
        shown.transform.position = new Vector3(x, y, 0);
        shown.transform.localScale = new Vector3(scale, scale, scale);
        return shown;
    }

    private static void Solid(string tag, float x, float y)
    {
        Shown(tag, tag, x, y, 1, tag).AddComponent<Collider>();
    }

    private static void Pickup(int kind, float x, float y, bool goes)
    {
        GameObject pickupObject = Shown("pickup" + kind, "Untagged", x, y, 1, "pickup");
        pichup pickup = pickupObject.AddComponent<pichup>();
        pickup.pickupKind = kind;
        pickup.normalMateial = pickupObject.renderer.material;
        pickup.CrazyMaterial = new Material("crazyPickup");
        pickup.pichupRange = 1.5f;
        pickup.ifDestor = goes;
        pickup.deathDuration = 300;
    }

    private static Transform Text(string name)
    {
        // With no Renderer, a text object appears in the printout only through nonempty text;
        // (100, 100) lies outside the xMinAndMax and yMinAndMax ranges.
        GameObject text = new GameObject(name);
        text.AddComponent<TextMesh>();
        text.transform.position = new Vector3(100, 100, 0);
        return text.transform;
    }
}
