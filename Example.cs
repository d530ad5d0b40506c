// The start: does Unity's part and prints what ModularFloor makes.
using System;
using UnityEngine;

// Builds a two-point tile and a floor at (5, 0, 5) carrying a ModularFloor, then calls
// RefreshMeshes several ways. Along the way it prints the floor filter's vertices, its children's
// positions and whether its mesh is null. Finally it clears the tile and prints the message of any
// MissingReferenceException that refresh raises.
GameObject tile = new GameObject();
tile.AddComponent(new MeshFilter { mesh = new Mesh { vertices = new[] { new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f) } } });
GameObject floor = new GameObject();
floor.transform.position = new Vector3(5f, 0f, 5f);
MeshFilter floorFilter = floor.AddComponent(new MeshFilter());
ModularFloor modularFloor = floor.AddComponent(new ModularFloor
{
	mesh = tile,
	size = new Vector2Int { x = 10, y = 4 },
	assetSize = new Vector2Int { x = 3, y = 2 },
	center = new Vector2Int { x = 1, y = 1 }
});
modularFloor.RefreshMeshes();
modularFloor.RefreshMeshes(true);
// This throws a NullReferenceException if the refresh above left no mesh on the floor's filter.
Console.WriteLine(string.Join(" ", floorFilter.sharedMesh.vertices));
modularFloor.RefreshMeshes();
foreach (Transform child in floor.transform.children)
{
	Console.WriteLine(child.position);
}
Console.WriteLine(floorFilter.sharedMesh == null);
modularFloor.mesh = null;
try
{
	modularFloor.RefreshMeshes();
}
catch (MissingReferenceException exception)
{
	Console.WriteLine(exception.Message);
}
