using UnityEngine;
using UnityEngine.UI;

public class BGMBar : MonoBehaviour {

    public Slider bar;
	// Use this for initialization
	void Awake () {

        bar = GetComponent<Slider>();
      
	}

    private void OnEnable()
    {
        // Reading the volume on enable keeps the slider from overwriting the stored level.
        bar.value = BGMManager.instance.GetVolume();
    }

	// Update is called once per frame
	void Update () {
        // Pushes the value every frame.
        BGMManager.instance.SetVolume(bar.value);
	}
}
