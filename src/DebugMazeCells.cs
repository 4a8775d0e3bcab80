using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Editor-only view of the maze: collects cells and draws them as gizmos in the scene view.
/// </summary>
public class DebugMazeCells : MonoBehaviour {
	
	private List<MazeCell> Cells = new List<MazeCell>();
	
	public void AddCell (MazeCell cell) {
		Cells.Add(cell);
	}
	
	void OnDrawGizmos () {
		
		Vector3 scale = new Vector3(0.5f, 0.2f, 0.5f);
		// Slightly smaller than the wire cube, so the filled start or dead-end marker stays inside
		// the cell outline.
		Vector3 outlineScale = scale - new Vector3(0.05f, 0.05f, 0.05f);
		
		// A cell at Location (3,5) is centred at world (3,0,5), with corners half a unit away on x
		// and z.
		foreach (var cell in Cells) {
			//calc center point
			Vector3 center = new Vector3(cell.Location.x, 0f, cell.Location.y);
			
			//calc all four cornerpoints
			Vector3 cornerNW = new Vector3(center.x - 0.5f, 0f, center.z - 0.5f);
			Vector3 cornerNE = new Vector3(center.x + 0.5f, 0f, center.z - 0.5f);
			Vector3 cornerSW = new Vector3(center.x - 0.5f, 0f, center.z + 0.5f);
			Vector3 cornerSE = new Vector3(center.x + 0.5f, 0f, center.z + 0.5f);
			
			//highlight start cell
			if(cell.IsStartCell) {
				Gizmos.color = Color.green;
				Gizmos.DrawCube(center, outlineScale);
			} else if (cell.IsDeadEnd) { //highlight deadends
				Gizmos.color = Color.red;
				Gizmos.DrawCube(center, outlineScale);
			}
			
			//color cells by distance from start
			Gizmos.color = new Color(0f, 0f, cell.NormalizedDistance, 1f);
			Gizmos.DrawWireCube(center, scale);
			
			//draw cyan outlines for exits that are closed
			Gizmos.color = Color.cyan;
			
			//exit north
			if (!cell.ExitNorth) {
				Gizmos.DrawLine(cornerNW, cornerNE);
			}
			
			//exit south
			if (!cell.ExitSouth) {
				Gizmos.DrawLine(cornerSW, cornerSE);
			}
			
			//exit east
			if (!cell.ExitEast) {
				Gizmos.DrawLine(cornerNE, cornerSE);
			}
			
			//exit west
			if (!cell.ExitWest) {
				Gizmos.DrawLine(cornerNW, cornerSW);
			}
			
		}
	}
}
