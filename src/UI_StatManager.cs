using UnityEngine;

/// <summary>
/// Links the stat and ability panels. Both must be assigned in the inspector.
/// </summary>
public class UI_StatManager : MonoBehaviour
{
   public Panel_Stat panel_Stat;
   public Panel_Ability panel_Ability;

    // Start is called before the first frame update
    void Start()
    {
        // The panel gets its manager reference before UpdateSP runs, so the refresh can reach back
        // to it.
        panel_Stat.SetUIStatManager(this);
        panel_Stat.UpdateSP();
    }

    /// <summary>
    /// Lets other code ask for an ability refresh without holding the panel itself.
    /// </summary>
    internal void UpdateAbility() {
        panel_Ability.UpdatePanelAbility();
    }
}
