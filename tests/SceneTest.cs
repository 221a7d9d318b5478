/*
 * Base for the test classes. Each test gets a freshly loaded Test scene, a zero-length frame and a
 * released mouse. Helpers build objects, step time in 1/60 s frames, send collision messages and
 * compare vectors.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, playing the engine's part as the example does.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        SceneManager.LoadScene("Test");
        EngineHost.Frame(0);
        EngineHost.SetMouse(false, Vector3.zero);
    }

    protected static string ActiveScene => SceneManager.GetActiveScene().name;

    protected static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
    {
        GameObject gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.position = new Vector3(x, y, z);
        return gameObject;
    }

    protected static void Run(float seconds)
    {
        // Rounds to whole frames: 1f/60 runs one frame and 2.9 runs 174.
        for (int frame = 0; frame < Math.Round(seconds * 60); frame++) EngineHost.Frame(1f / 60);
    }

    protected static void Touch(GameObject touched, GameObject other) => touched.SendMessage("OnCollisionEnter", new Collision(other));

    /// <summary>
    /// Passes when the straight-line distance is below the tolerance, which is 0.001 unless given.
    /// </summary>
    protected static void AssertNear(Vector3 expected, Vector3 actual, float tolerance = 1e-3f) =>
        Assert.True(Vector3.Distance(expected, actual) < tolerance, $"expected ({expected.x}, {expected.y}, {expected.z}), got ({actual.x}, {actual.y}, {actual.z})");
}
