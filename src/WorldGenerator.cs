using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds and tears down one floor of pooled areas, ores and boxes. Every spawned object is kept in
/// a list so DestroyWorld can return it to the pool.
/// </summary>
public class WorldGenerator
{
	private WorldData worldData;

	public GameObject bottom;

	private AreaActivatorPotal potal;

	private AreaManager areaManager = new AreaManager();

	private OreManager oreManagr = new OreManager();

	private GameObject worldMap = GameObject.Find("World_Map").gameObject;

	private List<GameObject> areaList = new List<GameObject>();

	private List<Ore> oreList = new List<Ore>();

	/// <summary>
	/// Number of box draws per floor. Draws can repeat, so one cell can receive more than one box.
	/// </summary>
	public int maxBoxCount = 1;

	private List<TreasureBox> boxList = new List<TreasureBox>();

	public WorldData GetWorldData()
	{
		return worldData;
	}

	public GameObject GetOre()
	{
		OreData oreData = oreManagr.GetOreData(worldData.GetRandomOreCode());
		Ore component = JObject_Manager.instance.GetObject(oreData.OreModelType).GetComponent<Ore>();
		component.SetOreData(oreData);
		oreList.Add(component);
		return component.gameObject;
	}

	public GameObject GetBox()
	{
		TreasureBox component = JObject_Manager.instance.GetObject(CodeBook_OreName.TreasureBox).GetComponent<TreasureBox>();
		component.SetBoxData();
		boxList.Add(component);
		return component.gameObject;
	}

	public GameObject GetOre(string oreName, int floor)
	{
		OreData oreData = oreManagr.GetOreData(oreName);
		Ore component = JObject_Manager.instance.GetObject(oreData.OreModelType).GetComponent<Ore>();
		component.SetOreData(oreData, floor);
		oreList.Add(component);
		return component.gameObject;
	}

	public GameObject GetOre(string oreName)
	{
		OreData oreData = oreManagr.GetOreData(oreName);
		Ore component = JObject_Manager.instance.GetObject(oreData.OreModelType).GetComponent<Ore>();
		component.SetOreData(oreData);
		oreList.Add(component);
		return component.gameObject;
	}

	public void SetWorldData(WorldData worldData)
	{
		this.worldData = worldData;
		UIControll_Manager.instance.text_Floor.text = worldData.GetWorldName() + " 지하 " + worldData.GetFloor() + "층";
	}

	/// <summary>
	/// Tears down first so the pooled objects are free for reuse, then advances the floor so
	/// GenerateWorld reads the new floor's data.
	/// </summary>
	public void GoToNextFloor()
	{
		DestroyWorld();
		worldData.NextFloor();
		GenerateWorld();
		Player_Manager.instance.GetPlayer().transform.position = Vector3.zero;
	}

	public void GenerateWorld()
	{
		if (bottom == null)
		{
			bottom = GameObject.Find("Bottom");
		}
		bottom.SetActive(value: true);
		int num = 5;
		int num2 = 5;
		List<int> positionPortalList = GetPositionPortalList(num, num2);
		// The portal goes on a random corner. On the final floor no cell index equals -1, so no
		// portal is placed.
		int num3 = positionPortalList[Random.Range(0, positionPortalList.Count)];
		if (worldData.IsFinalFloor())
		{
			num3 = -1;
		}
		int num4 = 0;
		int num5 = 0;
		List<int> list = new List<int>();
		for (int i = 0; i < maxBoxCount; i++)
		{
			// The range is 0..24 because the int max is exclusive. The same cell index can be
			// drawn twice.
			int item = Random.Range(0, num * num2);
			list.Add(item);
		}
		for (int j = 0; j < num; j++)
		{
			for (int k = 0; k < num2; k++)
			{
				// This is incremented before the checks, so here num5 equals num4 + 1.
				num5++;
				// Cells sit 28.8 apart starting at -60: j = 0 gives -60 and j = 4 gives 55.2.
				Vector3 position = new Vector3(-(12 * num) + 28.8f * (float)j, 0f, -(12 * num) + 28.8f * (float)k);
				GameObject gameObject;
				if (num3 != -1 && num4.Equals(num3))
				{
					gameObject = JObject_Manager.instance.GetObject(CodeBook_Area.AreaPotal);
					potal = gameObject.GetComponent<AreaActivatorPotal>();
					for (int l = 0; l < list.Count; l++)
					{
						if (list[l] == num5 - 1)
						{
							gameObject.GetComponent<AreaActivatorPotal>().PlusBoxCount();
						}
					}
				}
				else
				{
					// The centre cell (2,2) always gets tier 0 and is never a portal, since
					// portals only go on corners.
					if (j == num / 2 && k == num2 / 2)
					{
						gameObject = areaManager.GetArea(0);
						areaList.Add(gameObject);
					}
					else
					{
						gameObject = areaManager.GetArea(worldData.GetRandomAreaTier());
						areaList.Add(gameObject);
					}
					for (int m = 0; m < list.Count; m++)
					{
						if (list[m] == num5 - 1)
						{
							gameObject.GetComponent<AreaActivator>().PlusBoxCount();
						}
					}
				}
				gameObject.transform.parent = worldMap.transform;
				gameObject.SetActive(value: true);
				gameObject.transform.position = position;
				num4++;
			}
		}
		// Positions are set in world space first. DestroyWorld resets this rotation, so turning
		// the parent afterwards rotates the whole grid by 45°.
		worldMap.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
		Debug.Log("월드 생성 완료");
	}

	/// <summary>
	/// Returns the row-major indices j * sizeY + k of the corners. For 5×5 these are 0, 4, 20 and
	/// 24.
	/// </summary>
	public List<int> GetPositionPortalList(int sizeX, int sizeY)
	{
		int num = sizeX;
		int num2 = sizeY;
		List<int> result = new List<int>
		{
			0,
			num - 1,
			(num - 1) * num2,
			num * num2 - 1
		};
		return result;
	}

	public int GetBoxCount(int count)
	{
		// Returns 1..count; for example, count 3 gives 1, 2 or 3.
		int num = Random.Range(0, count);
		return num + 1;
	}

	public void DestroyWorld()
	{
		if (bottom != null)
		{
			bottom.SetActive(value: false);
		}
		if (potal != null)
		{
			potal.Reset();
			potal.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			JObject_Manager.instance.ReturnObject(potal.gameObject);
			potal = null;
		}
		for (int i = 0; i < areaList.Count; i++)
		{
			// Only areas with an AreaActivator are reset and returned, but the list is cleared
			// either way.
			if ((bool)areaList[i].GetComponent<AreaActivator>())
			{
				areaList[i].GetComponent<AreaActivator>().Reset();
				JObject_Manager.instance.ReturnObject(areaList[i]);
			}
		}
		areaList.Clear();
		worldMap.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		for (int j = 0; j < oreList.Count; j++)
		{
			oreList[j].Reset();
			JObject_Manager.instance.ReturnObject(oreList[j].gameObject);
		}
		oreList.Clear();
		for (int k = 0; k < boxList.Count; k++)
		{
			boxList[k].Reset();
			JObject_Manager.instance.ReturnObject(boxList[k].gameObject);
		}
		boxList.Clear();
	}
}
