/*
 * Tests the level's parts: the goal names only the first arrival, a brick removes layer-16 boxes
 * arriving early but not late, the countdown from 5 ends in two pairs trading positions, players
 * and cameras, and Level's 4 by 3 maze is perfect with matching gizmo cubes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Program;

public class LevelTests : Scene {
	[Fact]
	public void OnlyTheFirstCharacterInTheGoalIsAnnounced () {
		GameObject goal = Box("goal", new Vector3(0,0,5), 0, true);
		GUIText text = goal.AddComponent<GUIText>();
		goal.AddComponent<Finish>().finishtext = text;
		GameObject jesus = Character<ActionJesus>(1, Vector3.zero);
		GameObject cletus = Character<ActionCletus>(2, new Vector3(2,0,0));
		Run(0.1f);
		Assert.False(text.enabled);
		jesus.transform.position = new Vector3(0,0,5);
		Run(0.1f);
		// Cletus enters a frame after Jesus, so only the first arrival may be named.
		cletus.transform.position = new Vector3(0,0,5);
		Run(0.1f);
		Assert.True(text.enabled);
		Assert.Equal("jesus won", text.text);
	}
	
	[Fact]
	public void ABrickDestroysArrivingBricksForItsFirstFiveSeconds () {
		Box("brick", Vector3.zero, 16, true).AddComponent<BrickScript>();
		GameObject early = Box("early", new Vector3(5,0,0), 16);
		GameObject late = Box("late", new Vector3(-5,0,0), 16);
		Run(1);
		// Arrives at about 1 s, inside the first five seconds; the late box arrives at about 6.2
		// s.
		early.transform.position = Vector3.zero;
		Run(0.2f);
		Assert.Null(GameObject.Find("early"));
		Run(5);
		late.transform.position = Vector3.zero;
		Run(0.2f);
		Assert.NotNull(GameObject.Find("late"));
	}
	
	[Fact]
	public void CountdownFromFiveThenTwoPairsTradePositionsPlayersAndCameras () {
		CharSwap swap = Level();
		GameObject[] characters = {swap.jesus, swap.mchammer, swap.babe, swap.cletus};
		GameObject[] cameras = {swap.camObenLinks, swap.camObenRechts, swap.camUntenLinks, swap.camUntenRechts};
		Vector3[] start = Array.ConvertAll(characters, c => c.transform.position);
		// frames of 0.13 s never end on a whole second
		do Host.Frame(0.13f); while (!swap.gui.enabled && Time.time < 30);
		Assert.Equal("5", swap.gui.text);
		Run(4.7f, 0.13f);
		Assert.Equal(start, Array.ConvertAll(characters, c => c.transform.position));
		// 4.7 s after the 5 appears nobody has moved; by 5.1 s the trade must be done.
		Run(0.4f, 0.13f);
		for (int i = 0; i < 4; i++) {
			// j is the start index where character i now stands; the asserts need i and j to have
			// swapped places, player j + 1 to drive character i and camera j to follow it.
			int j = Array.IndexOf(start, characters[i].transform.position);
			Assert.NotEqual(i, j);
			Assert.Equal(start[i], characters[j].transform.position);
			Assert.Equal(j + 1, characters[i].GetComponent<MoveCharacter>().whoControlsMe);
			Assert.Same(characters[i], cameras[j].GetComponent<SmoothFollow>().following);
		}
	}
	
	[Fact]
	public void LevelsFourByThreeMazeIsPerfectAndItsViewMarksTheStart () {
		Level();
		// One frame runs the generator's Start, which fills the view.
		Run(0.1f);
		DebugMazeCells view = GameObject.Find("MazeGenerator").GetComponent<DebugMazeCells>();
		var cells = (List<MazeCell>)typeof(DebugMazeCells).GetField("Cells", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
		var at = cells.ToDictionary(c => (c.Location.x, c.Location.y));
		MazeCell start = Assert.Single(cells, c => c.IsStartCell);
		Assert.Same(at[(0,0)], start);
		// breadth-first from the start through open exits
		var distance = new Dictionary<MazeCell, int> { { start, 0 } };
		var queue = new Queue<MazeCell>(new[] { start });
		// Counts every open exit whose neighbour opens back, so each passage counts from both
		// sides.
		int exits = 0;
		while (queue.Count > 0) {
			MazeCell cell = queue.Dequeue();
			foreach (MazeCell next in Behind(at, cell)) {
				exits++;
				if (distance.TryAdd(next, distance[cell] + 1)) queue.Enqueue(next);
			}
		}
		Assert.Equal(12, distance.Count);
		// Reaching all 12 cells over 22 exits, two for each of 11 passages, means the maze is
		// connected with no loops, as a tree on 12 cells has 11 edges.
		Assert.Equal(2 * 11, exits);
		// In a tree the breadth-first distance is the single path length, so it must match the
		// generator's ratio to the longest.
		foreach (MazeCell cell in cells) Assert.Equal((float)distance[cell] / distance.Values.Max(), cell.NormalizedDistance, 4);
		Host.DrawGizmos();
		string[] cubes = output.ToString().Split('\n').Where(line => line.StartsWith("Gizmos.DrawCube")).ToArray();
		Assert.Single(cubes, line => line.EndsWith("RGBA(0, 1, 0, 1)"));
		// The cube count must be one more than the dead ends other than the start.
		Assert.Equal(1 + cells.Count(c => c.IsDeadEnd && !c.IsStartCell), cubes.Length);
	}
	
	// The cells behind a cell's open exits, each open back towards it; a dead end has one.
	static List<MazeCell> Behind (Dictionary<(float, float), MazeCell> at, MazeCell cell) {
		float x = cell.Location.x, y = cell.Location.y;
		var behind = new List<MazeCell>();
		// An exit pointing off the grid would fail here with a missing key.
		if (cell.ExitNorth && at[(x,y - 1)].ExitSouth) behind.Add(at[(x,y - 1)]);
		if (cell.ExitSouth && at[(x,y + 1)].ExitNorth) behind.Add(at[(x,y + 1)]);
		if (cell.ExitEast && at[(x + 1,y)].ExitWest) behind.Add(at[(x + 1,y)]);
		if (cell.ExitWest && at[(x - 1,y)].ExitEast) behind.Add(at[(x - 1,y)]);
		Assert.Equal(behind.Count == 1, cell.IsDeadEnd);
		return behind;
	}
}
