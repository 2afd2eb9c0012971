using UnityEngine;

// Centre banner of the stage ("STAGE 3", "GET READY", "WARNING", "MISSION COMPLETE", "MISSION FAILED").
// Child looked up by name: "Label" (UILabel), shown/hidden through its GameObject's active state.
// Like HitMessage, the banner closes itself 3 seconds after the last SetMessage.
public class SystemMessage : MonoBehaviour {
	
	public string message = "";		// the text shown now, "" when closed
	
	private UILabel label;
	private float closeTime;
	private bool IsDraw;
	
	void Awake()
	{
		Init();
		SetMessage("Close", 0);
	}
	
	void Update()
	{
		if(IsDraw && closeTime + 3.0f < Time.time)
		{
			SetMessage("Close", 0);
		}
		
		// a panel shown with SetActiveRecursively(true) may have switched the label back on
		if(label != null && label.gameObject.active != IsDraw)
			label.gameObject.SetActiveRecursively(IsDraw);
	}
	
	private void Init()
	{
		if(label != null)
			return;
		
		Transform labelTrans = transform.Find("Label");
		if(labelTrans != null)
			label = labelTrans.GetComponent<UILabel>();
	}
	
	public void SetMessage(string name, int number)
	{
		Init();
		
		switch(name)
		{
		case "Stage":
			message = "STAGE " + number.ToString();
			break;
		case "GetReady":
			message = "GET READY";
			break;
		case "Warning":
			message = "WARNING";
			break;
		case "MissionComplete":
			message = "MISSION COMPLETE";
			break;
		case "MissionFailed":
			message = "MISSION FAILED";
			break;
		default:	// "Close"
			message = "";
			break;
		}
		
		IsDraw = (message != "");
		closeTime = Time.time;
		
		if(label == null)
			return;
		
		if(IsDraw)
			label.text = message;
		label.gameObject.SetActiveRecursively(IsDraw);
	}
}
