/*
 * Registers pool keys against prefab paths with JObject_Manager when the component wakes. The keys
 * cover effects, spinner skill objects, drop items, inventory slot prefabs and every area. They
 * come from the CodeBook classes, except the two inventory slot keys, which are literals. The
 * registrations must exist before any GetObject call with these keys, such as Bullet fetching its
 * impact effect. This component therefore has to wake before those users fetch, and it needs
 * JObject_Manager.instance set first.
 */
using UnityEngine;

public class DungeonHunter_Effects : MonoBehaviour
{
    private void Awake()
    {
        // The manager is read once and reused for every registration below.
        JObject_Manager manager = JObject_Manager.instance;

        // Effect file names do not follow one pattern, so each path is written out rather than
        // derived from its key; Spark maps to Spark, while Spark2 maps to Effect_Spark2.
        manager.RegisterPrefabPath(CodeBook_Effect.Spark, "World/Prefab/Effect/Spark");
        manager.RegisterPrefabPath(CodeBook_Effect.Spark2, "World/Prefab/Effect/Effect_Spark2");
        manager.RegisterPrefabPath(CodeBook_Effect.Crash_Rock, "World/Prefab/Effect/Crash_Rock");
        manager.RegisterPrefabPath(CodeBook_Effect.Boom, "World/Prefab/Effect/Effect_Boom");
        manager.RegisterPrefabPath(CodeBook_Effect.Blast, "World/Prefab/Effect/Effect_Blast");
        manager.RegisterPrefabPath(CodeBook_Effect.Sword_Storm, "World/Prefab/Effect/Effect_SwordStorm");

        manager.RegisterPrefabPath(CodeBook_Effect.Dash, "World/Prefab/Effect/Effect_Dash");
        manager.RegisterPrefabPath(CodeBook_Effect.Electric_Type1, "World/Prefab/Effect/Effect_Electric_T1");
        manager.RegisterPrefabPath(CodeBook_Effect.Electric_EnergyGain, "World/Prefab/Effect/Effect_ElectricEnergyGain");

        manager.RegisterPrefabPath(CodeBook_Effect.Slash_Left, "World/Prefab/Effect/Effect_Slash_Left");
        manager.RegisterPrefabPath(CodeBook_Effect.Slash_Right, "World/Prefab/Effect/Effect_Slash_Right");
        manager.RegisterPrefabPath(CodeBook_Effect.Slash_Vertical, "World/Prefab/Effect/Effect_Slash_Vertical");

        manager.RegisterPrefabPath(CodeBook_Effect.LevelUP, "World/Prefab/Effect/Effect_LevelUP");

        manager.RegisterPrefabPath(CodeBook_Effect.Thunder, "World/Prefab/Effect/Effect_Thunder");

        manager.RegisterPrefabPath(CodeBook_Effect.Fire, "World/Prefab/Effect/Effect_Fire");

        manager.RegisterPrefabPath(CodeBook_Effect.Bullet, "World/Prefab/Effect/Effect_Bullet");
        // BulletHit is the key Bullet fetches for its impact effect, so this line must exist
        // before any bullet hits something.
        manager.RegisterPrefabPath(CodeBook_Effect.BulletHit, "World/Prefab/Effect/Effect_BulletHit");
        // The spinner Bullet key is SP_Bullet and the effect Bullet key is E_Bullet, so both
        // register without clashing even though the fields share a name.
        manager.RegisterPrefabPath(CodeBook_SpinnerSkill.Bullet, "World/Prefab/Skill/Spinner/Bullet");

        // The explode and double-step spinner keys point into the Collider folder rather than the
        // Effect folder.
        manager.RegisterPrefabPath(CodeBook_SpinnerSkill.Explode, "World/Prefab/Collider/Explode");
        manager.RegisterPrefabPath(CodeBook_SpinnerSkill.Explode_E, "World/Prefab/Collider/Explode_E");
        manager.RegisterPrefabPath(CodeBook_SpinnerSkill.DoubleStep, "World/Prefab/Collider/DoubleSlash");

        // Every drop item lives in one folder, and each file name equals its key.
        manager.RegisterPrefabPath(CodeBook_DropItem.CoinBronze, "World/Prefab/DropItem/CoinBronze");
        manager.RegisterPrefabPath(CodeBook_DropItem.CoinSilver, "World/Prefab/DropItem/CoinSilver");
        manager.RegisterPrefabPath(CodeBook_DropItem.CoinGold, "World/Prefab/DropItem/CoinGold");
        manager.RegisterPrefabPath(CodeBook_DropItem.GemStone, "World/Prefab/DropItem/GemStone");
        manager.RegisterPrefabPath(CodeBook_DropItem.SoulStone, "World/Prefab/DropItem/SoulStone");
        manager.RegisterPrefabPath(CodeBook_DropItem.Money10000, "World/Prefab/DropItem/Money10000");
        manager.RegisterPrefabPath(CodeBook_DropItem.Money100000, "World/Prefab/DropItem/Money100000");

        // These keys are literals, so code that fetches the slot prefabs must spell ItemSlot and
        // Slot_ItemOption exactly.
        manager.RegisterPrefabPath("ItemSlot", "World/Prefab/Inventory/Item_Slot");
        manager.RegisterPrefabPath("Slot_ItemOption", "World/Prefab/Inventory/Slot_ItemOption");

        // Area keys map one-to-one onto files of the same name in the Area folder, from the portal
        // through Area0909.
        manager.RegisterPrefabPath(CodeBook_Area.AreaPotal, "World/Prefab/Area/AreaPotal");

        manager.RegisterPrefabPath(CodeBook_Area.Area0000, "World/Prefab/Area/Area0000");

        // Four groups of six numbered areas follow; a new CodeBook_Area field stays unfetchable
        // until a matching line is added here.
        manager.RegisterPrefabPath(CodeBook_Area.Area0101, "World/Prefab/Area/Area0101");
        manager.RegisterPrefabPath(CodeBook_Area.Area0102, "World/Prefab/Area/Area0102");
        manager.RegisterPrefabPath(CodeBook_Area.Area0103, "World/Prefab/Area/Area0103");
        manager.RegisterPrefabPath(CodeBook_Area.Area0104, "World/Prefab/Area/Area0104");
        manager.RegisterPrefabPath(CodeBook_Area.Area0105, "World/Prefab/Area/Area0105");
        manager.RegisterPrefabPath(CodeBook_Area.Area0106, "World/Prefab/Area/Area0106");

        manager.RegisterPrefabPath(CodeBook_Area.Area0201, "World/Prefab/Area/Area0201");
        manager.RegisterPrefabPath(CodeBook_Area.Area0202, "World/Prefab/Area/Area0202");
        manager.RegisterPrefabPath(CodeBook_Area.Area0203, "World/Prefab/Area/Area0203");
        manager.RegisterPrefabPath(CodeBook_Area.Area0204, "World/Prefab/Area/Area0204");
        manager.RegisterPrefabPath(CodeBook_Area.Area0205, "World/Prefab/Area/Area0205");
        manager.RegisterPrefabPath(CodeBook_Area.Area0206, "World/Prefab/Area/Area0206");

        manager.RegisterPrefabPath(CodeBook_Area.Area0301, "World/Prefab/Area/Area0301");
        manager.RegisterPrefabPath(CodeBook_Area.Area0302, "World/Prefab/Area/Area0302");
        manager.RegisterPrefabPath(CodeBook_Area.Area0303, "World/Prefab/Area/Area0303");
        manager.RegisterPrefabPath(CodeBook_Area.Area0304, "World/Prefab/Area/Area0304");
        manager.RegisterPrefabPath(CodeBook_Area.Area0305, "World/Prefab/Area/Area0305");
        manager.RegisterPrefabPath(CodeBook_Area.Area0306, "World/Prefab/Area/Area0306");

        manager.RegisterPrefabPath(CodeBook_Area.Area0401, "World/Prefab/Area/Area0401");
        manager.RegisterPrefabPath(CodeBook_Area.Area0402, "World/Prefab/Area/Area0402");
        manager.RegisterPrefabPath(CodeBook_Area.Area0403, "World/Prefab/Area/Area0403");
        manager.RegisterPrefabPath(CodeBook_Area.Area0404, "World/Prefab/Area/Area0404");
        manager.RegisterPrefabPath(CodeBook_Area.Area0405, "World/Prefab/Area/Area0405");
        manager.RegisterPrefabPath(CodeBook_Area.Area0406, "World/Prefab/Area/Area0406");

        manager.RegisterPrefabPath(CodeBook_Area.Area0909, "World/Prefab/Area/Area0909");
    }
}
