/*
 * Asset holding an item's sprite and the text shown for it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item : ScriptableObject
{
    public Sprite image;
    public string text;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
