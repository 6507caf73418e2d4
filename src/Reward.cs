/*
 * Asset granting an item once itemsRequired items exist; unlocked marks it granted.
 */
using UnityEngine;

public class Reward : ScriptableObject
{
    public Item item;
    public int itemsRequired;
    public bool unlocked;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
