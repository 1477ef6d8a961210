/*
 * Tracks the occupancy of a tile grid keyed by x and then z, with x from -4 to 4 and z from -3 to
 * 2. Objects are looked up by their local position, which must be whole numbers for the float keys
 * to match. Each cell records its object, whether it is in use and whether it holds an exit
 * switch. Random placement retries until it draws a free cell. Removal only clears a cell that
 * still holds the same object, and an exit-switch cell can be taken over by destroying its switch.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class TileGridModel
{
    /// <summary>
    /// Keys are floats built from whole numbers, so a lookup needs exact integer-valued
    /// coordinates; 1.0001 would miss.
    /// </summary>
    private Dictionary<float, Dictionary<float, TileGridInfo>> tileGrid = null;
	/// <summary>
	/// These bounds are read only while the grid is built, and the random pickers use their own
	/// matching literals.
	/// </summary>
	public float startX = -4, endX = 4, startZ = -3, endZ = 2;
	
	public TileGridModel()
	{
		tileGrid = new Dictionary<float, Dictionary<float, TileGridInfo>>();
		CreateTileGrid();
	}
	
	private void CreateTileGrid()
	{
		// Both loops step by 1, giving 9 columns times 6 rows, or 54 cells.
		for (float x = startX; x <= endX; x++)
		{
			for (float z = startZ; z <= endZ; z++)
			{
				TileGridInfo tileGridData = new TileGridInfo();
				tileGridData.inUse = false;
				// Rows z = -3 and z = -2 get throwProjectile false, and rows -1 to 2 get true.
				tileGridData.throwProjectile = z < -1 ? false : true;
				
				// Each column's inner dictionary is created on its first row.
				if (!tileGrid.ContainsKey(x))
				{
					tileGrid[x] = new Dictionary<float, TileGridInfo>();
				} 
					
					tileGrid[x][z] = tileGridData;
			}
		}
	}
	
	public Dictionary<float, Dictionary<float, TileGridInfo>> GetTileGrid()
	{
		return tileGrid;
	}
	
	public void AddItemToGrid(GameObject gameObject)
	{
		float x = gameObject.transform.localPosition.x;
		float z = gameObject.transform.localPosition.z;
		// The position must be an existing cell; an off-grid or fractional position throws
		// KeyNotFoundException.
		TileGridInfo tileGridData = tileGrid[x][z];
		tileGridData.gameObject = gameObject;
		tileGridData.inUse = true;
		// Writing the info back keeps the change whether TileGridInfo is a class or a struct.
		tileGrid[x][z] = tileGridData;
	}

    public void AddItemToRandomPosition(GameObject gameObject)
	{
		// Unity's integer Random.Range excludes its upper bound, so x runs from -4 to 4 and z from
		// -3 to 2, matching the grid.
		int randomX = Random.Range(-4, 5);
		int randomZ = Random.Range(-3, 3);
		float x = randomX;
		float z = randomZ;

		// Retries recursively until it draws a free cell, so at least one free cell must exist.
		if (tileGrid[x][z].inUse)
		{
			AddItemToRandomPosition(gameObject);
			return;
		}

	    // Keeps the object's height and snaps it onto the chosen cell before recording it.
	    float y = gameObject.transform.localPosition.y ;
        gameObject.transform.localPosition = new Vector3(x, y, z);
		AddItemToGrid(gameObject);
	}
	
	public Vector3 GetRandomyEmptyPosition()
	{
		int randomX = Random.Range(-4, 5);
		int randomZ = Random.Range(-3, 3);
		float x = randomX;
		float z = randomZ;
		
		if (tileGrid[x][z].inUse)
		{
			return GetRandomyEmptyPosition();
		} 
		
		// Only picks a free position and does not reserve it; y is always 0.
		return new Vector3(x, 0, z);
	}

	public void AddItemToGridDestroyExitSwitch(GameObject gameObject)
	{
		float x = gameObject.transform.localPosition.x;
		float z = gameObject.transform.localPosition.z;
		TileGridInfo tileGridData = tileGrid[x][z];
		
		// Acts only on a cell that holds an exit switch; otherwise the object is not recorded at
		// all.
		if (tileGridData.exitSwitch) {
			
			// The switch's object must carry an IActor component, and it is destroyed before the
			// new object takes the cell.
			IActor actor = tileGridData.gameObject.GetComponent(typeof(IActor)) as IActor;
			actor.DestroyActor(); 
			
			tileGridData.gameObject = gameObject;
			tileGridData.inUse = true;
			tileGridData.exitSwitch = false;
			tileGrid[x][z] = tileGridData;
			
		}
		
	}
		
	public void AddExitSwitchToGrid(GameObject gameObject)
	{
		float x = gameObject.transform.localPosition.x;
		float z = gameObject.transform.localPosition.z;
		TileGridInfo tileGridData = tileGrid[x][z];
		tileGridData.gameObject = gameObject;
		tileGridData.inUse = true;
		tileGridData.exitSwitch = true;
		tileGrid[x][z] = tileGridData;
	}
		
    public void RemoveItemFromGrid(GameObject gameObject)
	{
		float x = gameObject.transform.localPosition.x;
		float z = gameObject.transform.localPosition.z;
		
		// Off-grid positions are ignored rather than throwing, unlike the add methods.
		if (!tileGrid.ContainsKey(x)) 
			return;
		
		if (!tileGrid[x].ContainsKey(z))
			return;
		
		TileGridInfo tileGridData = tileGrid[x][z];
		
		// Leaves the cell alone if a different object now occupies it.
		if (gameObject != tileGridData.gameObject)
			return;
		
		tileGridData.gameObject = null;
		tileGridData.inUse = false;
		tileGridData.exitSwitch = false;		
		tileGrid[x][z] = tileGridData;
	}
	
	public void MoveObjetIntoRandomPosition(GameObject gameObject)
	{
		// Removal has to come first, while the object is still at its old position, because both
		// steps read its localPosition.
		RemoveItemFromGrid(gameObject);
		AddItemToRandomPosition(gameObject);
	}
	
	public bool CanThrowProjectile(GameObject gameObject)
	{
		return true;
	}

	public bool IsValidTile(float x, float z){
		// Off-grid or fractional coordinates return false instead of throwing.
		if (tileGrid.ContainsKey (x)) 		{
			if (tileGrid [x].ContainsKey (z)) {
					return true;
			} 
		} 	
			
		return false;	
	}
	
	public bool IsTileInUse(float x, float z){
		// Off-grid coordinates count as not in use.
		if (tileGrid.ContainsKey (x)) 		{
			if (tileGrid [x].ContainsKey (z)) 
			{
				if (tileGrid[x][z].inUse){
				 	return true;
				}
			} 
		} 	
			
		return false;
		
	}

	public bool IsExitSwitch(float x, float z){
		// Off-grid coordinates count as not holding an exit switch.
		if (tileGrid.ContainsKey (x)) 		{
			if (tileGrid [x].ContainsKey (z)) 
			{
				if (tileGrid[x][z].exitSwitch){
				 	return true;
				}
			} 
		} 	
			
		return false;
		
	}
	
	
    private void LogGrid()
    {
        // Prints inUse row by row from z = 2 at the top down to z = -3, with x from -4 to 4 left
        // to right.
        Debug.Log(
                        tileGrid[-4][2].inUse+ " " +
                        tileGrid[-3][2].inUse+ " " +
                        tileGrid[-2][2].inUse+ " " +
                        tileGrid[-1][2].inUse+ " " +
                        tileGrid[0][2].inUse+ " " +
                        tileGrid[1][2].inUse+ " " +
                        tileGrid[2][2].inUse+ " " +
                        tileGrid[3][2].inUse+ " " +
                        tileGrid[4][2].inUse+ " \n" +

                        tileGrid[-4][1].inUse+ " " +
                        tileGrid[-3][1].inUse+ " " +
                        tileGrid[-2][1].inUse+ " " +
                        tileGrid[-1][1].inUse+ " " +
                        tileGrid[0][1].inUse+ " " +
                        tileGrid[1][1].inUse+ " " +
                        tileGrid[2][1].inUse+ " " +
                        tileGrid[3][1].inUse+ " " +
                        tileGrid[4][1].inUse+ " \n" +

                        tileGrid[-4][0].inUse+ " " +
                        tileGrid[-3][0].inUse+ " " +
                        tileGrid[-2][0].inUse+ " " +
                        tileGrid[-1][0].inUse+ " " +
                        tileGrid[0][0].inUse+ " " +
                        tileGrid[1][0].inUse+ " " +
                        tileGrid[2][0].inUse+ " " +
                        tileGrid[3][0].inUse+ " " +
                        tileGrid[4][0].inUse+ " \n" +


                        tileGrid[-4][-1].inUse+ " " +
                        tileGrid[-3][-1].inUse+ " " +
                        tileGrid[-2][-1].inUse+ " " +
                        tileGrid[-1][-1].inUse+ " " +
                        tileGrid[0][-1].inUse+ " " +
                        tileGrid[1][-1].inUse+ " " +
                        tileGrid[2][-1].inUse+ " " +
                        tileGrid[3][-1].inUse+ " " +
                        tileGrid[4][-1].inUse+ " \n" +


                        tileGrid[-4][-2].inUse+ " " +
                        tileGrid[-3][-2].inUse+ " " +
                        tileGrid[-2][-2].inUse+ " " +
                        tileGrid[-1][-2].inUse+ " " +
                        tileGrid[0][-2].inUse+ " " +
                        tileGrid[1][-2].inUse+ " " +
                        tileGrid[2][-2].inUse+ " " +
                        tileGrid[3][-2].inUse+ " " +
                        tileGrid[4][-2].inUse+ " \n" +


                        tileGrid[-4][-3].inUse+ " " +
                        tileGrid[-3][-3].inUse+ " " +
                        tileGrid[-2][-3].inUse+ " " +
                        tileGrid[-1][-3].inUse+ " " +
                        tileGrid[0][-3].inUse+ " " +
                        tileGrid[1][-3].inUse+ " " +
                        tileGrid[2][-3].inUse+ " " +
                        tileGrid[3][-3].inUse+ " " +
                        tileGrid[4][-3].inUse
                           );


    }




}
