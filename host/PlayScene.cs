// The host's stand-in for the GamePlayScene file and the prefabs it uses, built from the game's real
// scripts; every effect, blood and hit image is a blank placeholder.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

internal static partial class Scenes
{
    /// <summary>A prefab outside the scene: a moving, triggering box with the scripts given.</summary>
    static GameObject Prefab(string name, string tag, float w, float h, bool body = true)
    {
        // Obj with prefab: true keeps the object out of the live scene. Box then gives it a
        // trigger collider of w by h carrying the tag, and Body adds a Rigidbody2D with gravity 0,
        // so the object can move without falling. Effects built with body false get only the
        // trigger box.
        var go = Box(Obj(name, prefab: true), w, h, true, tag);
        if (body)
            Body(go);
        return go;
    }

    static GameObject Samurai(string name, string tag)
    {
        // Both samurai kinds are built the same way: a 1 by 1.6 moving trigger box with an
        // Animator and Samurai2EnemyMove.
        var samurai = Prefab(name, tag, 1f, 1.6f);
        Add<Animator>(samurai);
        var move = Add<Samurai2EnemyMove>(samurai);
        // The cutting effect is set before Fill, which skips fields that are already set. Its tag
        // is what ShinobiMove's trigger turns into a hit of DameOfEnemy.
        move.Attacked_Samurai2_Effect = Prefab("SamuraiCutingEffect", "SamuraiCutingEffect", 1f, 1f, false);
        // With prefab true, the other GameObject fields get objects of their own with no parent,
        // so they stay out of the scene.
        Fill(move, true);
        return samurai;
    }

    /// <summary>A skill: the caster the boy throws, which spawns its effect ahead.</summary>
    static GameObject Skill<TCaster, TMove>(string name, string effectTag, string effectField) where TCaster : MonoBehaviour, new() where TMove : MonoBehaviour, new()
    {
        // The effect is a 2 by 2 moving trigger box carrying TMove and DestroyKunai, tagged with
        // effectTag, which is the tag that SamuraiBossMove's trigger checks.
        var effect = Prefab(effectTag, effectTag, 2f, 2f);
        Add<TMove>(effect);
        Add<DestroyKunai>(effect);
        var caster = Obj(name, prefab: true);
        // The caster itself has a trigger polygon but no Rigidbody2D.
        Add<PolygonCollider2D>(caster).isTrigger = true;
        // The effect prefab goes into the caster's field by name. If effectField does not exist on
        // TCaster, Set fails while the scene is being built.
        Set(Add<TCaster>(caster), effectField, effect);
        return caster;
    }

    /// <summary>A HUD button group that SetActiveSkill shows: the button and its countdown, which LoadShinobiBTN_X switches.</summary>
    static GameObject Hud(GameObject ui, string group, MonoBehaviour controller, string handler, LoadShinobiBTN_X countdown, string button, string timer)
    {
        var go = Obj(group, ui);
        // The handler must be a public method on the controller, because Click invokes it by that
        // name.
        var btn = Button(button, controller, handler, go);
        if (timer != null)
        {
            var time = Obj(timer, go);
            // The countdown gets fields named after the button, the timer and the timer plus TXT.
            // For the Fire group these are ButtonSkillFire, TimeReButtonSkillFire and
            // TimeReButtonSkillFireTXT, so LoadShinobiBTN_X must declare fields with exactly these
            // names.
            Set(countdown, button, btn);
            Set(countdown, timer, time);
            Set(countdown, timer + "TXT", Add<Text>(Obj(timer + "TXT", time)));
            // The timer starts hidden. With a null timer, as for Jump, the countdown is left
            // untouched.
            time.SetActive(false);
        }
        go.SetActive(false);
        return go;
    }

    static void Sprites(List<SpriteRenderer> sprites, string name, float y, float h)
    {
        for (int i = 0; i < 3; i++)
        {
            // The three sprites are laid end to end, 18 apart at x = 0, 18 and 36, and are named
            // name1 to name3.
            var sprite = Add<SpriteRenderer>(Obj(name + (i + 1), null, 18f * i, y));
            sprite.size = new Vector2(18f, h);
            sprites.Add(sprite);
        }
    }

    internal static void Play()
    {
        // Loading a scene rebuilds every button, so entries from the previous scene are dropped
        // first.
        Program.Buttons.Clear();
        Add<Camera>(Obj("Main Camera", null, 0f, 2f));
        Box(Obj("Road", null, 0f, -1.3f), 40f, 1f, false, "Road");

        // The ninjas start above the screen and fall through the glide zone into the start zone.
        var boy = Box(Obj("ShinobiBoy", null, -5f, 6f), 1f, 1.6f, false, "BoyShinobi");
        // Only the ninjas get gravity 1, so they fall. Their solid boxes land on the solid Road,
        // whose collision clears CheckShinobiFling.
        Body(boy, 1f);
        Add<Animator>(boy);
        var shinobi = Add<ShinobiMove>(boy);
        var girl = Box(Obj("ShinobiGirl", null, -7f, 6f), 1f, 1.6f, false, "GirlShinobi");
        Body(girl, 1f);
        Add<Animator>(girl);
        var shinobiGirl = Add<ShinobiGirlMove>(girl);
        // The girl's slider field is named HpShinobiBoySlider; setting it here keeps Fill from
        // making another one.
        shinobiGirl.HpShinobiBoySlider = Add<Slider>(Obj("HpShinobiGirlSlider", girl));
        Fill(shinobiGirl, true);
        // The glide box spans x from -9 to -3 at y 4, so both ninjas, at x -5 and -7, fall through
        // it and then through the start box at y 2. ShinobiMove starts the run in the start box.
        Box(Obj("BoxSetAnimGlide", null, -6f, 4f), 6f, 1f, true, "BoxSetAnimGlide");
        Box(Obj("BoxSetStarGamePlay", null, -6f, 2f), 6f, 1f, true, "BoxSetStarGamePlay");

        // The boy's weapons.
        Set(shinobi, "Shinobi_Katana_S1", Prefab("S1", "S1", 5f, 2f, false));
        var kunai1 = Prefab("Kunai1", "Kunai1", 0.6f, 0.3f);
        // The speed is written into a field by name through reflection, at 15 for both kunai.
        Set(Add<KunnaiMove>(kunai1), "Speed_Kunai1", 15f);
        Add<KunaiRotation>(kunai1).rotationSpeedZ = 10f;
        Add<DestroyKunai>(kunai1);
        Set(shinobi, "Shinobi_Kunai1", kunai1);
        var kunai2 = Prefab("Kunai2", "Kunai2", 0.6f, 0.3f);
        Set(Add<Kunai2Move>(kunai2), "Speed_Kunai2", 15f);
        Add<DestroyKunai>(kunai2);
        Set(shinobi, "Shinobi_Kunai2", kunai2);
        // Kunai3 has no collider or body of its own; only its five blades do.
        var kunai3 = Obj("Kunai3", prefab: true);
        kunai3.tag = "Kunai3";
        Add<Kunai3Move>(kunai3);
        for (int i = 1; i <= 5; i++)
        {
            var blade = Prefab("K" + i + "OfKunai3", "K" + i + "OfKunai3", 0.6f, 0.3f);
            Add<SkillOfKunai3Move>(blade);
            blade.SetParent(kunai3);
            // The blades are stacked 0.3 apart around the parent: for i = 1 to 5 their y is -0.6,
            // -0.3, 0, 0.3 and 0.6, each with a tag from K1OfKunai3 to K5OfKunai3.
            blade.transform.position = new Vector3(0f, 0.3f * (i - 3));
        }
        Set(shinobi, "Shinobi_Kunai3", kunai3);
        Set(shinobi, "Shinobi_FireSkill", Skill<FireSkill, FireSkillMove>("FireSkill", "LionFireSkill", "Shinobi_Effect_FireSkill"));
        var water = Skill<WaterSkill, WaterSkillMove>("WaterSkill", "DragonWaterSkill", "Shinobi_Effect_WaterSkill");
        // Skill has already set the water effect, so it is read back from the caster to add the
        // sprite and the rotation, which only the water effect gets.
        var dragon = water.GetComponent<WaterSkill>().Shinobi_Effect_WaterSkill;
        Add<SpriteRenderer>(dragon);
        Add<WinterEffectRotation>(dragon);
        Set(shinobi, "Shinobi_WaterSkill", water);
        Set(shinobi, "Shinobi_ThunderSkill", Skill<ThunderSkill, ThunderSkillMove>("ThunderSkill", "ThunderSkill", "Shinobi_Effect_ThunderSkill"));
        Set(shinobi, "Shinobi_RockSkill", Skill<RockSkill, RockSkillMove>("RockSkill", "RockSkill", "Shinobi_Effect_RockSkill"));
        Set(shinobi, "Shinobi_WindSkill", Skill<WindSkill, WindSkillMove>("WindSkill", "WindSkill", "Shinobi_Effect_WindSkill"));
        // Fill runs after all the Set calls, so it fills only the fields still unset. Its
        // GameObject fields get unparented objects, while a Text or Slider field is still made as
        // a child of the boy.
        Fill(shinobi, true);

        // The HUD: one group a button, shown by SetActiveSkill; the X button goes at the end of a run.
        var controller = Add<GamePlayController>(Obj("GamePlayController"));
        var countdown = Add<LoadShinobiBTN_X>(Obj("LoadShinobiBTN_X"));
        var skills = Add<SetActiveSkill>(Obj("SetActiveSkill"));
        var ui = Obj("UI");
        // The player clicks by handler name, not button name, for example click JumpBTN. Jump
        // passes no timer, so it has no countdown.
        skills.SetActiveBTNJump = Hud(ui, "SetActiveBTNJump", controller, "JumpBTN", countdown, "ButtonJump", null);
        skills.SetActiveBTNAttackSkill = Hud(ui, "SetActiveBTNAttackSkill", controller, "Shinobi_Attack_BTN", countdown, "ButtonAttack", "TimeReButtonAttack");
        skills.SetActiveBTNKunai1Skill = Hud(ui, "SetActiveBTNKunai1Skill", controller, "Shinobi_ThrowKunai_BTN", countdown, "ButtonThrowKunai", "TimeReButtonThrowKunai1");
        skills.SetActiveBTNKunai2Skill = Hud(ui, "SetActiveBTNKunai2Skill", controller, "Shinobi_ThrowKunai2_BTN", countdown, "ButtonThrowKunai2", "TimeReButtonThrowKunai2");
        skills.SetActiveBTNKunai3Skill = Hud(ui, "SetActiveBTNKunai3Skill", controller, "Shinobi_ThrowKunai3_BTN", countdown, "ButtonThrowKunai3", "TimeReButtonThrowKunai3");
        foreach (string skill in new[] { "Fire", "Water", "Wind", "Rock", "Thunder" })
            Set(skills, "SetActiveBTN" + skill + "Skill", Hud(ui, "SetActiveBTN" + skill + "Skill", controller, "Shinobi_" + skill + "Skill_BTN", countdown, "ButtonSkill" + skill, "TimeReButtonSkill" + skill));
        // ButtonX and the panel's close button share the handler ClosePanelBTN; Click runs
        // whichever of them is active, and both go to the same controller.
        Add<DesTroyBtnX>(Button("ButtonX", controller, "ClosePanelBTN", null));

        // The end panel comes down from above the screen to its stop box.
        var panel = Box(Obj("GamePlayScenePanel", null, 0f, 12f), 1f, 1f, true);
        // The panel's body has gravity 0, so it moves only as GamePlayScenePanelMove drives it;
        // its trigger box meets BoxStopPanel1 at y 2.
        Body(panel);
        Add<GamePlayScenePanelMove>(panel);
        Button("ClosePanelBTN", controller, "ClosePanelBTN", panel);
        Box(Obj("BoxStopPanel1", null, 0f, 2f), 1f, 1f, true, "BoxStopPanel1");

        // SetUserWinOrLose before SetBonus before DestroySpawner, which clears the win flag SetBonus reads.
        var result = Add<SetUserWinOrLose>(Obj("SetUserWinOrLose"));
        result.UI = ui;
        foreach (string field in new[] { "S_IntForpanelTXT", "UserLosePanelHeadTXT", "UserWinPanelHeadTXT", "IconSuccess", "IconFailed" })
            Set(result, field, field == "S_IntForpanelTXT" ? Add<Text>(Obj(field, panel)) : (object)Obj(field, panel));
        // The win and lose headers and icons start hidden.
        Inactive(result.UserLosePanelHeadTXT, result.UserWinPanelHeadTXT, result.IconSuccess, result.IconFailed);
        Fill(result);
        var bonus = Add<SetBonus>(Obj("SetBonus"));
        foreach (string field in new[] { "KillSamuraiBonusTXT", "KillSamuraiBossBonusTXT", "MissionBonusTXT", "TotalBonusTXT" })
            Set(bonus, field, Add<Text>(Obj(field, panel)));
        Add<DestroySpawner>(Obj("DestroySpawner"));
        Script<SetLevelGamePlay>();
        // Script fills ImLoading with a child object, which is then hidden.
        Inactive(Script<ResetGamePlay>().ImLoading);

        var background = Add<ScrollingBackground>(Obj("ScrollingBackground"));
        background.Dir = Direction.Left;
        Sprites(background.sprites, "Background", 2f, 10f);
        var road = Add<ScrollingRoad>(Obj("ScrollingRoad"));
        road.Dir = Direction1.Left;
        // The road sprites sit at y -1.3 with height 1, the same place and height as the Road
        // collider.
        Sprites(road.sprites, "RoadSprite", -1.3f, 1f);

        // The spawners stand off screen right; DestroySpawner finds three of them by name.
        var spawner = Add<SpawnerSamuraiEnemy>(Box(Obj("SpawnerSamurai-Enemy", null, 12f, 0f), 1f, 1.6f, true));
        Set(spawner, "Samurai_Enemy", Samurai("Samurai1", "Samurai1"));
        Set(spawner, "Samurai2_Enemy", Samurai("Samurai2", "Samurai2"));
        var boss = Prefab("SamuraiBoss", "SamuraiBoss", 1.2f, 2f);
        Add<Animator>(boss);
        var bossMove = Add<SamuraiBossMove>(boss);
        bossMove.Attacked_SamuraiBoss_Effect = Prefab("SamuraiBossCutingEffect", "SamuraiBossCutingEffect", 1f, 1f, false);
        Fill(bossMove, true);
        // The boss spawner's box matches the boss's 1.2 by 2 size and sits at y 0.2.
        Set(Add<SpawnerSamuraiBoss>(Box(Obj("SpawnerSamurai-Boss", null, 12f, 0.2f), 1.2f, 2f, true)), "Samurai_Boss", boss);
        var rock = Prefab("Rock", "Rock", 0.8f, 0.8f);
        Add<RockEnemyMove>(rock);
        Add<RockRotation>(rock).rotationSpeedZ = 5f;
        Set(Add<SpawnerRock>(Box(Obj("BoxSpawnerRock", null, 12f, -0.4f), 0.8f, 0.8f, true)), "Rock", rock);
        var hp = Prefab("HPBonus", "HPBonus", 0.6f, 0.6f);
        Add<HPBonusMove>(hp);
        Set(Add<SpawnerHP>(Box(Obj("SpawnerHP", null, 12f, 0f), 1f, 1.6f, true)), "HPBonus", hp);

        // The NPC of each rank comes in after a win and stops at its box ahead of the ninjas.
        var npcs = Add<SpawnerNPC>(Obj("SpawnerNPC"));
        foreach (string name in new[] { "NPC1", "NPC2", "NPC3" })
        {
            // Every NPC starts at x 12 with gravity 0 and is handed to SpawnerNPC through the
            // field of the same name.
            var npc = Box(Obj(name, null, 12f, 0f), 1f, 1.6f, true);
            Body(npc);
            Add<NPCMove>(npc);
            Set(npcs, name, npc);
        }
        // The NPC stop box at x -1 lies ahead of both ninjas, who start at x -5 and -7.
        Box(Obj("BoxStopMoveNPC", null, -1f, 0f), 0.5f, 4f, true, "BoxStopMoveNPC");
        // Enemies that reach the tall box at x -11 destroy themselves, as SamuraiBossMove does.
        // Kunai that reach the box at x 11 meet DestroyKunai.
        Box(Obj("DestroyEnemy", null, -11f, 2f), 1f, 20f, true, "DestroyEnemy");
        Box(Obj("DestroyKunai", null, 11f, 2f), 1f, 20f, true, "DestroyKunai");
    }
}
