/*
 * On the first trigger entry, places one ore at each child's position; later entries reactivate
 * the child objects, and Reset rearms the spawn.
 */
using UnityEngine;

public class AreaActivatorWall : MonoBehaviour
{
	private bool first = true;

	public void Reset()
	{
		this.first = true;	
	}

	void OnTriggerEnter(Collider other)
	{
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
			
			// GetOre is called without an ore name or floor, unlike the dungeon activator.
			m_Clone = World_Manager.instance.worldGenerator.GetOre();
			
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
	
	
	/// <summary>
	/// Hides every child; the counterpart of ActivateOre.
	/// </summary>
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
