using UnityEngine;

/// <summary>
/// Marks a vehicle that drives on the nav mesh; a hit disables it with the agent.
/// </summary>
public class NaviMeshManager : MonoBehaviour
{
}
