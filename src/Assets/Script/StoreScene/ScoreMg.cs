using UnityEngine;

// 상점 상단의 돈 표시 : 저장된 Gold, Cash, Medal 을 라벨("Gold", "Cash", "Medal" 자식의 UILabel)에 보여준다
// Update_Score(1) Cash, (2) Gold, (3) Medal 갱신
public class ScoreMg : MonoBehaviour {

	public enum SCORE_TYPE
	{
		GOLD,
		CASH,
		HP,
	}

	public static ScoreMg ScoreMgBase = null;

	public UILabel GoldLabel;
	public UILabel CashLabel;
	public UILabel MedalLabel;

	public static ScoreMg Instance() {
		if( ScoreMgBase == null ) {
			ScoreMgBase = FindObjectOfType( typeof(ScoreMg) ) as ScoreMg;

			if( ScoreMgBase == null ) {
				GameObject obj = new GameObject( "ScoreMg" );
				ScoreMgBase = obj.AddComponent( "ScoreMg" ) as ScoreMg;
			}
		}
		return ScoreMgBase;
	}

	void Awake () {
		GoldLabel = FindLabel("Gold");
		CashLabel = FindLabel("Cash");
		MedalLabel = FindLabel("Medal");
	}

	void Start () {
		Update_Score(1);
		Update_Score(2);
		Update_Score(3);
	}

	UILabel FindLabel(string _name)
	{
		Transform trans = transform.Find(_name);
		return trans == null ? null : trans.GetComponent("UILabel") as UILabel;
	}

	public void Update_Score(SCORE_TYPE _type)
	{
		if(_type == SCORE_TYPE.GOLD)
			Update_Score(2);
		else if(_type == SCORE_TYPE.CASH)
			Update_Score(1);
	}

	public void Update_Score(int _index)
	{
		if(_index == 1 && CashLabel)
			CashLabel.text = EasySave.loadInt("Cash").ToString("#,##0");
		else if(_index == 2 && GoldLabel)
			GoldLabel.text = EasySave.loadInt("Gold").ToString("#,##0");
		else if(_index == 3 && MedalLabel)
			MedalLabel.text = EasySave.loadInt("Medal").ToString("#,##0");
	}
}
