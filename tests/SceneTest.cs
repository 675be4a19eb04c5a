using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with an empty scene.</summary>
public abstract class SceneTest
{
	protected SceneTest() => Host.Reset();

	/// <summary>A script's field, public or not, static or not.</summary>
	protected static object Field(object script, string name) =>
		script.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(script);

	protected static float Float(object script, string name) => (float)Field(script, name);
}
