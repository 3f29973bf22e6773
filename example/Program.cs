// Plays the engine's part: loads Level1, runs frames, clicks, collides, presses the shop's buttons.
using UnityEngine;
using UnityEngine.SceneManagement;

// Building the Level loads the scene first, which clears every object and waiting coroutine; the
// first Frame then runs each script's Start.
var level = new Level("Level1");
Engine.Frame();
level.tutorial.NextTutorial();
// The click lasts this one frame only, since Frame clears it again at its end.
Engine.Frame(click: true);
level.tutorial.NextTutorial();
Engine.Frame();
// Each pass touches both units, then moves scaled time on by 1.0, which equals the weapon's
// chargeTime.
for (int touch = 0; touch < 2; touch++)
{
    level.Touch(level.enemy);
    level.Touch(level.friendly);
    Engine.Frame(1.0f);
}
level.shop.BuyFullMana();
level.shop.BuyGiant();
level.shop.BuyNoAds();
System.Console.WriteLine($"step {level.Step()}, arrow shown {level.arrow.tutArrow.activeInHierarchy}, enemy health {level.enemy.curHealth}, "
    + $"friendly health {level.friendly.curHealth}, full mana {level.shop.fullMana}, giant {level.purchaser.giant}, no ads {level.purchaser.noAds}");

// A scene's objects, as the engine would load them.
public class Level
{
    public Tutorial tutorial;
    public TutArrow arrow;
    public Weapon weapon;
    public HealthStats enemy, friendly;
    public Purchaser purchaser;
    public WarExtras shop;

    public Level(string scene)
    {
        SceneManager.LoadScene(scene);
        tutorial = new GameObject("Tutorial").AddComponent<Tutorial>();
        // Eight step objects, all active when made; Step reports the first one that is active.
        tutorial.TutNum = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            tutorial.TutNum[i] = new GameObject();
        }
        arrow = new GameObject().AddComponent<TutArrow>();
        arrow.tutArrow = new GameObject();
        weapon = new GameObject().AddComponent<Weapon>();
        weapon.gameObject.AddComponent<AudioSource>();
        weapon.power = 25;
        weapon.againstEnemy = weapon.canDamage = true;
        weapon.chargeTime = 1.0f;
        enemy = Unit("Enemy");
        friendly = Unit("Friendly");
        var gameManager = new GameObject("GameManager");
        gameManager.AddComponent<AdManager>();
        purchaser = gameManager.AddComponent<Purchaser>();
        shop = new GameObject().AddComponent<WarExtras>();
    }

    static HealthStats Unit(string tag)
    {
        var health = new GameObject(tag).AddComponent<HealthStats>();
        health.gameObject.AddComponent<Collider>();
        health.curHealth = 100;
        return health;
    }

    /// <summary>
    /// SendMessage reaches OnTriggerEnter on every script of the weapon, private ones too, passing
    /// the unit's Collider as a trigger contact would.
    /// </summary>
    public void Touch(HealthStats unit) => weapon.gameObject.SendMessage("OnTriggerEnter", unit.GetComponent<Collider>());

    /// <summary>
    /// With steps 0 to 2 inactive and step 3 active this gives 3; with none active it gives -1.
    /// </summary>
    public int Step() => System.Array.FindIndex(tutorial.TutNum, s => s.activeInHierarchy);
}
