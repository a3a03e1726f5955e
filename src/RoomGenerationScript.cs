/*
 * Builds a grid of linked floor blocks by cloning a template, then places furniture on it and
 * records which blocks each piece covers. A temporary anchor block starts the top row. Each outer
 * pass adds one column of y blocks to the east, and a second pass links neighbouring columns
 * east–west. The anchor is then destroyed, and GameManager.topLeft points at the first real
 * column's top block.
 */
using UnityEngine;

public class RoomGenerationScript : MonoBehaviour
{
	public GameObject GenericBuildingBlock;

	// Use this for initialization
	void Awake ()
	{
		GetComponent<GameManager> ().generate ();
	}

	/// <summary>
	/// x is the column count and y the number of blocks per column. Borders is indexed like
	/// Direction: 0 North, 1 East, 2 South, 3 West.
	/// </summary>
	public void generate (int x, int y)
	{
		GameManager gameInstance = GetComponent<GameManager> ();
		GameObject current;
		GameObject row;
		row = Instantiate (GenericBuildingBlock);
		gameInstance.topLeft = row;

		for (int iX = 0; iX < x; iX++) {
			current = row;
			// Walks the top row eastward to its last block, so each pass appends its new column
			// after it.
			while (current.GetComponent<BuildingBlock> ().Borders [1] != null) {
				current = current.GetComponent<BuildingBlock> ().Borders [1];
			}

			GameObject clone = Instantiate (GenericBuildingBlock);
			clone.transform.position = new Vector3 (current.transform.position.x + clone.transform.localScale.x, current.transform.position.y, current.transform.position.z);
			current.GetComponent<BuildingBlock> ().Borders [1] = clone;
			clone.GetComponent<BuildingBlock> ().Borders [3] = current;



			current = clone;
			for (int iY = 1; iY < y; iY++) {
				clone = Instantiate (GenericBuildingBlock);
				// South is +z here, so each block sits one block depth beyond the previous one.
				clone.transform.position = new Vector3 (current.transform.position.x, current.transform.position.y, current.transform.position.z + clone.transform.localScale.z);
				current.GetComponent<BuildingBlock> ().Borders [2] = clone;
				clone.GetComponent<BuildingBlock> ().Borders [0] = current;
				current = clone;
			}

		}

		gameInstance.topLeft = gameInstance.topLeft.GetComponent<BuildingBlock> ().Borders [1];


		current = gameInstance.topLeft;

		for (int iX = 0; iX < x; iX++) {
			GameObject eastTile = current.GetComponent<BuildingBlock> ().Borders [1];
			// The last column has no east neighbour, so it is skipped.
			if(current.GetComponent<BuildingBlock> ().Borders [1]!= null){
			
				// The top blocks are already linked, so this descends both columns in step and
				// links each pair east–west.
				while (eastTile.GetComponent<BuildingBlock> ().Borders [2] != null) {
					current = current.GetComponent<BuildingBlock> ().Borders [2];
					eastTile = eastTile.GetComponent<BuildingBlock> ().Borders [2];
					current.GetComponent<BuildingBlock> ().Borders [1] = eastTile;
					eastTile.GetComponent<BuildingBlock> ().Borders [3] = current;

				}
				while (current.GetComponent<BuildingBlock> ().Borders [0] != null) {
					current = current.GetComponent<BuildingBlock> ().Borders [0];
				}
				current = current.GetComponent<BuildingBlock> ().Borders [1];
			}




		}

		GenericBuildingBlock.SetActive (false);
		// The anchor is dropped and its link cleared, so the grid starts at the first generated
		// column.
		gameInstance.topLeft = row.GetComponent<BuildingBlock> ().Borders [1];
		gameInstance.topLeft.GetComponent<BuildingBlock> ().Borders [3] = null;
		Destroy (row.gameObject);

		foreach (Furniture f in gameInstance.furniture) {
			current = gameInstance.topLeft;

			// SpawningOrigin coordinates are 1-based. For example, origin (3, 2) takes two steps
			// east and one step south.
			for (int iX = 1; iX < f.gameObject.GetComponent<SpawningOrigin> ().x; iX++) {

				current = current.GetComponent<BuildingBlock> ().Borders [1];

			}

			for (int iY = 1; iY < f.gameObject.GetComponent<SpawningOrigin> ().y; iY++) {

				current = current.GetComponent<BuildingBlock> ().Borders [2];

			}
			f.gameObject.transform.position = new Vector3 (current.transform.position.x, f.gameObject.transform.position.y, current.transform.position.z);

			// For example, facing 1 (East) turns the piece 90 degrees about the vertical axis.
			f.gameObject.transform.RotateAround (f.gameObject.transform.position, Vector3.up, 90 * ((int)f.facing ));
			BuildingBlock originBlock = current.GetComponent<BuildingBlock> ();

			originBlock.Occupant = f.gameObject;

			GameObject lastZLineStart = originBlock.gameObject;
			f.OriginSquare = lastZLineStart;

			int width = f.width;
			int length = f.length;
			// Marks a width × length footprint. Each line runs length blocks toward facing+1, and
			// successive lines advance toward facing; for example, with facing North, lines run
			// east and step north. Reaching the grid edge (a null border) ends a line or the whole
			// footprint early.
			for (x = 0; x < width && lastZLineStart != null; x++) {
				
				current.GetComponent<BuildingBlock> ().Occupant = f.gameObject;
				for (y = 1; y < length && current != null; y++) {
					
					current = current.GetComponent<BuildingBlock> ().Borders [((int)f.facing+1)%4];
					if (current != null) {
						current.GetComponent<BuildingBlock> ().Occupant = f.gameObject;	
					}
				}
				lastZLineStart = lastZLineStart.GetComponent<BuildingBlock> ().Borders [(int)f.facing];
				current = lastZLineStart;
			}
		}
	}
}
