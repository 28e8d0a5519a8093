using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// The lobby ring (Multi): two fighters near the centre, then the ring, whose Awake catches them
    /// and the player (put at the centre by GoToLobby) and pulls them to the centre; the lava maze is
    /// added on top, with the way back.
    /// </summary>
    public static void Multi()
    {
        foreach (float x in new[] { 6f, -6f })
            Make<Enemy_Top_Controller>("Enemy_Top" + x, null, e =>
            {
                e.tag = "Monster";
                e.transform.position = new Vector3(x, 0, 0);
                e.GetComponent<Rigidbody>().useGravity = false;
                e.GetComponent<JResource_Layer>().maxValue = 100;
                // Knock_Back turns "Character"; the damage text shows on child 1.
                Children(e.transform, "Character");
                Make<UnityEngine.UI.Text>("damageText", e.transform);
            }, typeof(Rigidbody), typeof(SphereCollider), typeof(JResource_Layer), typeof(SetInfo));
        Make<RingGravity>("Ring", null, r => typeof(RingGravity)
            .GetField("gravity", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(r, 100f));
        Make<Combine_Scene>("Combine_Scene", null, c => c.scene_name = "LavaMaze_Scene");
    }
}
