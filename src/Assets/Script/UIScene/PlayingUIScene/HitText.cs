using UnityEngine;

public class HitText : MonoBehaviour
{
    public UILabel uiLabel;
    public GameObject Image;
    public GameObject Label;

    private Vector3 beforePosition;
    private float closeTime;

    // Start is called before the first frame update
    void Start()
    {
        beforePosition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Hides both more than 3 seconds after the last SetText. Before any call closeTime is 0,
        // so they hide once game time passes 3 seconds.
        if (closeTime + 3.0f < Time.time)
        {
            Image.SetActiveRecursively(false);
            Label.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Each call shows both and restarts the 3-second timer.
    /// </summary>
    public void SetText(string text)
    {
        Image.SetActiveRecursively(true);
        Label.SetActiveRecursively(true);

        closeTime = Time.time;
        uiLabel.text = text;
    }
}
