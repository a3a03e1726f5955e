/*
 * Holds a piece's footprint, facing and the origin tile it gets.
 */
using UnityEngine;

public class Furniture : MonoBehaviour
{
	public Direction facing;
	public int width;
	public int length;
	public GameObject OriginSquare;
}
