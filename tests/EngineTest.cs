using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	protected EngineTest() { Engine.Reset(); }

	// Frames of 1/8 s, so that times add up exactly.
	protected static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.125f) Engine.Step(0.125f);
	}
}
