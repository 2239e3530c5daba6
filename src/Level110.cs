/*
 * Each camera press raises count and passes it to the photo Animator's "position" integer, which
 * never resets.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level110 : MonoBehaviour
{
    int count;
    [SerializeField] private Animator photo;
    private void Start()
    {
        
    }

    private void Update()
    {
        
    }

    public void CameraPressed()
    {
        count++;
        Debug.Log("count:" + count);
        photo.SetInteger("position", count);
    }

}
