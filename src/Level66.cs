using UnityEngine;

public class Level66 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Any vertical speed beyond 8 either way is cut to 4, and horizontal speed is zeroed.
        if(transform.GetComponent<Rigidbody2D>().velocity.y > 8)
        {
            transform.GetComponent<Rigidbody2D>().velocity = new Vector2(0,4);
        }
        else if (transform.GetComponent<Rigidbody2D>().velocity.y < -8)
        {
            transform.GetComponent<Rigidbody2D>().velocity = new Vector2(0,-4);
        }
    }
}
