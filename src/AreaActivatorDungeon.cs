/*
 * Places one ore at each child's position the first time any collider enters this trigger, then on
 * later entries reactivates the child objects instead; Reset rearms the first-entry spawn.
 */
using UnityEngine;

public class AreaActivatorDungeon : MonoBehaviour
{
	[SerializeField]
	private string oreName;
	private bool first = true;

	public void Reset()
	{
		this.first = true;	
	}

	void OnTriggerEnter(Collider other)
	{
		// Any collider counts, since no tag or layer is checked.
		if(first)
		{
			this.InitiateOre();
			this.first = false;
		}
		else
		{
			this.ActivateOre();
		}
	}

	void InitiateOre()
	{
		for (int j = 0; j < transform.childCount; j++) 
		{
			GameObject m_Clone;

			// Each child gets its own ore, chosen by oreName and the floor reported by the phase
			// manager.
			m_Clone = World_Manager.instance.worldGenerator.GetOre(this.oreName, World_Manager.instance.phase_Manager.GetPresentFloor());
						
			Transform child = this.transform.GetChild(j);
			m_Clone.transform.position = child.position;
			m_Clone.SetActive(true);
		}
	}

	void ActivateOre()
	{
		for(int j = 0; j < transform.childCount; j++)
		{
			GameObject m_Clone;

			m_Clone = transform.GetChild (j).gameObject;
			m_Clone.SetActive(true);
		}
	}


	void DeActivateOre()
	{
		for(int j = 0; j < transform.childCount; j++)
		{
			GameObject m_Clone;

			m_Clone = transform.GetChild (j).gameObject;
			m_Clone.SetActive(false);
		}
	}

}
