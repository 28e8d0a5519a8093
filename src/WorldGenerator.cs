/*
 * Builds and tears down a 5-by-5 grid of pooled area tiles for the current WorldData, and hands
 * out pooled ores and treasure boxes, keeping track of each one. GenerateWorld puts a portal in a
 * random corner cell (none on the final floor), a colosseum at the centre and random-tier areas
 * elsewhere, then adds boxes to randomly drawn cells. DestroyWorld resets the tracked objects,
 * returns them to the object pool and clears the lists. GoToNextFloor runs destroy, advance and
 * generate in that order. SetWorldData must come first, since both generation and random ores read
 * worldData.
 */
using System.Collections.Generic;
using UnityEngine;

public class WorldGenerator
{
	private WorldData worldData;

	public GameObject bottom;

	private AreaActivatorPotal potal;

	private AreaManager areaManager = new AreaManager();

	private OreManager oreManagr = new OreManager();

	/// <summary>
	/// The lookup runs when the generator is constructed, so an active "World_Map" object must
	/// already be in the scene; otherwise Find returns null and .gameObject throws.
	/// </summary>
	private GameObject worldMap = GameObject.Find("World_Map").gameObject;

	private List<GameObject> areaList = new List<GameObject>();

	private List<Ore> oreList = new List<Ore>();

	/// <summary>
	/// This is the number of random cell draws for boxes. Draws can repeat, so one cell may be
	/// given several boxes.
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
		Ore ore = JObject_Manager.instance.GetObject(oreData.OreModelType).GetComponent<Ore>();
		ore.SetOreData(oreData);
		oreList.Add(ore);
		return ore.gameObject;
	}

	public GameObject GetBox()
	{
		TreasureBox box = JObject_Manager.instance.GetObject(CodeBook_OreName.TreasureBox).GetComponent<TreasureBox>();
		box.SetBoxData();
		boxList.Add(box);
		return box.gameObject;
	}

	public GameObject GetOre(string oreName, int floor)
	{
		OreData oreData = oreManagr.GetOreData(oreName);
		Ore ore = JObject_Manager.instance.GetObject(oreData.OreModelType).GetComponent<Ore>();
		ore.SetOreData(oreData, floor);
		oreList.Add(ore);
		return ore.gameObject;
	}

	public GameObject GetOre(string oreName)
	{
		OreData oreData = oreManagr.GetOreData(oreName);
		Ore ore = JObject_Manager.instance.GetObject(oreData.OreModelType).GetComponent<Ore>();
		ore.SetOreData(oreData);
		oreList.Add(ore);
		return ore.gameObject;
	}

	public void SetWorldData(WorldData worldData)
	{
		this.worldData = worldData;
		UIControll_Manager.instance.text_Floor.text = worldData.GetWorldName() + " 지하 " + worldData.GetFloor() + "층";
	}

	public void GoToNextFloor()
	{
		// The floor advances only after teardown and before generation, so the new grid uses the
		// next floor's data.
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
		bottom.SetActive(true);
		int sizeX = 5;
		int sizeY = 5;
		List<int> positionPortalList = GetPositionPortalList(sizeX, sizeY);
		// For 5 by 5 the candidates are 0, 4, 20 and 24, the four corners when cellIndex = j *
		// sizeY + k.
		int portalCell = positionPortalList[Random.Range(0, positionPortalList.Count)];
		if (worldData.IsFinalFloor())
		{
			portalCell = -1;
		}
		int cellIndex = 0;
		int cellNumber = 0;
		List<int> boxCells = new List<int>();
		for (int i = 0; i < maxBoxCount; i++)
		{
			// The int overload excludes its upper bound, so each draw is a cell from 0 to 24.
			boxCells.Add(Random.Range(0, sizeX * sizeY));
		}
		for (int j = 0; j < sizeX; j++)
		{
			for (int k = 0; k < sizeY; k++)
			{
				// This is incremented before the checks, so here cellNumber equals cellIndex + 1.
				cellNumber++;
				// Tiles are 28.8 apart starting at -60, so j = 4 sits at x = 55.2.
				Vector3 position = new Vector3(-(12 * sizeX) + 28.8f * j, 0f, -(12 * sizeX) + 28.8f * k);
				GameObject area;
				if (portalCell != -1 && cellIndex == portalCell)
				{
					area = JObject_Manager.instance.GetObject(CodeBook_Area.AreaPotal);
					// The portal is kept apart from areaList so that DestroyWorld can reset its
					// rotation and return it on its own.
					potal = area.GetComponent<AreaActivatorPotal>();
					for (int l = 0; l < boxCells.Count; l++)
					{
						if (boxCells[l] == cellNumber - 1)
						{
							area.GetComponent<AreaActivatorPotal>().PlusBoxCount();
						}
					}
				}
				else
				{
					// sizeX / 2 is 2, so cell (2,2), index 12, is always the colosseum; a corner
					// portal can never take it.
					if (j == sizeX / 2 && k == sizeY / 2)
					{
						area = areaManager.GetArea((int)AreaTier.Colosseum);
						areaList.Add(area);
					}
					else
					{
						area = areaManager.GetArea(worldData.GetRandomAreaTier());
						areaList.Add(area);
					}
					for (int m = 0; m < boxCells.Count; m++)
					{
						if (boxCells[m] == cellNumber - 1)
						{
							area.GetComponent<AreaActivator>().PlusBoxCount();
						}
					}
				}
				// Tiles are placed unrotated under worldMap, and the 45° turn afterward rotates
				// the whole grid around the map's origin.
				area.transform.parent = worldMap.transform;
				area.SetActive(true);
				area.transform.position = position;
				cellIndex++;
			}
		}
		worldMap.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
		Debug.Log("월드 생성 완료");
	}

	public List<int> GetPositionPortalList(int sizeX, int sizeY)
	{
		return new List<int>
		{
			0,
			sizeX - 1,
			(sizeX - 1) * sizeY,
			sizeX * sizeY - 1
		};
	}

	public int GetBoxCount(int count)
	{
		// Gives a value from 1 to count, for example 1, 2 or 3 when count is 3.
		return Random.Range(0, count) + 1;
	}

	public void DestroyWorld()
	{
		if (bottom != null)
		{
			bottom.SetActive(false);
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
			if (areaList[i].GetComponent<AreaActivator>())
			{
				areaList[i].GetComponent<AreaActivator>().Reset();
				JObject_Manager.instance.ReturnObject(areaList[i]);
			}
		}
		areaList.Clear();
		// The rotation is cleared so that the next GenerateWorld lays out tiles on unrotated axes.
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
