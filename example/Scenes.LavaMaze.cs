using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The lava maze: two zones (trigger walls) whose children are the places where ore of the
    /// chosen mine is put when the player first enters, and the way back to town.
    /// </summary>
    public static void LavaMaze_Scene()
    {
        foreach (float x in new[] { 15f, -15f })
            Make<AreaActivatorWall>("Wall" + x, null, w =>
            {
                w.transform.position = new Vector3(x, 0, 10);
                var zone = w.GetComponent<SphereCollider>();
                zone.isTrigger = true;
                zone.radius = 3;
                foreach (var place in Children(w.transform, "ore0", "ore1"))
                    place.transform.localPosition = new Vector3(place.name == "ore0" ? 3 : -3, 0, 3);
            }, typeof(SphereCollider));
        Make<Btn_OnClick_Trigger>("GoToTown", null, b => { b.msg = "GoToTown"; b.delay = 0.5f; }, typeof(Button));
    }
}
