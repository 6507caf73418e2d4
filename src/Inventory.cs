using UnityEngine;
using UnityEngine.UI;

public class Inventory : MonoBehaviour
{
    public Reward[] rewards;
    public Combiner combiner;
    public int childcount;

    // Start is called before the first frame update
    void Start()
    {
        foreach(Reward reward in rewards)
        {
            reward.unlocked = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        childcount = transform.childCount;
        foreach (Reward reward in rewards)
        {
            // This checks for equality, not at least: a reward unlocks only on a frame when the
            // child count exactly equals its requirement.
            if (reward.unlocked == false && reward.itemsRequired == childcount)
            {
                combiner.addAReward(reward);
                // Marking it unlocked stops the same reward from being added again on the next
                // frame.
                reward.unlocked = true;
            }
        }

    }
}
