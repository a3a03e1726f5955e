/*
 * Builds a room from the arguments (width, height, then one x,y,width,length,facing piece each),
 * wakes it, then prints its tiles row by row, a letter per piece, and each piece's facing,
 * position and turn.
 */
using System;
using UnityEngine;

// Does Unity's part of loading a room scene: makes its objects, sets the scripts' fields and wakes the room.
GameObject tile = new GameObject ();
tile.AddComponent<BuildingBlock> ();
Furniture[] pieces = new Furniture[args.Length - 2];
for (int i = 0; i < pieces.Length; i++) {
	string[] a = args [i + 2].Split (',');
	GameObject piece = new GameObject ();
	SpawningOrigin origin = piece.AddComponent<SpawningOrigin> ();
	origin.x = int.Parse (a [0]);
	origin.y = int.Parse (a [1]);
	pieces [i] = piece.AddComponent<Furniture> ();
	pieces [i].width = int.Parse (a [2]);
	pieces [i].length = int.Parse (a [3]);
	pieces [i].facing = Enum.Parse<Direction> (a [4], true);
}
GameObject room = new GameObject ();
// Set inactive first so the scripts' fields are filled before SetActive(true) runs their Awake.
room.SetActive (false);
GameManager manager = room.AddComponent<GameManager> ();
manager.x = int.Parse (args [0]);
manager.y = int.Parse (args [1]);
manager.furniture = pieces;
room.AddComponent<RoomGenerationScript> ().GenericBuildingBlock = tile;
room.SetActive (true);

// Rows run south through Borders[2] and tiles east through Borders[1], each until a null edge.
for (GameObject row = manager.topLeft; row != null; row = row.GetComponent<BuildingBlock> ().Borders [2]) {
	string line = "";
	for (GameObject t = row; t != null; t = t.GetComponent<BuildingBlock> ().Borders [1]) {
		int i = Array.IndexOf (pieces, t.GetComponent<BuildingBlock> ().Occupant?.GetComponent<Furniture> ());
		// An empty tile gives IndexOf -1 and prints '.'; a tile held by the third piece prints
		// 'C'.
		line += i < 0 ? '.' : (char)('A' + i);
	}
	Console.WriteLine (line);
}
foreach (Furniture f in pieces) {
	Console.WriteLine ($"{f.facing} at {f.transform.position.x},{f.transform.position.z} turned {f.transform.eulerAngles.y}");
}
