/*
 * Plays the game headlessly, one frame at a time, and checks what its scripts do. Load resets the
 * static switches, the random seed and the mouse, then asks the engine to build a level. Run
 * replaces the held keys and steps frames. Guest, Visit and Eat place objects or the character,
 * and Named, Shows and Said read the results back. Each test builds its own level, and parallel
 * runs are turned off because every helper works on shared static state such as Input.held and
 * GUI.click.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game's jobs, played through its scripts on the levels that the start builds.
public class GameTests
{
    /// <summary>
    /// Set by Game and read by every helper below, so each test that uses the character must call
    /// Game first.
    /// </summary>
    private characterController player;

    private static void Load(int level)
    {
        // These static flags survive between tests, so they are cleared before each load. This
        // starts every level with no guests, no music and no ant GUI until the game turns them on.
        GuiManager.ifShowAntThing = enemySpawner.ifGenerate = musicManager.ifplay = false;
        // A fixed seed makes random choices repeat from run to run, such as guest scale and spawn
        // spot.
        Random.seed = 7;
        Input.mousePosition = new Vector3(640, 360, 0);
        Engine.build = Levels.Build;
        // Engine.build must be set before Load, since Load uses it to build the objects of the
        // level.
        Engine.Load(level);
    }

    // Level 2 as the splash loads it, two and a half seconds in.
    private void Game()
    {
        Load(1);
        // SplashLoadsTheGameAfter150Frames shows the switch to level 2 happens on frame 151, so
        // the character exists only after this call.
        Run(151);
        player = GameObject.Find("character").GetComponent<characterController>();
    }

    private static void Run(int frames, params string[] held)
    {
        // Keys are replaced, not added, so a call with no keys releases everything held before.
        Input.held.Clear();
        Input.held.UnionWith(held);
        for (int i = 0; i < frames; i++)
            Engine.Frame();
    }

    // Infected, with no guests but those that a test puts in.
    private void Infect()
    {
        player.foodInfection();
        // Cleared after foodInfection, since the infection test shows infecting brings guests in.
        enemySpawner.ifGenerate = false;
    }

    private GameObject Guest(float x, float y)
    {
        Transform prefab = player.GetComponent<enemySpawner>().enemyRefrence;
        // Instantiate returns an Object, so the cast recovers the Transform before taking its
        // GameObject.
        return ((Transform)Object.Instantiate(prefab, new Vector3(x, y, 0), new Quaternion())).gameObject;
    }

    private void Visit(float x, float y)
    {
        player.transform.position = new Vector3(x, y, 0);
        // One frame lets anything at the new spot react, such as food, pickups and pickup
        // materials.
        Run(1);
    }

    private void Eat(string food)
    {
        // The food must still exist: Find gives null once it is eaten, and reading its transform
        // then fails.
        Vector3 place = GameObject.Find(food).transform.position;
        Visit(place.x, place.y);
    }

    /// <summary>
    /// Spawned copies carry a "(Clone)" suffix, so their exact name is needed, not the prefab's.
    /// </summary>
    private static GameObject[] Named(string name) { return Engine.objects.Where(o => o.name == name).ToArray(); }
    private static bool Shows(string label) { return GUI.shown.Any(e => e.text == label); }
    private string Said { get { return player.characterTextObject.GetComponent<TextMesh>().text; } }

    [Fact]
    public void MenuPlayButtonLoadsTheSplashAndAClickBesideItDoesNothing()
    {
        Load(0);
        // This click lands beside the play button, so the level stays at 0. The click at 850 below
        // is the one that loads the splash.
        GUI.click = new Vector2(700, 400);
        Run(1);
        Assert.Equal(0, Application.loadedLevel);
        GUI.click = new Vector2(850, 400);
        Run(1);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void SplashLoadsTheGameAfter150Frames()
    {
        Load(1);
        Run(150);
        Assert.Equal(1, Application.loadedLevel);
        Run(1);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void WalkingMovesBySpeedAndTheCameraFollows()
    {
        Game();
        Transform view = GameObject.Find("Main Camera").transform;
        Run(40, "UpArrow");
        // 40 frames moving up reach y = 10, which is 0.25 per frame.
        Assert.Equal(10, player.transform.position.y);
        Assert.Equal(4.25f, view.position.y);
        Run(10, "D");
        // This frame has no keys held, so the checks below see the position after the last D step.
        Run(1);
        Assert.Equal(2.5f, player.transform.position.x);
        Assert.Equal(2.5f, view.position.x);
    }

    [Fact]
    public void EachMapBoundRefusesTheStepPastIt()
    {
        Game();
        // 60 steps of 0.25 would reach 15, but y stops at 12. Then 120 down would reach -18 but
        // stops at -12. Likewise x stops at -20 and at 20.
        Run(60, "W");
        Assert.Equal(12, player.transform.position.y);
        Run(120, "S");
        Assert.Equal(-12, player.transform.position.y);
        Run(100, "A");
        Assert.Equal(-20, player.transform.position.x);
        Run(200, "D");
        Assert.Equal(20, player.transform.position.x);
    }

    [Fact]
    public void AimingPlacesThePointerAndTurnsTheCharacterTowardIt()
    {
        Game();
        // The right edge at mid-height aims straight right, which gives rotation 0. Bottom centre
        // aims down, which gives 270.
        Input.mousePosition = new Vector3(1280, 360, 0);
        Run(1);
        Assert.Equal(35.56f, player.MousePointer.position.x, 2);
        Assert.Equal(0, player.transform.rotation.eulerAngles.z);
        Input.mousePosition = new Vector3(640, 0, 0);
        Run(1);
        Assert.Equal(-20, player.MousePointer.position.y, 3);
        Assert.Equal(270, player.transform.rotation.eulerAngles.z);
    }

    [Fact]
    public void FoodInfectionInfectsTheCharacter()
    {
        Game();
        Run(10, "D", "W");
        Assert.True(GameObject.Find("food_infection") == null);
        Assert.True(player.haloGameObject.active && player.triggerGameObject.active);
        Assert.True(Shows("HP 50"));
        // Eating the infection food turns on guest spawning and music, and also sets the HP
        // display, speed, speech line and material.
        Assert.NotEmpty(Named("guest(Clone)"));
        Assert.True(GameObject.Find("music").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0.5f, player.Speed);
        Assert.Equal("my birthday GUESTS!", Said);
        Assert.Equal("infected", player.renderer.material.name);
    }

    [Fact]
    public void FiringSendsAScaledBulletTowardThePointerForOneAmmo()
    {
        Game();
        Infect();
        Eat("food_scaler");
        player.transform.position = new Vector3();
        Input.mousePosition = new Vector3(1280, 360, 0);
        Run(1, "Fire1");
        GameObject shot = Named("bullet(Clone)").Single();
        // The mouse is at the right edge and the character at the origin, so the shot flies along
        // +x only.
        Assert.Equal(new Vector3(30, 0, 0), shot.GetComponent<Rigidbody>().velocity);
        Assert.Equal(0.5f * 2.75f / 2, shot.transform.localScale.x, 4);
        Assert.Equal(49, player.Ammo);
        Assert.True(player.audio.isPlaying);
        Eat("food_speed");
        player.transform.position = new Vector3();
        Run(6, "Fire1");
        // After food_speed, the next bullet's scale drops to 0.5.
        Assert.Equal(0.5f, Named("bullet(Clone)").Last().transform.localScale.x, 4);
    }

    [Fact]
    public void FiringNeedsInfectionAndAmmoAndKeepsToTheFireRate()
    {
        Game();
        // Not infected yet, so holding fire makes no bullets.
        Run(30, "Fire1");
        Assert.Empty(Named("bullet(Clone)"));
        Infect();
        Run(60, "Fire1");
        // Ammo was 50 after infection. The range allows 9 or 10 shots in 60 frames, so the test
        // does not rely on the exact frame the rate lets a shot through.
        Assert.InRange(player.Ammo, 40, 41);
        player.Ammo = 0;
        Run(30, "Fire1");
        Assert.Equal(0, player.Ammo);
    }

    [Fact]
    public void BulletsScoreOnCrazedGuestsStopAtObstaclesAndEndOutsideTheField()
    {
        Game();
        Infect();
        GameObject guest = Guest(3, 0);
        Input.mousePosition = new Vector3(1280, 360, 0);
        Run(1, "Fire1");
        Run(8);
        // Assert.False works on a destroyed object because Unity's bool conversion treats it as
        // false. The hit costs the bullet and adds about 10 score.
        Assert.False(guest);
        Assert.Empty(Named("bullet(Clone)"));
        Assert.InRange(player.Score, 10, 10.1f);

        // A shot straight up is gone within 11 frames.
        Input.mousePosition = new Vector3(640, 720, 0);
        Run(1, "Fire1");
        Run(11);
        Assert.Empty(Named("bullet(Clone)"));

        Input.mousePosition = new Vector3(0, 360, 0);
        Run(1, "Fire1");
        GameObject shot = Named("bullet(Clone)").Single();
        // The leftward shot flies until its collider turns off. Then it runs through three spark
        // materials: 0.75, then 1.125 (0.75 × 1.5), then 0.5625 (half of that). It is destroyed on
        // the 17th frame after the wait.
        while (shot.GetComponent<Collider>().enabled)
            Run(1);
        Run(1);
        // The tuple compares name and scale with exact float equality.
        Assert.Equal(("spark1", 0.75f), (shot.renderer.material.name, shot.transform.localScale.x));
        Run(5);
        Assert.Equal(("spark2", 1.125f), (shot.renderer.material.name, shot.transform.localScale.x));
        Run(7);
        Assert.Equal(("spark3", 0.5625f), (shot.renderer.material.name, shot.transform.localScale.x));
        Run(3);
        Assert.True(shot);
        Run(1);
        Assert.False(shot);
    }

    [Fact]
    public void FoodChangesTheCharacterAndGoes()
    {
        Game();
        Eat("food_ammo");
        Assert.Equal(1050, player.Ammo);
        Eat("food_speed");
        // food_speed lowers XaxisAmount to -1 and food_scaler raises it back to 0, so each food
        // moves one counter one step.
        Assert.Equal((0.3f, 1.25f, 11f, -1), (player.Speed, player.transform.localScale.x, player.bulletFireRate, player.XaxisAmount));
        Eat("food_scaler");
        Assert.Equal((0.25f, 2f, 10f, 0), (player.Speed, player.transform.localScale.x, player.bulletFireRate, player.XaxisAmount));
        Eat("food_health");
        Assert.Equal(1, player.YaxisAmount);
        Eat("food_ability");
        Assert.Equal(0, player.YaxisAmount);
        // Every eaten food is removed, apart from the infection food, which this test leaves
        // uneaten.
        Assert.DoesNotContain(Engine.objects, o => o.tag.StartsWith("food") && o.tag != "food_infection");
    }

    [Fact]
    public void FoodPastTheEndOfItsRangeOnlyGoes()
    {
        Game();
        // At 2, scaler and health change nothing. At -2, speed and ability change nothing. Each
        // food still disappears.
        player.XaxisAmount = player.YaxisAmount = 2;
        Eat("food_scaler");
        Eat("food_health");
        Assert.Equal((2f, 2, 2), (player.transform.localScale.x, player.XaxisAmount, player.YaxisAmount));
        player.XaxisAmount = player.YaxisAmount = -2;
        Eat("food_speed");
        Eat("food_ability");
        Assert.Equal((2f, 0.25f, -2, -2), (player.transform.localScale.x, player.Speed, player.XaxisAmount, player.YaxisAmount));
        // food_ammo is left out of the check because this test never eats it.
        Assert.DoesNotContain(Engine.objects, o => o.tag.StartsWith("food") && o.tag != "food_infection" && o.tag != "food_ammo");
    }

    [Fact]
    public void PickupsShowTheirCrazyMaterialNearbyAndGiveByKind()
    {
        Game();
        GameObject pickup = GameObject.Find("pickup0");
        // Only coming near pickup0 changes its material. The visit to (10, -5) then gives the same
        // change as food_speed.
        Visit(10, -2);
        Assert.Equal("crazyPickup", pickup.renderer.material.name);
        Visit(10, -5);
        Assert.Equal((0.3f, -1), (player.Speed, player.XaxisAmount));
        Visit(-10, -6);
        Assert.Equal(300, player.Ammo);
        Visit(6, -10);
        Assert.Equal(125, player.Hp);
    }

    [Fact]
    public void APickupWithIfDestorGoesAndAnotherComesBackAfterDeathDuration()
    {
        Game();
        // pickup0 is destroyed on touch, while pickup1 only hides its renderer and goes back to
        // the "pickup" material.
        GameObject goes = GameObject.Find("pickup0"), comesBack = GameObject.Find("pickup1");
        Visit(10, -6);
        Visit(-10, -6);
        Visit(0, 0);
        Assert.False(goes);
        Assert.Equal((false, "pickup"), (comesBack.renderer.enabled, comesBack.renderer.material.name));
        // pickup1 is still hidden 299 frames after the move to the centre and shows again on the
        // 300th.
        Run(299);
        Assert.False(comesBack.renderer.enabled);
        Run(1);
        Assert.True(comesBack.renderer.enabled);
    }

    [Fact]
    public void GuestsComeScaledWithSentencesAndTurnCrazyInTheFieldAndHurt()
    {
        Game();
        enemySpawner spawner = player.GetComponent<enemySpawner>();
        player.foodInfection();
        Run(1);
        GameObject first = Named("guest(Clone)").Single();
        float distance = first.transform.position.magnitude;
        Assert.InRange(first.transform.localScale.x, 1, 2);
        // The first guest is stored as enemy 0 and as the guest that speaks, with a line from the
        // first sentence array.
        Assert.True(spawner.enemiesArray[0] == first.transform && spawner.sentenceRef_1 == first.transform);
        Assert.Contains(spawner.texmesh_1.text, spawner.enemySentecnesArray_1);
        Run(60);
        Assert.True(first.transform.position.magnitude < distance);
        Assert.Equal(2, Named("guest(Clone)").Length);
        // Within 60 frames a second guest spawns and the generation rate reaches 1.2.
        Assert.Equal(1.2f, spawner.enemyGenerationRate, 4);

        enemySpawner.ifGenerate = false;
        GameObject guest = Guest(5, 0);
        Run(1);
        // A guest this close to the character turns into an enemy: crazed material and trail on.
        Assert.Equal(("enemy", "crazed", true), (guest.tag, guest.renderer.material.name, guest.GetComponent<TrailRenderer>().enabled));
        Run(40);
        Assert.False(guest);
        // It reaches the character and is gone, and HP drops from the 50 set by infection to 40.
        Assert.Equal(40, player.Hp);
    }

    [Fact]
    public void ACrazedGuestThatCameNearFleesWhenItLeavesTheFieldAndOneThatDidNotTurnsBack()
    {
        Game();
        Infect();
        enemySpawner spawner = player.GetComponent<enemySpawner>();
        GameObject near = Guest(4, 0), far = Guest(6, 0);
        Run(20);
        // Moving left 3.75 units takes the guests out of the field. The one that came near flees
        // with a line from the second array. The one that did not turns back into a plain guest
        // and follows again.
        Run(15, "A");
        Assert.Equal(("friend", "escaping"), (near.tag, near.renderer.material.name));
        Assert.Equal(("friend", "guest"), (far.tag, far.renderer.material.name));
        Assert.True(spawner.sentenceRef_R_1 == near.transform);
        Assert.Contains(spawner.texmesh_R_1.text, spawner.enemySentecnesArray_2);
        Assert.Equal(2, player.numberOfEnemyMeets);
        float nearDistance = (near.transform.position - player.transform.position).magnitude;
        float farDistance = (far.transform.position - player.transform.position).magnitude;
        Run(10);
        Assert.True((near.transform.position - player.transform.position).magnitude > nearDistance);
        Assert.True((far.transform.position - player.transform.position).magnitude < farDistance);
        Run(400);
        Assert.False(near);
    }

    [Fact]
    public void GuestsWalkAwayFromACharacterThatHasGrown()
    {
        Game();
        GameObject guest = Guest(10, 0);
        Eat("food_scaler");
        float distance = (guest.transform.position - player.transform.position).magnitude;
        Run(10);
        Assert.True((guest.transform.position - player.transform.position).magnitude > distance);
    }

    [Fact]
    public void GuestsMetRaiseTheCountAndTheCharacterSaysItsLine()
    {
        Game();
        enemySpawner spawner = player.GetComponent<enemySpawner>();
        GameObject guest = Guest(6, 0);
        Guest(-9, 0);
        spawner.sentenceRef_1 = guest.transform;
        // The guest at 6 is met first, and the one at -9 by the 35 frames after. Each meeting adds
        // one to the count and clears the speaking guest.
        Run(16);
        Assert.Equal(1, player.numberOfEnemyMeets);
        Assert.True(spawner.sentenceRef_1 == null);
        Assert.Equal("what?? zombies?", Said);
        Assert.True(player.characterTextObjectCloud.renderer.enabled);
        Run(35);
        Assert.Equal(2, player.numberOfEnemyMeets);
        Run(60);
        Assert.Equal("what?? zombies?", Said);
        // The line and its cloud clear by 130 frames after the first check.
        Run(70);
        Assert.Equal(("", false), (Said, player.characterTextObjectCloud.renderer.enabled));
        player.Ammo = 40;
        // Ammo at 40 makes the character say it needs ammo.
        Run(1);
        Assert.Equal("i need ammo", Said);
    }

    [Fact]
    public void AtNoHpTheGameIsOverAndRetryLoadsTheGameAgain()
    {
        Game();
        Infect();
        Run(1);
        Assert.True(Shows("HP 50") && Shows("Ammo 50") && Shows("Score " + player.Score));
        player.Hp = 10;
        Guest(3, 0);
        // A guest at 3 reaches the character within 20 frames. That takes HP from 10 to 0, which
        // stops time and movement and shows the game-over screen.
        Run(20);
        Vector3 place = player.transform.position;
        Run(5, "D");
        Assert.Equal(place, player.transform.position);
        Assert.Equal("AauGhh..GH...", Said);
        Assert.Equal(0, Time.timeScale);
        Assert.True(player.gameOverObject.active);
        Assert.True(Shows("CalbeZa") && Shows("Retry?") && !Shows("HP 0"));
        GUI.click = new Vector2(640, 400);
        // Retry loads level 2 again with time restored. The old character is destroyed and a new
        // one starts at 50 HP.
        Run(1);
        Assert.False(player);
        Assert.Equal((2, 1f), (Application.loadedLevel, Time.timeScale));
        Assert.Equal(50, GameObject.Find("character").GetComponent<characterController>().Hp);
    }

    [Fact]
    public void MusicPlaysItsTwoClipsInTurnOnceInfected()
    {
        Game();
        AudioSource music = GameObject.Find("music").GetComponent<AudioSource>();
        Run(5);
        Assert.False(music.isPlaying);
        Infect();
        Run(1);
        Assert.Equal("clip1", music.clip.name);
        // Once infected, music starts on clip1, switches to clip2 by 185 frames later, and is back
        // on clip1 125 frames after that.
        Run(185);
        Assert.Equal("clip2", music.clip.name);
        Run(125);
        Assert.Equal("clip1", music.clip.name);
    }
}
