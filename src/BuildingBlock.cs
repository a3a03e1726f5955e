using UnityEngine;

public class BuildingBlock : MonoBehaviour
{
	// Neighbouring tiles, indexed by Direction.
	public GameObject[] Borders = new GameObject[4];
	public GameObject Occupant;
}
