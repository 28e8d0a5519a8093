/*
 * Fills a set of spawn points with pooled ore or box objects the first time any collider enters
 * this object's trigger, and on later entries sets the spawn-point children active again. Each
 * child transform is one spawn point. Other code raises boxCount through PlusBoxCount before the
 * first entry, and InitiateOre then draws that many random child indices as box spots. Reset must
 * run before the next entry will draw and spawn again. The portal variant works the same way but
 * never spawns at child 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class AreaActivator : MonoBehaviour
{
    int boxCount = 0;
    /// <summary>
    /// Holds random child indices chosen as box spots; duplicates are kept, so two draws of the
    /// same index give only one box.
    /// </summary>
    List<int> boxPositionList = new List<int>();
    bool first = true;

    public void Reset()
    {
        // Clearing first makes the next trigger entry run InitiateOre again with fresh random
        // spots.
        first = true;
        boxCount = 0;
        boxPositionList.Clear();
    }

    public void PlusBoxCount()
    {
        boxCount++;
    }

    /// <summary>
    /// Reacts to any collider, since other is not checked; only the first entry after construction
    /// or Reset spawns objects.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (first)
        {
            InitiateOre();
            first = false;
        }
        else
        {
            ActivateOre();
        }
    }

    /// <summary>
    /// Linear search over the drawn indices; returns false when the list is empty.
    /// </summary>
    bool IsBoxPosition(int index)
    {        
        for (int i = 0; i < boxPositionList.Count; ++i)
        {
            if (boxPositionList[i] == index)
            {                
                return true;
            }            
        }
        return false;
    }

    void InitiateOre()
    {
        for (int i = 0; i < boxCount; ++i)
        {
            // Random.Range with ints excludes the upper bound, so indices run from 0 to childCount
            // - 1. Example: with 5 children and boxCount 2, draws of 3 and 3 give a box at child 3
            // and ore at the other four.
            int randInt = Random.Range(0, transform.childCount);
            boxPositionList.Add(randInt);
        }

        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject ore = null;
            // With no boxes requested, every spot gets ore without searching the list.
            if (boxCount != 0)
            {
                if (IsBoxPosition(i))
                {
                    ore = World_Manager.instance.worldGenerator.GetBox();
                }
                else
                {
                    ore = World_Manager.instance.worldGenerator.GetOre();
                }
            } 
            else
            {
                ore = World_Manager.instance.worldGenerator.GetOre();
            }

            GameObject Child_object = transform.GetChild(i).gameObject;
            // The pooled object is moved onto the spawn point, not parented to it, and is then
            // activated.
            ore.transform.position = Child_object.transform.position;
            ore.SetActive(true);
        }        
    }

    void ActivateOre()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject Child_object = transform.GetChild(i).gameObject;
            // Sets the spawn-point children active, not the objects that InitiateOre placed on
            // them.
            Child_object.SetActive(true);
        }
    }

    void DeActivateOre()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject Child_object = transform.GetChild(i).gameObject;
            Child_object.SetActive(false);
        }
    }
}

/// <summary>
/// Same flow as AreaActivator, except child 0 stays empty: box draws start at 1 and the placement
/// loop skips index 0.
/// </summary>
public class AreaActivatorPotal : MonoBehaviour
{
    int boxCount = 0;
    List<int> boxPositionList = new List<int>();
    bool first = true;

    public void Reset()
    {
        first = true;
        boxCount = 0;
        boxPositionList.Clear();
    }

    public void PlusBoxCount()
    {
        boxCount++;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (first)
        {
            InitiateOre();
            first = false;
        }
        else
        {
            ActivateOre();
        }
    }

    void InitiateOre()
    {
        for (int i = 0; i < boxCount; ++i)
        {
            // Range(1, childCount) gives indices 1 to childCount - 1, which are exactly the
            // children that get spawns. Example: 4 children give draws of 1, 2 or 3.
            int randInt = Random.Range(1, transform.childCount);
            boxPositionList.Add(randInt);
        }

        for (int i = 0; i < transform.childCount; i++)
        {
            if (i == 0)
            {
                continue;
            }
            GameObject ore = null;
            if (boxCount != 0)
            {
                // A matching entry gives a box; GetOre is called only once no entry has matched.
                for (int j = 0; j < boxPositionList.Count; ++j)
                {
                    if (boxPositionList[j] == i)
                    {
                        ore = World_Manager.instance.worldGenerator.GetBox();
                        break;
                    }
                    else if (j == boxPositionList.Count - 1)
                    {
                        ore = World_Manager.instance.worldGenerator.GetOre();
                    }
                }
            }
            else
            {
                ore = World_Manager.instance.worldGenerator.GetOre();
            }

            GameObject Child_object = transform.GetChild(i).gameObject;
            ore.transform.position = Child_object.transform.position;
            ore.SetActive(true);
        }
    }

    void ActivateOre()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject Child_object = transform.GetChild(i).gameObject;
            Child_object.SetActive(true);
        }
    }

    void DeActivateOre()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject Child_object = transform.GetChild(i).gameObject;
            Child_object.SetActive(false);
        }
    }
}
