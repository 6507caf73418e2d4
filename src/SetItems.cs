using UnityEngine;
using UnityEngine.UI;

public class SetItems : MonoBehaviour
{
    public Item item;
    public Image image;
    public Text nameText;

    // Start is called before the first frame update
    void Start()
    {
        // This runs once, at Start, so item must be assigned before the object's first frame.
        image.sprite = item.image;
        transform.name = item.name;
        nameText.text = item.name;

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
