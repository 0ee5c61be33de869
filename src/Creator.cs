/*
 * Keeps one Creator per scene and offers static helpers that spawn prefabs or sprite objects at a
 * world position, optionally under a parent.
 */
using UnityEngine;

public class Creator : MonoBehaviour
{
    public static Creator Instance;

    private void Awake()
    {
        // A second Creator destroys its own GameObject and leaves the first as Instance.
        if (Instance)
        {
            Destroy(gameObject);
            return;
        }

        Instance = this;
    }

    /// <summary>
    /// create prefab GameObject
    /// </summary>
    internal static GameObject InstantiatePrefabAtPosition(GameObject prefab, Transform parent, Vector3 position, float destroyTime)
    {
        // A null prefab returns null and nothing is spawned.
        if (!prefab) { return null; }
        GameObject go = Object.Instantiate(prefab, position, Quaternion.identity);

        if (parent)
        {
            // The scale is set before parenting; assigning parent keeps the world transform, so
            // the child ends up with the parent's world scale.
            go.transform.localScale = parent.lossyScale;
            go.transform.parent = parent;
        }

        // Zero or a negative destroyTime keeps the object.
        if (destroyTime > 0)
        {
            Destroy(go, destroyTime);
        }

        return go;
    }

    /// <summary>
    /// create sprite object
    /// </summary>
    internal static SpriteRenderer CreateSpriteAtPosition(Transform parent, Sprite sprite, Vector3 position, int sortingLayerID, int sortingOrder)
    {
        GameObject go = new GameObject();

        if (parent)
        {
            go.transform.localScale = parent.lossyScale;
            go.transform.parent = parent;
        }

        go.transform.position = position;
        SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
        sr.sprite = sprite;
        sr.sortingLayerID = sortingLayerID;
        sr.sortingOrder = sortingOrder;

        return sr;
    }

    /// <summary>
    /// create sprite object
    /// </summary>
    internal static SpriteRenderer CreateSpriteAtPosition(Transform parent, Sprite sprite, Material material, Vector3 position, int sortingLayerID, int sortingOrder)
    {
        // Builds the sprite through the overload above and sets the material only when one is
        // given.
        SpriteRenderer sr = CreateSpriteAtPosition(parent, sprite, position, sortingLayerID, sortingOrder);
        if(sr && material)
        {
            sr.material = material;
        }

        return sr;
    }

}
