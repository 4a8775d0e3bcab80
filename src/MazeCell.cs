using UnityEngine;

/// <summary>
/// One cell of the maze: its place, its open exits and how far it lies from the start.
/// </summary>
public class MazeCell {
	// column x, row y
	public Vector2 Location;
	
	// north is row - 1, west is column - 1
	public bool ExitNorth;
	public bool ExitSouth;
	public bool ExitEast;
	public bool ExitWest;
	
	public bool IsStartCell;
	
	// path length from the start cell over the longest one, 0 to 1
	public float NormalizedDistance;
	
	public bool IsDeadEnd {
		get { return (ExitNorth?1:0) + (ExitSouth?1:0) + (ExitEast?1:0) + (ExitWest?1:0) == 1; }
	}
}
