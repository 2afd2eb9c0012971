/*
 * Shows one hit notice (reload, head shot or critical) over a background image and hides it about
 * three seconds later; SetMessage records when it was shown and Update closes it once that time
 * has passed.
 */
using UnityEngine;

public class HitMessage : MonoBehaviour
{
    public GameObject HeadShot;
    public GameObject Reload;
    public GameObject BackImage;
    public GameObject Critical;

    private float closeTime;
    private bool IsDraw;

    // Start is called before the first frame update
    void Start()
    {
        SetMessage("Close");
    }

    // Update is called once per frame
    void Update()
    {
        // For a closeTime of 10.0, the notice closes on the first frame after Time.time exceeds
        // 13.0.
        if ((IsDraw == true) && (closeTime + 3.0f < Time.time))
        {
            IsDraw = false;
            this.SetMessage("Close");
        }
    }

    public void SetMessage(string name)
    {
        IsDraw = true;
        closeTime = Time.time;

        // All four objects are hidden and then the background is shown, so after a named message
        // only that notice and the background are visible.
        HeadShot.SetActiveRecursively(false);
        Reload.SetActiveRecursively(false);
        BackImage.SetActiveRecursively(false);
        Critical.SetActiveRecursively(false);
        BackImage.SetActiveRecursively(true);

        switch (name)
        {
            case "Reload":
                Reload.SetActiveRecursively(true);
                break;
            case "HeadShot":
                HeadShot.SetActiveRecursively(true);
                break;
            // Close and any unknown name both hide everything, including the background.
            case "Close":
                HeadShot.SetActiveRecursively(false);
                Reload.SetActiveRecursively(false);
                BackImage.SetActiveRecursively(false);
                Critical.SetActiveRecursively(false);
                break;
            case "Critical":
                Critical.SetActiveRecursively(true);
                break;
            default:
                HeadShot.SetActiveRecursively(false);
                Reload.SetActiveRecursively(false);
                BackImage.SetActiveRecursively(false);
                Critical.SetActiveRecursively(false);
                break;
        }
    }
}
