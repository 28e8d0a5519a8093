using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The dungeon (build index 8): the camera the golem shakes, two zones that place their named
    /// ore (one drops gem stones, the other coins) at each slot when the player enters, and the
    /// golem with its body, hands, animator and hp. The timer is the HUD's (DataLoad).
    /// </summary>
    public static void Dungeon()
    {
        var cam = Make<FollowCam>("Main Camera", null, null, typeof(CameraShake));
        Zone("ZoneGem", CodeBook_OreName.Ore_Low_Iron_S, new Vector3(30, 0, 0));
        Zone("ZoneCoin", CodeBook_OreName.Stone_Coal, new Vector3(-30, 0, 0));
        Make<GolemController>("Golem", null, g =>
        {
            g.transform.position = new Vector3(0, 0, -40);
            // The body carries the parts, so their contacts also reach GolemController; it moves itself.
            g.GetComponent<Rigidbody>().isKinematic = true;
            g.GetComponent<JResource_Layer>().maxValue = 1000;
            // Child 0 shows the damage taken.
            Make<Text>("text", g.transform);
            g.frontBody = Part(g.transform, "frontBody", new Vector3(0, 0, 2));
            g.leftHand = Part(g.transform, "leftHand", new Vector3(-3, 0, 2));
            g.rightHand = Part(g.transform, "rightHand", new Vector3(3, 0, 2));
            Children(g.rightHand.transform, "handeffect");
            g.leftHand.AddComponent<Hand>();
            g.rightHand.AddComponent<Hand>();
            // Set as Awake sets them, so that no stray collider is filled in before it.
            g.bodyCollider = g.frontBody.GetComponent<Collider>();
            g.leftHandCollider = g.leftHand.GetComponent<Collider>();
            g.rightHandCollider = g.rightHand.GetComponent<Collider>();
            g.followCam = cam;
        }, typeof(Rigidbody), typeof(Animator), typeof(JResource_Layer), typeof(SetInfo), typeof(GolemEffect));
    }

    /// <summary>
    /// The chooseMine panel's dungeon entry: the floor picker with its price, and the free boss button.
    /// </summary>
    public static void DungeonEntry(Transform chooseMine)
    {
        Make<EnterDugeonTicket>("EnterDugeonTicket", chooseMine, d =>
        {
            d.beforeFloor = Make<Button>("btnDungeonBefore", d.transform);
            d.nextFloor = Make<Button>("btnDungeonNext", d.transform);
            d.btnEnter = Make<Button>("btnDungeonEnter", d.transform);
            d.textFloor = Make<Text>("textDungeonFloor", d.transform);
            d.textPrice = Make<Text>("textDungeonPrice", d.transform);
            d.btnBuyText = Make<Text>("textDungeonBuy", d.transform);
        });
        Make<BtnBoss>("BtnBoss", chooseMine, null, typeof(Button));
    }

    /// <summary>A trigger zone whose children are the ore slots.</summary>
    static void Zone(string name, string oreName, Vector3 position)
    {
        Make<AreaActivatorDungeon>(name, null, z =>
        {
            z.transform.position = position;
            var trigger = z.GetComponent<SphereCollider>();
            trigger.isTrigger = true;
            trigger.radius = 5;
            // A private [SerializeField], set as the scene file sets it.
            typeof(AreaActivatorDungeon).GetField("oreName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(z, oreName);
            var slots = Children(z.transform, "slot0", "slot1");
            slots[0].transform.localPosition = new Vector3(0, 0, 5);
            slots[1].transform.localPosition = new Vector3(0, 0, -5);
        }, typeof(SphereCollider));
    }

    /// <summary>A golem part with its collider, at a local position.</summary>
    static GameObject Part(Transform golem, string name, Vector3 localPosition)
    {
        var part = Children(golem, name)[0];
        part.transform.localPosition = localPosition;
        part.AddComponent<CapsuleCollider>();
        return part;
    }
}
