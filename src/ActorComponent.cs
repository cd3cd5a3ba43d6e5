/*
 * Wraps a UI Image as a 2D sprite actor. Its properties pass through to the RectTransform and the
 * Image. Scale combines the last size given with the two directions, so changing a direction or
 * the size rebuilds the whole local scale.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A sprite actor. Left and Down mirror it, by the sign of their enum values.
/// </summary>
[RequireComponent(typeof(Image))]
[RequireComponent(typeof(RectTransform))]
public class ActorComponent : Base2DComponent
{
	private HorizontalDirection horizontal = HorizontalDirection.Right;
	private VerticalDirection vertical = VerticalDirection.Up;
	/// <summary>
	/// Keeps the last size, so the direction setters can rebuild the scale without being told it
	/// again.
	/// </summary>
	private float size = 1;

	public HorizontalDirection horizontalDirection
	{
		get { return horizontal; }
		set
		{
			horizontal = value;
			SetScale(size);
		}
	}

	public VerticalDirection verticalDirection
	{
		get { return vertical; }
		set
		{
			vertical = value;
			SetScale(size);
		}
	}

	public Vector2 pivot
	{
		get { return GetComponent<RectTransform>().pivot; }
		set { GetComponent<RectTransform>().pivot = value; }
	}

	public Color color
	{
		get { return GetComponent<Image>().color; }
		set { GetComponent<Image>().color = value; }
	}

	public void SetParent(Transform parent)
	{
		transform.SetParent(parent);
	}

	public void SetVisible(bool visible)
	{
		GetComponent<Image>().enabled = visible;
	}

	public void SetAngle(float angle)
	{
		transform.localEulerAngles = new Vector3(0, 0, angle);
	}

	public void SetScale(float size)
	{
		this.size = size;
		// For example, Left (-1), Up (1) and size 2 give a scale of (-2, 2, 1), which mirrors the
		// sprite horizontally.
		transform.localScale = new Vector3(size * (int)horizontal, size * (int)vertical, 1);
	}

	public void SetSprite(Sprite sprite)
	{
		GetComponent<Image>().sprite = sprite;
	}
}
