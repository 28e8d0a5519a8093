/*
 * Object pool keyed by name and shared through the static instance. Each name's sample is either
 * loaded from a Resources path registered with RegisterPrefabPath or passed in through
 * InsertObject, and pools are filled by cloning that sample. GetObject rents the first idle clone
 * and grows the pool by five when it is empty; ReturnObject deactivates the object and parks it
 * under the wait list. Sprites are looked up the same way: loaded from registered paths on first
 * request, then cached.
 */
using System.Collections.Generic;
using UnityEngine;

public class JObject_Manager : MonoBehaviour
{
    // 관찰 대상 게임 오브젝트의 풀 리스트|| 실제 몬스터, 발사체, 이팩트를 통합해서 관리
    Dictionary<string, string> pathMap = new Dictionary<string, string>();
    /// <summary>
    /// Template for each name that pool clones are instantiated from. Samples loaded from paths sit
    /// inactive under sampleList.
    /// </summary>
    Dictionary<string, GameObject> objectSampleMap = new Dictionary<string, GameObject>();
    /// <summary>
    /// Idle objects for each name. A rented object is removed from its list until ReturnObject adds
    /// it back.
    /// </summary>
    Dictionary<string, List<GameObject>> objectMap = new Dictionary<string, List<GameObject>>();

    Dictionary<string, string> imageDictionary = new Dictionary<string, string>();
    Dictionary<string, Sprite> spriteDictionary = new Dictionary<string, Sprite>();

    Transform waitList;
    Transform rentalList;
    Transform sampleList;


    public Sprite unkwonImage;

    public static JObject_Manager instance = null;

    void Awake()
    {
        if (instance == null)
        { instance = this; }

        else if (instance != this)
        { Destroy(this.gameObject); }

        // Needs scene objects named WaitList, RentalList and SampleList. GameObject.Find returns
        // null otherwise, and reading .transform then throws.
        waitList = GameObject.Find("WaitList").transform;
        rentalList = GameObject.Find("RentalList").transform;
        sampleList = GameObject.Find("SampleList").transform;

        LogDataController.AddLogData("Game Start!!!!");

        Debug.Log("Load JObject_Manager Finish!!!");
    }

    public void RegisterPrefabPath(string prefabName, string path)
    {
        if (!pathMap.ContainsKey(prefabName))
        { pathMap.Add(prefabName, path); }

        else
        {
            Debug.Log(prefabName + "이미 있음");
        }
    }

    // 오브젝트 샘플체를 시스템으로부터 불러옴.
    private bool RegistSampleObject(string objectName)
    {
        // Only names registered through RegisterPrefabPath can be loaded on demand; any other name
        // makes GetObject return null.
        if (pathMap.ContainsKey(objectName))
        {
            GameObject newObject = (GameObject)Instantiate(Resources.Load(pathMap[objectName]));
            newObject.name = objectName;
            newObject.SetActive(false);
            newObject.transform.SetParent(sampleList.transform);
            objectSampleMap.Add(objectName, newObject);
            return true;
        }

        else
        {
            Debug.Log(objectName + "에 해당하는 주소가 없습니다. 오류!!");
        }

        return false;
    }

    private bool RegistSampleObject(string objectName, GameObject prefab)
    {
        // Dictionary.Add throws if a sample already exists for this name, so InsertObject can be
        // called only once per name.
        objectSampleMap.Add(objectName, prefab);
        return true;
    }

    // 오브젝트 넣기 이전에 풀이 존재하지 않으면 풀을 생성.
    public void InsertObject(string objectName, GameObject object_prefeb, int size)
    {
        if (!objectMap.ContainsKey(objectName))
        {
            Debug.Log("리스트없음 생성! " + objectName);
            objectMap.Add(objectName, new List<GameObject>());
        }

        RegistSampleObject(objectName, object_prefeb);

        CreateObjectPool(objectName, size);
    }

    private void CreateObjectPool(string objectName, int size)
    {
        if (!objectMap.ContainsKey(objectName))
        { objectMap.Add(objectName, new List<GameObject>()); }

        List<GameObject> pool = objectMap[objectName];

        for (int i = 0; i < size; ++i)
        {
            GameObject newObject = Instantiate(objectSampleMap[objectName]);
            // Renaming each clone to its pool key, instead of the name Unity gives clones, is what
            // lets ReturnObject find the right pool.
            newObject.name = objectName;
            newObject.transform.SetParent(waitList.transform);
            newObject.SetActive(false);
            pool.Add(newObject);
        }
    }

    /// <summary>
    /// An unknown name gets its sample loaded and a pool of five clones on first use. The rented
    /// object is still inactive, so activating it is left to the caller.
    /// </summary>
    public GameObject GetObject(string objectName)
    {
        GameObject rentalObject = null;

        if (!objectMap.ContainsKey(objectName))
        {
            if (RegistSampleObject(objectName))
            { CreateObjectPool(objectName, 5); }

            else
            { return null; }
        }

        List<GameObject> pool = objectMap[objectName];

        // An empty pool grows by five more clones, so renting does not run dry once a sample
        // exists.
        if (pool.Count == 0)
        { CreateObjectPool(objectName, 5); }

        rentalObject = pool[0];
        pool.RemoveAt(0);


        rentalObject.transform.SetParent(rentalList);

        return rentalObject;
    }

    public GameObject GetObject(string objectName, Transform transform)
    {
        GameObject rentalObject = GetObject(objectName);

        rentalObject.transform.position = transform.position;
        rentalObject.transform.rotation = transform.rotation;

        return rentalObject;
    }

    public GameObject GetObject(string objectName, Vector3 vector)
    {
        GameObject rentalObject = GetObject(objectName);

        rentalObject.transform.position = vector;

        return rentalObject;
    }

    public GameObject GetObjectToChild(string objectName, Transform transform)
    {
        GameObject rentalObject = GetObject(objectName);

        rentalObject.transform.position = transform.position;
        rentalObject.transform.rotation = transform.rotation;
        rentalObject.transform.SetParent(transform);

        return rentalObject;
    }

    /// <summary>
    /// A name with neither a pool nor a registered path is destroyed. A pooled name is appended to
    /// its list and reparented to the wait list. Every object that is not destroyed ends up
    /// deactivated.
    /// </summary>
    public void ReturnObject(GameObject gameObject)
    {
        if (gameObject == null)
        { return; }

        if (!objectMap.ContainsKey(gameObject.name))
        {
            if (!pathMap.ContainsKey(gameObject.name))
            {
                Debug.Log(gameObject.name + "에 해당하는 풀이 없으므로 삭제합니다.");
                Destroy(gameObject);
                return;
            }
        }

        else
        {
            List<GameObject> pool = objectMap[gameObject.name];
            pool.Add(gameObject);

            gameObject.transform.SetParent(waitList.transform);
        }

        gameObject.SetActive(false);
    }

    public void RegisterImagePath(string imageName, string path)
    {
        imageDictionary.Add(imageName, path);
    }

    /// <summary>
    /// Sprites load from Resources on the first request and come from the cache after that. Names
    /// that were never registered get unkwonImage.
    /// </summary>
    public Sprite GetImageSprite(string imageName)
    {
        if (!spriteDictionary.ContainsKey(imageName))
        {
            if (!imageDictionary.ContainsKey(imageName))
            {
                return unkwonImage;
            }

            spriteDictionary.Add(imageName, Resources.Load<Sprite>(imageDictionary[imageName]));
        }

        return spriteDictionary[imageName];
    }
}
