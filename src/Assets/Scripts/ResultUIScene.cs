using UnityEngine;

// Result panel of a cleared stage. Children looked up by name (UILabel on each "Value"):
//   "Mission/Value"     stage number          (SetMissionNumber)
//   "Accuracy/Value"    accuracy %            (SetAccuracy)
//   "Headshot/Value"    headshot %            (SetHeadshot)
//   "Healthpoint/Value" health point          (SetHealthPoint)
//   "Combopoint/Value"  combo point           (SetComboPoint)
//   "Total/Value"       coins won             (SetCoin)
//   "Medal1".."Medal5"  medal stamps, each with a MedalScale
// The captions beside them (Result_Accuracy, ...) are LocalMgr's.
// SetMedal(n) shows n stamps one after another: the next one appears when the one before has shrunk to its
// size (MedalScale width/height). MedalCount is the number of stamps still to finish.
public class ResultUIScene : MonoBehaviour {
	
	public int MedalCount;
	
	private const int MaxMedal = 5;
	
	private UILabel missionLabel;
	private UILabel accuracyLabel;
	private UILabel headshotLabel;
	private UILabel healthpointLabel;
	private UILabel combopointLabel;
	private UILabel totalLabel;
	private MedalScale[] medals;
	private int medalIndex;
	private bool IsInit;
	
	void Awake()
	{
		Init();
	}
	
	void Update()
	{
		if(MedalCount < 1)
			return;
		
		MedalScale medal = medals[medalIndex];
		if(medal != null && !medal.gameObject.active)
			return;
		
		// a missing stamp counts as finished
		if(medal == null || (medal.transform.localScale.x <= medal.width && medal.transform.localScale.y <= medal.height))
		{
			MedalCount--;
			medalIndex++;
			
			if(MedalCount > 0)
				ShowMedal(medalIndex);
		}
	}
	
	private void Init()
	{
		if(IsInit)
			return;
		IsInit = true;
		
		missionLabel = FindLabel("Mission/Value");
		accuracyLabel = FindLabel("Accuracy/Value");
		headshotLabel = FindLabel("Headshot/Value");
		healthpointLabel = FindLabel("Healthpoint/Value");
		combopointLabel = FindLabel("Combopoint/Value");
		totalLabel = FindLabel("Total/Value");
		
		medals = new MedalScale[MaxMedal];
		for(int i = 0; i < MaxMedal; i++)
		{
			Transform medal = transform.Find("Medal" + (i + 1).ToString());
			if(medal != null)
				medals[i] = medal.GetComponent<MedalScale>();
		}
	}
	
	private UILabel FindLabel(string path)
	{
		Transform labelTrans = transform.Find(path);
		if(labelTrans == null)
			return null;
		return labelTrans.GetComponent<UILabel>();
	}
	
	private void SetText(UILabel label, string text)
	{
		if(label != null)
			label.text = text;
	}
	
	private void ShowMedal(int index)
	{
		if(medals[index] != null)
			medals[index].gameObject.SetActiveRecursively(true);
	}
	
	public void SetMissionNumber(string val)
	{
		Init();
		SetText(missionLabel, val);
	}
	
	public void SetAccuracy(string val)
	{
		Init();
		SetText(accuracyLabel, val);
	}
	
	public void SetHealthPoint(string val)
	{
		Init();
		SetText(healthpointLabel, val);
	}
	
	public void SetHeadshot(string val)
	{
		Init();
		SetText(headshotLabel, val);
	}
	
	public void SetComboPoint(string val)
	{
		Init();
		SetText(combopointLabel, val);
	}
	
	public void SetCoin(int coin)
	{
		Init();
		SetText(totalLabel, coin.ToString());
	}
	
	public void SetMedal(int count)
	{
		Init();
		
		for(int i = 0; i < MaxMedal; i++)
		{
			if(medals[i] != null)
				medals[i].gameObject.SetActiveRecursively(false);
		}
		
		MedalCount = Mathf.Clamp(count, 0, MaxMedal);
		medalIndex = 0;
		
		if(MedalCount > 0)
			ShowMedal(0);
	}
}
