/*
 * One-based grid column and row of a piece's origin tile.
 */
using UnityEngine;

public class SpawningOrigin : MonoBehaviour
{
	public int x;
	public int y;
}
