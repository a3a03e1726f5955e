using UnityEngine;

public class GameManager : MonoBehaviour
{
	// The room's size in tiles: x columns east by y rows south.
	public int x;
	public int y;
	public Furniture[] furniture;
	public GameObject topLeft;

	public void generate ()
	{
		GetComponent<RoomGenerationScript> ().generate (x, y);
	}
}
