/*
 * Registers an image path for every ore and gem code with JObject_Manager during Awake, so the
 * mapping exists before any component's Start in the loaded scene looks up an icon.
 * JObject_Manager.instance must already be set when this runs. Unity does not order Awake calls
 * across objects unless a script execution order is configured. Each call pairs one code with a
 * path written without a file extension.
 */
using UnityEngine;

public class DungeonHunter_Images: MonoBehaviour {

    /// <summary>
    /// The instance is read once and reused for every registration below.
    /// </summary>
    void Awake(){
        JObject_Manager instance = JObject_Manager.instance;
        instance.RegisterImagePath(CodeBook_OreName.Stone_Stone, "Calvonix/OreStone/icon/icon_Stone");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Coal, "Calvonix/OreStone/icon/icon_Coal");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Lead, "Calvonix/OreStone/icon/icon_Lead");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Quartz, "Calvonix/OreStone/icon/icon_Quartz");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Iron, "Calvonix/OreStone/icon/icon_Iron");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Bronze, "Calvonix/OreStone/icon/icon_Bronze");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Jade, "Calvonix/OreStone/icon/icon_Jade");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Amber, "Calvonix/OreStone/icon/icon_Amber");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Peridot, "Calvonix/OreStone/icon/icon_Peridot");
        // The file name in a path does not always match the code name. Here Stone_JangMi points to
        // icon_RoseStone, and further down Stone_Platinum points to img_Diamond. When you replace
        // an asset, search by the path string rather than by the code.
        instance.RegisterImagePath(CodeBook_OreName.Stone_JangMi, "Calvonix/OreStone/icon/icon_RoseStone");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Orihalcon, "Calvonix/OreStone/icon/icon_Orihalcon");
        // Silver, Gold and Platinum are the only codes that use the img folder and img_ prefix.
        // All other codes use icon/icon_.
        instance.RegisterImagePath(CodeBook_OreName.Stone_Silver, "Calvonix/OreStone/img/img_Silver");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Gold, "Calvonix/OreStone/img/img_Gold");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Platinum, "Calvonix/OreStone/img/img_Diamond");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Mithril, "Calvonix/OreStone/icon/icon_Mithril");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Opal, "Calvonix/OreStone/icon/icon_Opal");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Ganet, "Calvonix/OreStone/icon/icon_Ganet");
        instance.RegisterImagePath(CodeBook_OreName.Stone_Topaz, "Calvonix/OreStone/icon/icon_Topaz");
        instance.RegisterImagePath(CodeBook_OreName.Stone_AcuaMarine, "Calvonix/OreStone/icon/icon_AcuaMarine");
        // The keys switch here from the Stone_ group to the Gem_ group. All Gem_ paths are in the
        // icon folder.
        instance.RegisterImagePath(CodeBook_OreName.Gem_DarkCristal, "Calvonix/OreStone/icon/icon_DarkCristal");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Bocsite, "Calvonix/OreStone/icon/icon_Bocsite");
        instance.RegisterImagePath(CodeBook_OreName.Gem_LemonCristal, "Calvonix/OreStone/icon/icon_LemonCristal");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Amethyst, "Calvonix/OreStone/icon/icon_Amethyst");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Emerald, "Calvonix/OreStone/icon/icon_Emerald");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Sapphier, "Calvonix/OreStone/icon/icon_Sapphier");
        instance.RegisterImagePath(CodeBook_OreName.Gem_YellowSapphier, "Calvonix/OreStone/icon/icon_YellowSapphier");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Ruby, "Calvonix/OreStone/icon/icon_Ruby");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Diamond, "Calvonix/OreStone/icon/icon_Diamond");
        instance.RegisterImagePath(CodeBook_OreName.Gem_PinkDiamond, "Calvonix/OreStone/icon/icon_PinkDiamond");
        instance.RegisterImagePath(CodeBook_OreName.Gem_BloodStone, "Calvonix/OreStone/icon/icon_BloodStone");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Adamantium, "Calvonix/OreStone/icon/icon_Adamantium");
        // The path spelling icon_Viberanium differs from the code name Gem_Vibranium. It must
        // match the asset's actual file name, not the code.
        instance.RegisterImagePath(CodeBook_OreName.Gem_Vibranium, "Calvonix/OreStone/icon/icon_Viberanium");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Mano, "Calvonix/OreStone/icon/icon_Mano");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Banadium, "Calvonix/OreStone/icon/icon_Banadium");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Uru, "Calvonix/OreStone/icon/icon_Uru");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Tapite, "Calvonix/OreStone/icon/icon_Tapite");
        instance.RegisterImagePath(CodeBook_OreName.Gem_MoonStone, "Calvonix/OreStone/icon/icon_MoonStone");
        instance.RegisterImagePath(CodeBook_OreName.Gem_Fantagy, "Calvonix/OreStone/icon/icon_Fantagy");
    }    
}
