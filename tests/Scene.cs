using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in holds one scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Empties the stand-in's scene for each test, runs it, and reads what its devices print; the
/// scenes are built as the example builds its level.
/// </summary>
public class Scene : IDisposable {
	protected StringWriter output = new StringWriter();
	private TextWriter console = Console.Out;
	
	public Scene () {
		Host.Clear();
		Console.SetOut(output);
	}
	
	public void Dispose () {
		Console.SetOut(console);
		Assert.DoesNotContain("has no receiver", output.ToString());
	}
	
	protected static void Run (float seconds, float deltaTime=0.1f) {
		for (float t = deltaTime / 2; t < seconds; t += deltaTime) {
			Host.Frame(deltaTime);
		}
	}
}
