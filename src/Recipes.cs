/*
 * Asset pairing two ingredient items with the item they combine into.
 */
using UnityEngine;

public class Recipes : ScriptableObject
{
    public Item Add1;
    public Item Add2;
    public Item result;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
