/*
 * Loads the room scene as the start does and reads its tiles into a grid, tiles[i, j] being column
 * i east and row j south of topLeft. One test checks each tile's four links and one-unit spacing;
 * the other places pieces and checks their origin tile, turn and the tiles they occupy.
 */
using UnityEngine;
using Xunit;

public class RoomTests
{
	// Loads a room scene as the start does, then walks its tiles from topLeft: south for rows, east along one.
	static GameObject[,] Load (int x, int y, params Furniture[] furniture)
	{
		GameObject tile = new GameObject ();
		tile.AddComponent<BuildingBlock> ();
		GameObject room = new GameObject ();
		// Inactive until the fields are set, since waking runs the scripts' Awake.
		room.SetActive (false);
		GameManager manager = room.AddComponent<GameManager> ();
		manager.x = x;
		manager.y = y;
		manager.furniture = furniture;
		room.AddComponent<RoomGenerationScript> ().GenericBuildingBlock = tile;
		room.SetActive (true);
		// The template tile must end inactive, so only its clones make up the grid.
		Assert.False (tile.activeSelf);
		GameObject[,] tiles = new GameObject[x, y];
		GameObject row = manager.topLeft;
		for (int j = 0; j < y; j++, row = row.GetComponent<BuildingBlock> ().Borders [2]) {
			GameObject t = row;
			for (int i = 0; i < x; i++, t = t.GetComponent<BuildingBlock> ().Borders [1]) {
				tiles [i, j] = t;
			}
		}
		return tiles;
	}

	static Furniture Piece (int x, int y, int width, int length, Direction facing)
	{
		GameObject piece = new GameObject ();
		SpawningOrigin origin = piece.AddComponent<SpawningOrigin> ();
		origin.x = x;
		origin.y = y;
		Furniture f = piece.AddComponent<Furniture> ();
		f.width = width;
		f.length = length;
		f.facing = facing;
		return f;
	}

	[Fact]
	public void LoadingTheSceneBuildsALinkedGrid ()
	{
		GameObject[,] t = Load (3, 2);
		for (int j = 0; j < 2; j++) {
			for (int i = 0; i < 3; i++) {
				GameObject[] b = t [i, j].GetComponent<BuildingBlock> ().Borders;
				// Borders run 0 north, 1 east, 2 south, 3 west, and a link off the edge is null.
				Assert.Equal (j > 0 ? t [i, j - 1] : null, b [0]);
				Assert.Equal (i < 2 ? t [i + 1, j] : null, b [1]);
				Assert.Equal (j < 1 ? t [i, j + 1] : null, b [2]);
				Assert.Equal (i > 0 ? t [i - 1, j] : null, b [3]);
				Assert.Equal (t [0, 0].transform.position.x + i, t [i, j].transform.position.x);
				// Each row south moves z up by one; each column east moves x up by one.
				Assert.Equal (t [0, 0].transform.position.z + j, t [i, j].transform.position.z);
			}
		}
	}

	[Fact]
	public void FurnitureIsPlacedTurnedAndMarksItsFootprint ()
	{
		// Origins are one-based: c at (2,2) lands on t[1,1], b at (1,1) on t[0,0].
		Furniture a = Piece (2, 1, 1, 3, Direction.North);
		Furniture b = Piece (1, 1, 2, 1, Direction.South);
		Furniture c = Piece (2, 2, 2, 2, Direction.East);
		GameObject[,] t = Load (3, 3, a, b, c);
		Assert.Same (t [1, 1], c.OriginSquare);
		Assert.Equal (t [1, 1].transform.position.x, c.transform.position.x);
		Assert.Equal (t [1, 1].transform.position.z, c.transform.position.z);
		// East gives a 90 degree turn and South 180.
		Assert.Equal (90, c.transform.eulerAngles.y);
		Assert.Equal (180, b.transform.eulerAngles.y);
		// Each braced row here is a column i, not a grid row: b covers t[0,0] and t[0,1]
		// southward, a covers t[1,0] and t[2,0], c the 2 by 2 block from t[1,1], and t[0,2] stays
		// empty.
		GameObject[,] expected = {
			{ b.gameObject, b.gameObject, null },
			{ a.gameObject, c.gameObject, c.gameObject },
			{ a.gameObject, c.gameObject, c.gameObject },
		};
		for (int i = 0; i < 3; i++) {
			for (int j = 0; j < 3; j++) {
				Assert.Same (expected [i, j], t [i, j].GetComponent<BuildingBlock> ().Occupant);
			}
		}
		// A piece that runs off the grid marks the tiles that are on it.
		Furniture d = Piece (1, 1, 2, 3, Direction.West);
		// On a 1 by 1 room only t[0,0] exists, so loading must not throw for the tiles d would
		// cover off the grid.
		Assert.Same (d.gameObject, Load (1, 1, d) [0, 0].GetComponent<BuildingBlock> ().Occupant);
	}
}
