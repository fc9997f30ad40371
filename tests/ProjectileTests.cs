/*
 * Tests projectiles on their own. Rounds, bullets and rockets are placed straight from the scene's
 * prefabs with a set velocity along z, and bare tagged colliders give them something to hit. The
 * tests check what each shot damages, which shots are destroyed on contact or after a lifetime,
 * and the static hit mark. A last test checks the ad clients that the ad script creates on the
 * menu and on level objects.
 */
using System.Linq;
using Example;
using GoogleMobileAds.Android;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class ProjectileTests : Play
{
    /// <summary>
    /// Places the prefab at (x, 0, z) and gives it speed along z; a negative speed sends it back
    /// toward the player at the origin.
    /// </summary>
    static GameObject Fire(GameObject prefab, float z, float speed, float x = 0)
    {
        var shot = Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity);
        shot.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
        return shot;
    }

    /// <summary>
    /// A minimal obstacle: a new object named and tagged alike, at (0, 0, z), with a collider of
    /// radius 2.
    /// </summary>
    static GameObject Solid(string tag, float z)
    {
        var g = new GameObject(tag) { tag = tag };
        g.transform.position = new Vector3(0, 0, z);
        g.AddComponent<Collider>().radius = 2;
        return g;
    }

    [Fact]
    public void AnEnemyRoundHurtsThePlayerAtTheShouldersAndALevelStartClearsTheHitMark()
    {
        Load(2);
        Frames(1);
        // Fired from 10 toward the origin at 100, the round reaches the player within ten frames,
        // is gone, and has taken 2 health.
        GameObject round = Fire(Scenes.round, 10, -100);
        Frames(10);
        Assert.False(round);
        Assert.Equal(98, Health.currentHealth);
        Assert.True(destoryBullet.ishit);
        // The explosion appears 3 units above the player's origin.
        Assert.Contains(Clones("Explosion"), g => g.transform.position == new Vector3(0, 3, 0));
        // Reloading the level clears the static ishit flag.
        Load(2);
        Frames(1);
        Assert.False(destoryBullet.ishit);
    }

    [Fact]
    public void ARoundOnTheDeadPlayerOnlySetsTheDeathFlags()
    {
        Scenes.playerController = typeof(Player3Controller);
        Load(2);
        Frames(1);
        GameObject.Find("Player").GetComponent<Health>().TakeDamage(100);
        Animator anim = GameObject.Find("Player").GetComponent<Animator>();
        // The flags are reset by hand, so the test can see the round set them again on a dead
        // player; no new explosion follows.
        anim.SetBool("Isdead", false);
        anim.SetBool("IsWalking", true);
        int effects = Clones("Explosion").Length;
        Fire(Scenes.round, 10, -100);
        Frames(10);
        Assert.True(anim.GetBool("Isdead"));
        Assert.False(anim.GetBool("IsWalking"));
        Assert.Equal(effects, Clones("Explosion").Length);
    }

    [Fact]
    public void EachShotGoesOnWhatStopsIt()
    {
        Load(2);
        Frames(1);
        // Shots along x -30 meet the building that level 2 places at (-30, 0, 0); shots along x 0
        // from -20 meet this enemy at -30.
        Solid("Enemy", -30);
        GameObject round = Fire(Scenes.round, 15, -100, x: -30), toEnemy = Fire(Scenes.round, -20, -100);
        GameObject bullet = Fire(Scenes.bullet, 15, -100, x: -30), rocket = Fire(Scenes.rocket, -20, -100);
        GameObject throughPlayer = Fire(Scenes.bullet, -5, 100), astray = Fire(Scenes.round, 40, 100);
        Frames(15);
        Assert.False(round);
        Assert.False(bullet);
        Assert.False(rocket);
        Assert.False(toEnemy);
        // A player bullet passes through the player unharmed, and a round moving away from
        // everything keeps flying.
        Assert.True(throughPlayer);
        Assert.True(astray);
        // The stray round is removed between 1.6 and 1.8 seconds later.
        Seconds(1.6f);
        Assert.True(astray);
        Seconds(0.2f);
        Assert.False(astray);
    }

    [Fact]
    public void TheAdsAreRequestedLoadedShownAndHidden()
    {
        Load(0);
        Frames(1);
        var ads = Get<GoogleMobileAdsDemoScript>("Main Camera");
        var banner = Assert.IsType<AndroidBannerClient>(ads.banner);
        // On the menu, the camera's ad script has created, loaded and shown a bottom banner, and
        // has shown an interstitial.
        Assert.True(banner.created && banner.loaded && banner.shown);
        Assert.Equal(AdPosition.Bottom, banner.position);
        var interstitial = Assert.IsType<AndroidInterstitialClient>(ads.interstitial);
        Assert.True(interstitial.shown);
        Load(2);
        Frames(1);
        var time = Get<GoogleMobileAdsDemoScript>("Time");
        // In the level, the banner on Time is not shown, and the score's interstitial waits loaded
        // until ShowInterstitial uses it up.
        Assert.False(((AndroidBannerClient)time.banner).shown);
        var scorer = Get<GoogleMobileAdsDemoScript>("Score");
        interstitial = (AndroidInterstitialClient)scorer.interstitial;
        Assert.True(interstitial.IsLoaded());
        Assert.False(interstitial.shown);
        scorer.ShowInterstitial();
        Assert.True(interstitial.shown);
        Assert.False(interstitial.IsLoaded());
    }
}
