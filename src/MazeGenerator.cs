using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Generates a perfect maze by a random depth-first walk from the start cell (0,0) and hands its
/// cells to the DebugMazeCells view on this object.
/// </summary>
public class MazeGenerator : MonoBehaviour {
	public int Width;
	public int Height;
	
	// north, south, east, west; the opposite of d is d^1
	private int[] dx = {0,0,1,-1};
	private int[] dy = {-1,1,0,0};
	
	void Start () {
		MazeCell[,] cells = new MazeCell[Width,Height];
		int[,] distance = new int[Width,Height];
		for (int x=0; x<Width; x++) {
			for (int y=0; y<Height; y++) {
				cells[x,y] = new MazeCell();
				cells[x,y].Location = new Vector2(x,y);
				distance[x,y] = -1;
			}
		}
		cells[0,0].IsStartCell = true;
		distance[0,0] = 0;
		int longest = 1;
		
		//walk on to a random unvisited neighbour, back up where there is none
		Stack<MazeCell> path = new Stack<MazeCell>();
		path.Push(cells[0,0]);
		while (path.Count>0) {
			MazeCell cell = path.Peek();
			int x = (int)cell.Location.x, y = (int)cell.Location.y;
			List<int> free = new List<int>();
			for (int d=0; d<4; d++) {
				int nx = x+dx[d], ny = y+dy[d];
				if (nx>=0 && ny>=0 && nx<Width && ny<Height && distance[nx,ny]<0) free.Add(d);
			}
			if (free.Count==0) {
				path.Pop();
				continue;
			}
			int dir = free[Random.Range(0,free.Count)];
			MazeCell next = cells[x+dx[dir],y+dy[dir]];
			Open(cell,dir);
			Open(next,dir^1);
			distance[x+dx[dir],y+dy[dir]] = distance[x,y]+1;
			longest = System.Math.Max(longest,distance[x,y]+1);
			path.Push(next);
		}
		
		DebugMazeCells view = GetComponent<DebugMazeCells>();
		foreach (MazeCell cell in cells) {
			cell.NormalizedDistance = (float)distance[(int)cell.Location.x,(int)cell.Location.y]/longest;
			view.AddCell(cell);
		}
	}
	
	void Open (MazeCell cell, int dir) {
		if (dir==0) cell.ExitNorth=true;
		else if (dir==1) cell.ExitSouth=true;
		else if (dir==2) cell.ExitEast=true;
		else cell.ExitWest=true;
	}
}
