/*
 * Spawns a GameActor from IDs, level, star points and pose, supplies default inventory, and adds
 * bundle names to a given set.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IActorSpawnInterface
{
    GameActor Create(int actorID, int ownerID, uint netID, int Level, int starPoint, Vector3 position, Quaternion rotation);

    ActorInventoryInfo[] GetDefaultInventory();

    void CollectBundleInfos(ref HashSet<string> infos);
}
