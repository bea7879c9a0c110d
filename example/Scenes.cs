/*
 * Registers a builder for each of the three scenes and builds each scene from code. Every builder
 * makes named objects, adds their components and fills the scripts' public fields with the objects
 * they refer to. Components added to an active object are woken at once, so their Awake and
 * OnEnable run before the lines that follow set their fields. Objects created inactive wake their
 * scripts only when the game first activates them. The engine runs a builder at the end of the
 * frame that loads its scene, after removing the previous scene's objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's three scenes, built in code as the engine's scene files would build them. What the
/// game turns on later is made inactive before its scripts are added, so OnEnable runs when it shows.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("Health", () => Make("Health").AddComponent<Health>());
        Engine.RegisterScene("Layout", BuildLayout);
        Engine.RegisterScene("1", BuildMission);
    }

    /// <summary>
    /// SetActive(false) runs while only the Transform is attached, so nothing is woken here and
    /// later scripts wait for activation.
    /// </summary>
    static GameObject Make(string name, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// Only objects with a Collider can be the second object of a touch command.
    /// </summary>
    static GameObject Touchable(string name, bool active = true)
    {
        var gameObject = Make(name, active);
        gameObject.AddComponent<Collider>();
        return gameObject;
    }

    static GameObject Animated(string name, bool active)
    {
        var gameObject = Make(name, active);
        gameObject.AddComponent<Animator>();
        return gameObject;
    }

    static GameObject[] Many(string field, int count, bool active) =>
        Enumerable.Range(0, count).Select(i => Make(field + "[" + i + "]", active)).ToArray();

    /// <summary>Fills each public field of the script whose name passes with what make builds for that name.</summary>
    static void Wire(object script, System.Func<string, bool> wanted, System.Func<string, object> make)
    {
        // GetFields() returns the public fields, inherited and static ones included. SetValue
        // throws when make returns a value of a type other than the field's.
        foreach (var field in script.GetType().GetFields().Where(f => wanted(f.Name)))
            field.SetValue(script, make(field.Name));
    }

    static void BuildLayout()
    {
        Make("Constant").AddComponent<Constant>();
        var playMenu = Animated("PlayMenu", true);
        var stroyMode = Animated("StroyMode", false);
        var storePanel = Animated("Store", false);

        var missions = stroyMode.AddComponent<MissionSelectionPanel>();
        Wire(missions, name => name.EndsWith("Stars"), name => Many(name, 3, false));
        missions.ClearPreviousMission = Make("ClearPreviousMission", false);

        var shop = storePanel.AddComponent<store>();
        shop.MissionPanel = stroyMode;
        shop.UseButtonGuns = Many("UseButtonGuns", 7, false);
        shop.DiscriptionAndPrice = Many("DiscriptionAndPrice", 7, true);
        // Each store field whose name matches gets its own inactive object named after the field.
        Wire(shop, name => name.StartsWith("AreYouSure") || name == "InsufficientBalancePopup" || name == "SequencePanel",
            name => Make(name, false));
        shop.Money = Make("Money").AddComponent<Text>();
        shop.ParticleBuy = Make("ParticleBuy", false);
        Make("Parjd").transform.position = new Vector3(0, 2, 0);

        var menu = Make("MainMenu");
        var controller = menu.AddComponent<MainMenuController>();
        controller.PlayMenu = playMenu;
        controller.StroyMode = stroyMode;
        controller.Store = storePanel;
        controller.Options = Make("Options", false);
        controller.Guide = Make("Guide", false);
        controller.Credits = Make("Credits", false);
        controller.TopBarButtons = Many("TopBarButtons", 6, false);
        controller.HandAndArrows = Many("HandAndArrows", 4, true);
        controller.BannerView = Many("BannerView", 5, false);
        controller.SoundClick = Make("SoundClick", false);
        menu.AddComponent<MainMenuManger>();

        var freeGun = Make("FreeGun");
        freeGun.AddComponent<FreeGun>().MainFreeGun = freeGun;
    }

    static void BuildMission()
    {
        Make("Constant").AddComponent<Constant>();
        Make("Inven").tag = "Inven";
        var success = Make("MissionSuccessPanel", false);
        success.AddComponent<Game_Succssess_Manger>();
        var failure = Make("MissionPanel", false);
        failure.AddComponent<GameOver>();
        var adsMessage = Make("ADSMessage", false);
        adsMessage.AddComponent<ADSMessage>().ObjGameOver = failure;
        var deathSound = Make("DeathSound", false);
        var recieveDamge = Make("RecieveDamge", false);

        var player = Touchable("Player");
        player.tag = "Player";
        var cube = player.AddComponent<Star_Cube>();
        cube.Particale_Star = Make("Particale_Star", false);
        cube.MissionSuccessPanel = success;
        cube.PositionParticle = Make("PositionParticle");
        // Each _Popup field gets an object that starts active only when its name contains "_A_".
        Wire(cube, name => name.EndsWith("_Popup"), name => Make(name, name.Contains("_A_")));

        Touchable("Star-Cube");
        Touchable("Star-Cube-Girl");
        cube.Mission_One_END_heli_Success = Touchable("uh60-off", false);

        cube.C4_Bomb_In_Ground = Touchable("Bomb_In_Ground");
        cube.C4_Bomb_In_Hand = Make("C4_Bomb_In_Hand", false);
        cube.C4_Bomb_In_Building = Make("C4_Bomb_In_Building", false);
        cube.Buliding_Point = Touchable("Buliding", false);
        cube.Mission2_CutSceneoBJ = Make("Mission2_CutSceneoBJ", false);

        // Maps holds 1_Map to 4_Map, with only 1_Map active.
        cube.Maps = Enumerable.Range(1, 4).Select(i => Touchable(i + "_Map", i == 1)).ToArray();

        cube.keycube = Touchable("KeyMissionFour");
        cube.door = Touchable("DoorMissionFour", false);
        cube.MissionFourPointCube = Touchable("PointMissionFour", false);
        cube.DoorAnim = Make("Door").AddComponent<Animator>();
        cube.DoorAnim.enabled = false;

        // The player carries both Star_Cube and MissionFail, so a touch on Player sends
        // OnTriggerEnter to both. Girl-Mission1 gets a MissionFail wired to the same panels and
        // sounds.
        foreach (var carrier in new[] { player, Make("Girl-Mission1") })
        {
            var fail = carrier.AddComponent<MissionFail>();
            fail.MissionPanel = failure;
            fail.DeathSound = deathSound;
            fail.RecieveDamge = recieveDamge;
            fail.MissionSuccessPanel = success;
            fail.ADSMessage = adsMessage;
        }
    }
}
