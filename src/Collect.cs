using UnityEngine;
using UnityEngine.UI;

public class Collect : MonoBehaviour
{
    public Text name;
    public Text text;
    public Image image;
    public Item Reward;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Dismisses the reward panel by deactivating it. It stays hidden until something activates it
    /// again.
    /// </summary>
    public void CollectReward()
    {
        Debug.Log("Reward");
        gameObject.SetActive(false);
    }

    public void GetReward(Item reward)
    {
        Reward = reward;
    }
}
