// The game's scenes, built as the editor would have laid them out: the objects, names, tags and
// inspector values (rects in the scripts' 1280x800 layout, references, prefabs) that the scripts
// look up. Build index 0 is the main menu, 1 the level select, 2-21 the twenty levels.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Example
{
    public static class Scenes
    {
        // The controller the levels give the player.
        public static Type playerController = typeof(RobotControlLevel1);

        // Enemies added to each level's layout: name, x, z and their scripts.
        public static readonly Dictionary<int, List<(string name, float x, float z, Type[] scripts)>> spawns =
            new Dictionary<int, List<(string, float, float, Type[])>>();

        // The prefabs: the player's bullet and rocket, the enemies' round, an effect.
        public static GameObject bullet, rocket, round, effect;

        public static void Register()
        {
            effect = Engine.Prefab("Explosion");
            bullet = Projectile("Bullet", "Bullet", 0.2f, typeof(desTriyBullletOne));
            rocket = Projectile("Rocket", "Rocket", 0.3f, typeof(desTriyBullletOne));
            round = Projectile("EnemyRound", "Untagged", 0.2f, typeof(RocketBullet), typeof(destoryBullet));
            Set(round.GetComponent<RocketBullet>(), "bullet", effect);
            Engine.RegisterScene(0, "MainMenu", MainMenu);
            Engine.RegisterScene(1, "Levels", LevelSelect);
            for (int i = 2; i <= 21; i++)
            {
                int index = i;
                Engine.RegisterScene(i, i == 2 ? "destroyed_city" : "level" + (i - 1), () => Level(index));
            }
        }

        static GameObject Projectile(string name, string tag, float radius, params Type[] scripts)
        {
            GameObject p = Engine.Prefab(name);
            p.tag = tag;
            p.AddComponent<Rigidbody>();
            p.AddComponent<Collider>().radius = radius;
            foreach (Type t in scripts) p.AddComponent(t);
            return p;
        }

        // Sets an inspector field by its name.
        static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field).SetValue(target, value);
        }

        static void SetRects(object target, params (string field, float x, float y, float w, float h)[] rects)
        {
            foreach (var r in rects) Set(target, r.field, new Rect(r.x, r.y, r.w, r.h));
        }

        static GameObject Make(string name, params Type[] scripts)
        {
            var g = new GameObject(name);
            foreach (Type t in scripts) g.AddComponent(t);
            return g;
        }

        static GameObject Child(GameObject parent, string name, Vector3 local)
        {
            var g = new GameObject(name);
            if (parent != null) g.transform.parent = parent.transform;
            g.transform.localPosition = local;
            return g;
        }

        static void MainMenu()
        {
            GameObject cam = Make("Main Camera", typeof(GoogleMobileAdsDemoScript), typeof(MainManu1), typeof(enabler));
            SetRects(cam.GetComponent<MainManu1>(), ("BackGroundR", 0, 0, 1280, 800), ("titleR", 340, 60, 600, 160),
                ("playR", 540, 300, 200, 80), ("rateR", 540, 400, 200, 80), ("quitR", 540, 500, 200, 80), ("moreR", 540, 600, 200, 80),
                ("EscapeR", 340, 200, 600, 400), ("yesR", 440, 450, 160, 80), ("noR", 680, 450, 160, 80), ("nobackR", 0, 0, 1280, 800));
            var menu = Make("Menu", typeof(MenuScript)).GetComponent<MenuScript>();
            menu.MainCanvas = new GameObject("MainCanvas");
            menu.LoadCanvas = new GameObject("LoadCanvas");
            menu.OptionsCanvas = new GameObject("OptionsCanvas");
            menu.LoadCanvas.SetActive(false);
            menu.OptionsCanvas.SetActive(false);
        }

        // Button rects of the levels unlocked by keys m1..m20, in the select screen's order.
        static readonly string[] levelButtons = {
            "level2", "level3", "level34", "level35", "level36", "level37", "level38", "level39", "level310", "level311",
            "level312", "level313", "level314", "level315", "level316", "level317", "level318", "level319", "level320", "level321" };

        // Slot 0 is the first level; slot k the level behind key mk.
        public static Rect LevelSlot(int slot) { return new Rect(120 + slot % 7 * 150, 150 + slot / 7 * 180, 120, 120); }

        static void LevelSelect()
        {
            var select = Make("Levels", typeof(levels)).GetComponent<levels>();
            SetRects(select, ("backimg", 0, 0, 1280, 800), ("panel", 80, 80, 1120, 640), ("backR", 20, 20, 120, 60), ("nobackR", 0, 0, 1280, 800));
            select.waterR = LevelSlot(0);
            for (int k = 1; k <= 20; k++)
            {
                Set(select, levelButtons[k - 1], LevelSlot(k));
                Set(select, "levelr" + (k + 1), LevelSlot(k));
                Set(select, "leveltex" + (k + 1), new Texture2D(120, 120) { name = "lock" });
            }
        }

        static void Level(int index)
        {
            var scorer = Make("Score", typeof(GoogleMobileAdsDemoScript), typeof(score)).GetComponent<score>();
            SetRects(scorer, ("scoreR", 20, 20, 220, 50), ("counter", 20, 80, 220, 50), ("comp", 240, 100, 800, 600), ("gamepanel", 340, 150, 600, 500),
                ("counter2", 440, 200, 400, 80), ("pscor", 440, 320, 400, 60), ("maintext", 440, 520, 180, 70), ("next", 660, 520, 180, 70));
            SetRects(Make("Time", typeof(GoogleMobileAdsDemoScript), typeof(time)).GetComponent<time>(), ("times", 1040, 20, 220, 50));
            SetRects(Make("Pause & Quit", typeof(GoogleMobileAdsDemoScript), typeof(PauseGame)).GetComponent<PauseGame>(),
                ("pause", 1180, 90, 80, 80), ("sure2", 0, 0, 1280, 800), ("pauser", 440, 150, 400, 100),
                ("resume", 540, 280, 200, 70), ("restart", 540, 370, 200, 70), ("menu", 540, 460, 200, 70),
                ("sure1", 0, 0, 1280, 800), ("sure3", 340, 200, 600, 400), ("sure", 390, 250, 500, 120), ("yestext", 440, 450, 160, 70), ("notext", 680, 450, 160, 70));
            SetRects(Make("Game Over", typeof(GoogleMobileAdsDemoScript), typeof(end2)).GetComponent<end2>(),
                ("backimg", 0, 0, 1280, 800), ("overR", 340, 150, 600, 500), ("panel", 440, 200, 400, 80), ("scor1", 440, 320, 400, 60),
                ("maintext", 440, 520, 180, 70), ("restart", 660, 520, 180, 70));
            Make("PictureHit", typeof(PictureHit));
            Make("CF-FPP", typeof(TouchController)).GetComponent<TouchController>().zones.Add(
                new TouchableControl { name = "ZOOM", rect = new Rect(1100, 620, 140, 140) });
            GameObject ui = Make("Ui");
            ui.tag = "Ui";
            GameObject bar = Child(ui, "HealthBar", new Vector3(20, 140, 0));
            bar.AddComponent<RectTransform>().sizeDelta = new Vector2(100, 20);

            GameObject player = Make("Player", typeof(Animator), typeof(Animation), typeof(AudioSource));
            player.tag = "Player";
            player.AddComponent<Collider>().radius = 1.5f;
            GameObject shoulders = Child(player, "Shoulders_Heavy_lvl2", new Vector3(0, 3, 0));
            Child(player, "Legs_Heavy_lvl3", Vector3.zero);
            GameObject gun = Child(player, "GunMuzzle", new Vector3(0, 0, 2.5f));
            GameObject launcher = Child(player, "RocketMuzzle", new Vector3(0, 0, 2.5f));
            GameObject sight = Child(player, "LaserSight", new Vector3(0, 0, 1));
            sight.AddComponent<LineRenderer>();
            sight.AddComponent<RocktLineRenderer>();
            var health = player.AddComponent<Health>();
            health.healthBar = (RectTransform)bar.transform;
            health.bullet = effect;
            health.point = shoulders;
            Component controller = player.AddComponent(playerController);
            Set(controller, "bulletPrefab", playerController == typeof(RobotControlLevel1) ? rocket : bullet);
            Set(controller, "bulletSpawn", playerController == typeof(RobotControlLevel1) ? launcher.transform : gun.transform);
            if (controller is RobotControlLevel1 mech)
            {
                mech.bulletPrefab1 = bullet;
                mech.bulletSpawn1 = gun.transform;
            }

            // The city's building, off the player's line of fire: 30 to its left.
            GameObject building = Make("Building", typeof(Renderer), typeof(buliding));
            building.tag = "Terrain";
            building.transform.position = new Vector3(-30, 0, 0);
            building.AddComponent<Collider>().radius = 5;

            GameObject cam = Make("Main Camera", typeof(CameraControll));
            cam.transform.position = new Vector3(0, 5, -10);
            cam.GetComponent<CameraControll>().target = player.transform;
            cam.GetComponent<CameraControll>().cam = cam.transform;
            GameObject map = Make("Miniiimaps");
            map.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 200);
            map.AddComponent<MiniMaps>().target = player.transform;

            if (spawns.TryGetValue(index, out var layout))
                foreach (var s in layout) Enemy(s.name, s.x, s.z, s.scripts);
        }

        // Adds an enemy to the current level's layout and to the scene now.
        public static GameObject Spawn(string name, float x, float z, params Type[] scripts)
        {
            int index = Application.loadedLevel;
            if (!spawns.ContainsKey(index)) spawns[index] = new List<(string, float, float, Type[])>();
            spawns[index].Add((name, x, z, scripts));
            return Enemy(name, x, z, scripts);
        }

        static GameObject Enemy(string name, float x, float z, Type[] scripts)
        {
            GameObject enemy = Make(name, typeof(Animator), typeof(Animation), typeof(Renderer));
            enemy.tag = "Enemy";
            enemy.transform.position = new Vector3(x, 0, z);
            enemy.AddComponent<Collider>().radius = 1.5f;
            var found = new Dictionary<string, object> {
                { "point1", Child(null, name + ".point1", new Vector3(x + 8, 0, z)) },
                { "point2", Child(null, name + ".point2", new Vector3(x, 0, z + 8)) },
                { "point3", Child(null, name + ".point3", new Vector3(x - 8, 0, z)) },
                { "point", Child(enemy, name + ".muzzle", new Vector3(0, 0, 2.5f)) },
                { "Muzzle", effect }, { "explosssion", effect }, { "scorer", GameObject.Find("Score") } };
            GameObject bar = Child(enemy, name + ".bar", new Vector3(0, 4, 0));
            bar.AddComponent<RectTransform>().sizeDelta = new Vector2(100, 10);
            found["healthBar"] = bar.transform;
            foreach (Type t in scripts)
            {
                Component c = enemy.AddComponent(t);
                foreach (var f in t.GetFields())
                    if (f.Name == "bullet") f.SetValue(c, f.FieldType == typeof(Rigidbody) ? (object)round.GetComponent<Rigidbody>() : effect);
                    else if (found.TryGetValue(f.Name, out object v) && f.FieldType.IsInstanceOfType(v)) f.SetValue(c, v);
            }
            GameObject blip = Child(GameObject.Find("Miniiimaps"), name + ".blip", Vector3.zero);
            blip.AddComponent<RectTransform>().sizeDelta = new Vector2(8, 8);
            blip.AddComponent<Blips>().target = enemy.transform;
            return enemy;
        }
    }
}
