/*
 * Compass directions numbered clockwise from North, and single or combined axes.
 */
using UnityEngine;


	public enum Direction {
		North = 0,
		East = 1,
		South = 2,
		West = 3,
	}
	namespace Medley
	{
	
		public enum Axis {
			X = 0,
			Y = 1,
			Z = 2,
			XY = 3,
			XZ = 4,
			YZ = 5,
			XYZ = 6,
		}
	}
