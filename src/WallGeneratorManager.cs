/*
 * Lines tagged glass objects up along x by wallIndex and keeps them, so GenerateStartingObjects,
 * also run at Start, can destroy the row and place startingObjects again.
 */
using System.Collections.Generic;
using UnityEngine;

public class WallGeneratorManager : MonoBehaviour
{
  public bool chestSpawning;
  public bool chestInFront;
  public bool newlyRestarted;
  public int wallIndex;
  public float spacing = 6f;
  public int startingObjects = 3;
  private readonly List<GameObject> placedObjects = new List<GameObject>();

  private void Start()
  {
    GenerateStartingObjects();
  }

  public void InstantiateNewObject()
  {
    string objectTag = chestSpawning ? "ChestGlass" : "Glass";
    GameObject placed = new GameObject(objectTag) { tag = objectTag };
    // With spacing 6, indexes 0, 1, 2 sit at x 0, 6, 12.
    placed.transform.position = new Vector3(spacing * wallIndex, 0f, 0f);
    // Once true it stays true; this class never clears it.
    chestInFront |= chestSpawning;
    wallIndex++;
    placedObjects.Add(placed);
  }

  public void GenerateStartingObjects()
  {
    foreach (GameObject placed in placedObjects)
    {
      Destroy(placed);
    }
    placedObjects.Clear();
    for (int i = 0; i < startingObjects; i++)
    {
      InstantiateNewObject();
    }
  }
}
