/*
 * Each frame, places this object on the ground-plane 135° axis. Its distance from the origin
 * equals the car's distance from the 45° line through the origin.
 */
using UnityEngine;

public class PlayerChaserComponent : MonoBehaviour
{
	public CarComponent car;

	Vector2 rootVector;
	Vector2 frontVector;

	void Awake()
	{
		rootVector.x = Mathf.Cos(Mathf.PI / 4);
		rootVector.y = Mathf.Sin(Mathf.PI / 4);

		frontVector.x = Mathf.Cos(Mathf.PI * 3 / 4);
		frontVector.y = Mathf.Sin(Mathf.PI * 3 / 4);
	}

	void Update()
	{
		Vector2 carPos = new Vector2(car.transform.position.x, car.transform.position.z);
		float length = Mathf.Abs((VectorEx.Cross(rootVector, carPos)));

		Vector3 v = new Vector3();
		v.x = frontVector.x * length;
		v.z = frontVector.y * length;
		transform.position = v;
	}
}
