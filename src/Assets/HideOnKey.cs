using UnityEngine;

public class HideOnKey : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // Deactivating the object also stops this Update, so it stays hidden until something
            // else reactivates it.
            gameObject.SetActive(false);
        }
    }
}
