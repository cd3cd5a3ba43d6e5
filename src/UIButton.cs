using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class UIButton : Base2DComponent
{
	private int tapCount;

	void Awake()
	{
		GetComponent<Button>().onClick.AddListener(() => tapCount++);
	}

	/// <summary>
	/// True once for each tap since the last call.
	/// </summary>
	public bool IsTapped()
	{
		if (tapCount == 0)
		{
			return false;
		}
		tapCount--;
		return true;
	}
}
