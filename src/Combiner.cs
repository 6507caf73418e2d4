/*
 * Each frame, compares the items in two slots against a recipe list. When a pair matches in either
 * order, it fills the collected panel with the result. Calling col arms a one-shot flag that lets
 * the next match spawn one result item.
 */
using UnityEngine;
using UnityEngine.UI;

public class Combiner : MonoBehaviour
{
    public Transform add1;
    public Transform add2;
    public Recipes[] recipes;
    public GameObject itemPrefab;
    public Transform instantiateSpace;
    public GameObject CollectedPanel;
    /// <summary>
    /// Set by col and cleared after a spawn, so each call yields at most one new item.
    /// </summary>
    public bool c;

    public void col()
    {
        c = true;
    }

    public void addAReward(Reward reward)
    {
        GameObject newItem = Instantiate(itemPrefab, instantiateSpace);
        newItem.GetComponent<SetItems>().item = reward.item;
        CollectedPanel.GetComponent<Collect>().text.text = reward.item.text;
        c = false;
        
    }


    // Update is called once per frame
    void Update()
    {
        // Each slot must hold at least one child, since GetChild throws when none exists.
        Transform item1 = add1.GetChild(0);
        Transform item2 = add2.GetChild(0);
        foreach (Recipes recipe in recipes)
        {
            // The match ignores order, so slot one holding Add2 and slot two holding Add1 also
            // matches.
            if((item2.GetComponent<SetItems>().item == recipe.Add2 && item1.GetComponent<SetItems>().item == recipe.Add1) || (item2.GetComponent<SetItems>().item == recipe.Add1 && item1.GetComponent<SetItems>().item == recipe.Add2))
            {
                CollectedPanel.active = true;
                if(c)
                {
                    GameObject newItem = Instantiate(itemPrefab, instantiateSpace);
                    newItem.GetComponent<SetItems>().item = recipe.result;
                    CollectedPanel.GetComponent<Collect>().text.text = recipe.result.text;
                    c = false;
                }
                CollectedPanel.GetComponent<Collect>().GetReward(recipe.result);
                CollectedPanel.GetComponent<Collect>().name.text = recipe.result.name;
                CollectedPanel.GetComponent<Collect>().image.sprite = recipe.result.image;
                CollectedPanel.active = false;
            }
        }
        
    }
}
