/*
 * Steers child guests using one of several child tilemaps as a vector field. Awake collects both
 * child lists and activates a random tilemap. Each physics step, a timer may switch to another
 * random tilemap, and then each guest wanders along the direction stored in the tile under it.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class GuestAIManager : MonoBehaviour
{
    [SerializeField] private Transform guestHolder;
    [SerializeField] private Transform tilemapHolder;

    [Header("Vector Field Changing")]
    [SerializeField] private float minChangeTime;
    [SerializeField] private float maxChangeTime;

    private Tilemap[] tilemaps;
    private Tilemap activeTilemap;
    private GuestAI[] guests;
    /// <summary>
    /// Seconds until the next switch, drawn between minChangeTime and maxChangeTime; currentTime
    /// counts up toward it.
    /// </summary>
    private float nextChangeTime;
    private float currentTime;

    void Awake()
    {
        int guestCount = guestHolder.childCount;
        guests = new GuestAI[guestCount];
        for (int i = 0; i < guestCount; i++)
        {
            guests[i] = guestHolder.GetChild(i).GetComponent<GuestAI>();
        }

        int tilemapCount = tilemapHolder.childCount;
        tilemaps = new Tilemap[tilemapCount];
        for (int i = 0; i < tilemapCount; i++)
        {
            tilemaps[i] = tilemapHolder.GetChild(i).GetComponent<Tilemap>();
        }
        // Selects the first field here so activeTilemap is set before FixedUpdate reads it.
        TriggerVectorFieldChange();
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime gives the fixed step length.
        currentTime += Time.deltaTime;
        if (currentTime > nextChangeTime)
        {
            TriggerVectorFieldChange();
            currentTime = 0;
        }

        foreach (GuestAI guestAI in guests)
        {
            Vector3Int cellPosition = activeTilemap.WorldToCell(guestAI.transform.position);
            // The cell under each guest must hold a VectorTile on the active map, because its
            // direction is read without a check.
            VectorTile tileData = activeTilemap.GetTile<VectorTile>(cellPosition);
            guestAI.IdleWander(tileData.direction);
        }
    }

    private float GetRandomChangeTime()
    {
        return Random.Range(minChangeTime, maxChangeTime);
    }

    private void TriggerVectorFieldChange()
    {
        // The integer overload excludes the maximum, so with three tilemaps this yields 0, 1 or 2.
        int selected = Random.Range(0, tilemaps.Length);
        for (int i = 0; i < tilemaps.Length; i++)
        {
            if (i == selected)
            {
                tilemaps[i].gameObject.SetActive(true);
                activeTilemap = tilemaps[i];
            }
            else
            {
                tilemaps[i].gameObject.SetActive(false);
            }
        }
        nextChangeTime = GetRandomChangeTime();
    }

}
