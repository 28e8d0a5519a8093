/*
 * On Awake, makes each grid cell as wide as the panel minus its left and right padding, with the
 * height scaled by originHeight/originWidth.
 */
using UnityEngine;
using UnityEngine.UI;

public class DynamicGrid : MonoBehaviour
{
	private GridLayoutGroup grid;

	private RectTransform rect;

	public float originWidth;

	public float originHeight;

	private void Awake()
	{
		rect = GetComponent<RectTransform>();
		grid = GetComponent<GridLayoutGroup>();
		// With an origin of 200 by 100, a 300-wide cell gets a height of 150.
		float aspectRatio = originHeight / originWidth;
		float cellWidth = rect.rect.width - grid.padding.left - grid.padding.right;
		grid.cellSize = new Vector2(cellWidth, cellWidth * aspectRatio);
	}

	private void SetDynamicGridSize()
	{
	}
}
