/*
 * Builds a ground mesh from a grid of heights, centred on the origin, and gives the same mesh to
 * both the MeshFilter and the MeshCollider.
 */
using UnityEngine;

public class MeshGenerator : MonoBehaviour
{
    public float cellSize = 4f;

    public void setLevel(float[,] heights)
    {
        int xSize = heights.GetLength(0);
        int zSize = heights.GetLength(1);
        Vector3[] vertices = new Vector3[xSize * zSize];
        int[] triangles = new int[(xSize - 1) * (zSize - 1) * 6];
        int t = 0;
        for (int x = 0; x < xSize; x++)
        {
            for (int z = 0; z < zSize; z++)
            {
                // Vertices run along z first, so v = x * zSize + z.
                int v = x * zSize + z;
                // For a 3 x 3 grid with cellSize 4, x = 0, 1 and 2 give -4, 0 and 4.
                vertices[v] = new Vector3((x - (xSize - 1) / 2f) * cellSize, heights[x, z], (z - (zSize - 1) / 2f) * cellSize);
                if (x < xSize - 1 && z < zSize - 1)
                {
                    // Each cell gives two triangles from its corners v, v+1 (next z), v+zSize
                    // (next x) and v+zSize+1.
                    new[] { v, v + 1, v + zSize, v + 1, v + zSize + 1, v + zSize }.CopyTo(triangles, t);
                    t += 6;
                }
            }
        }

        Mesh mesh = new Mesh();
        mesh.vertices = vertices;
        mesh.triangles = triangles;
        mesh.RecalculateNormals();
        GetComponent<MeshFilter>().mesh = mesh;
        GetComponent<MeshCollider>().sharedMesh = mesh;
    }
}
