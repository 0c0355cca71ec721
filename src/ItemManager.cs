using UnityEngine;

/// <summary>
/// Keeps the number of photos still to find, shared by the photo pickups, the ending trigger and the
/// final photo; a new run starts at 5.
/// </summary>
public class ItemManager : MonoBehaviour
{
    public static int count = 5;
}
