using UnityEngine;

public class CameraShake : MonoBehaviour
{
	public Transform camTransform;

	/// <summary>
	/// Static fields, so any script can start a shake, and every CameraShake shares them.
	/// </summary>
	public static float shakeDuration;
	public static float shakeAmount = 0.7f;

	public float decreaseFactor = 1.0f;

	Vector3 originalPos;

	void Awake()
	{
		if (camTransform == null)
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}

	void OnEnable()
	{
		// Offsets are added to the local position taken on enable.
		originalPos = camTransform.localPosition;
	}

	void Update()
	{
		if (shakeDuration > 0)
		{
				camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
				shakeDuration -= Time.deltaTime * decreaseFactor;
		}
		// The shake ends when shakeAmount decays to 0 or the duration runs out; after that both
		// reset and the camera snaps back every frame.
		if (shakeAmount > 0 && shakeDuration > 0)	shakeAmount-= Time.deltaTime * decreaseFactor;
		else
		{
			shakeAmount = 0f;
			shakeDuration = 0f;
			camTransform.localPosition = originalPos;
		}
	}
}
