using UnityEngine;

/// <summary>
/// A grid smaller than 2 x 2 gives MeshGenerator no triangles.
/// </summary>
public static class AllLevels
{
    // Each level's ground heights on a 3 x 3 grid, indexed [x, z]
    public static float[][,] levels =
    {
        new float[,] { { 0, 0, 0 }, { 0, 0, 0 }, { 0, 0, 0 } },
        new float[,] { { 1, 0, 1 }, { 0, 0, 0 }, { 1, 0, 1 } },
        new float[,] { { 2, 1, 2 }, { 1, 0, 1 }, { 2, 1, 2 } }
    };
}
