/*
 * Sets the text, font and scale of the game's fixed UI labels from the device language, once when
 * the component starts. Start passes Application.systemLanguage to SetLocalizing, which picks
 * exactly one of three setters: Korean labels, English labels, or a fallback for every other
 * language. Each setter writes font, text and localScale for the same Inspector-assigned labels.
 * These cover the tutorial overlay, the result screen, the mission-failed and pause panels, and
 * the in-game reload and change buttons. Nothing is read back or stored, so each label keeps
 * whatever the last setter wrote.
 */
using UnityEngine;

public class LocalMgr : MonoBehaviour {
	//게임 설명방법 UI
	public UILabel Tutorial_Area;
	public UILabel Tutorial_Change;
	public UILabel Tutorial_Fire;
	public UILabel Tutorial_Grenade;
	public UILabel Tutorial_Hp;
	public UILabel Tutorial_Number;
	public UILabel Tutorial_Pause;
	public UILabel Tutorial_Reload;
	//결과창 UI
	public UILabel Result_Accuracy;
	public UILabel Result_Headshot;
	public UILabel Result_Healthpoint;
	public UILabel Result_Combopoint;
	public UILabel Result_Total;
	/// <summary>
	/// Result_Mission and Result_Cleared get the largest result-screen scale in every setter: 30x32
	/// in Korean and 36x37 otherwise.
	/// </summary>
	public UILabel Result_Mission;
	public UILabel Result_Cleared;
	public UILabel Result_Replay;
	public UILabel Result_Next;
	//미션 실패창 UI
	public UILabel FailedUI_Exit;
	public UILabel FailedUI_Failed1;
	public UILabel FailedUI_Failed2;
	public UILabel FailedUI_Replay;
	public UILabel FailedUI_Store;
	//정지창 UI
	public UILabel PauseUI_Exit;
	/// <summary>
	/// PauseUI_Play is the one pause-panel label with no counterpart on the mission-failed panel;
	/// the other three pause labels share their words with the failed panel in every setter.
	/// </summary>
	public UILabel PauseUI_Play;
	public UILabel PauseUI_Replay;
	public UILabel PauseUI_Store;
	//재장전, 교체 버튼
	public UILabel GameUI_ReloadBtn;
	/// <summary>
	/// Outside the tutorial group, GameUI_ReloadBtn and GameUI_ChangeBtn are the only labels whose
	/// scale differs between the English and fallback setters.
	/// </summary>
	public UILabel GameUI_ChangeBtn;

	// Use this for initialization
	void Start () {
		// Start runs once, so the language is read only at startup and a later system-language
		// change leaves the labels as they are. Every UILabel field must be assigned in the
		// Inspector, because each setter dereferences all of them in turn. An unassigned one
		// throws NullReferenceException at its line, and the labels after it keep their scene
		// values.
		SetLocalizing (Application.systemLanguage);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only SystemLanguage.Korean and SystemLanguage.English have their own text. Any other value,
	/// such as SystemLanguage.Japanese or SystemLanguage.Unknown, goes to SetDefault, which shows
	/// English words with its own scales. Each call rewrites font, text and scale on every label,
	/// so the last call wins.
	/// </summary>
	void SetLocalizing(SystemLanguage val)
	{
		//언어에 따른 UI 분리
		switch (val) 
		{
		case SystemLanguage.Korean:
			SetKorea ();
			break;
		case SystemLanguage.English:
			SetEnglish ();
			break;
		// This branch covers every language except the two cases above.
		default:
			SetDefault ();
			break;
			
		}
	}
	//한국어일때 UI
	void SetKorea()
	{
		// Every Korean label except the two mission-failed titles loads font/koreaFont/kor52_font
		// through Resources.Load, so that asset must sit under a Resources folder at that relative
		// path. If it is missing, Resources.Load returns null and the as cast leaves a null font.
		// The path is loaded again for each label rather than once.
		Tutorial_Area.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Tutorial_Area.text = "터치 범위";
		// All eight Korean tutorial labels use 14x14 with z kept at 1, smaller than the 19.88x19.2
		// the English setter uses for the same labels. The Korean captions are single lines,
		// unlike the English setter's two-line tutorial texts.
		Tutorial_Area.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Change.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Tutorial_Change.text = "무기 교체";
		Tutorial_Change.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Fire.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Tutorial_Fire.text = "공격 버튼";
		Tutorial_Fire.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Grenade.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Tutorial_Grenade.text = "폭탄";
		Tutorial_Grenade.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Hp.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Tutorial_Hp.text = "체력";
		Tutorial_Hp.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Number.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Tutorial_Number.text = "탄창 갯수";
		Tutorial_Number.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Pause.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Tutorial_Pause.text = "게임 메뉴";
		Tutorial_Pause.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Reload.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Tutorial_Reload.text = "재장전";
		Tutorial_Reload.transform.localScale = new Vector3(14, 14, 1);

		// The four Korean stat captions and the replay and next buttons share 20.5x17,
		// Result_Total is 25.5x21 and the two title words are 30x32. Each is smaller than its
		// English counterpart; for example, Result_Accuracy is 20.5x17 here against 25.5x21 in
		// SetEnglish.
		Result_Accuracy.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Result_Accuracy.text = "정확도 :";
		Result_Accuracy.transform.localScale = new Vector3(20.5f, 17, 1);
		Result_Headshot.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Result_Headshot.text = "해드샷 :";
		Result_Headshot.transform.localScale = new Vector3(20.5f, 17, 1);
		Result_Healthpoint.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Result_Healthpoint.text = "체력 :";
		Result_Healthpoint.transform.localScale = new Vector3(20.5f, 17, 1);
		Result_Combopoint.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Result_Combopoint.text = "콤보 :";
		Result_Combopoint.transform.localScale = new Vector3(20.5f, 17, 1);
		Result_Total.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		// Result_Total has no trailing colon, like TOTAL in the other setters, while the four stat
		// captions end in " :".
		Result_Total.text = "전체";
		Result_Total.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Mission.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Result_Mission.text = "미션";
		Result_Mission.transform.localScale = new Vector3(30, 32, 1);
		Result_Cleared.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Result_Cleared.text = "클리어";
		Result_Cleared.transform.localScale = new Vector3(30, 32, 1);
		Result_Replay.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Result_Replay.text = "재시작";
		Result_Replay.transform.localScale = new Vector3(20.5f, 17, 1);
		Result_Next.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		Result_Next.text = "다음";
		Result_Next.transform.localScale = new Vector3(20.5f, 17, 1);

		// The failed and pause panels reuse the 20.5x17 button scale and show the same Korean
		// words for exit, replay and store.
		FailedUI_Exit.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		FailedUI_Exit.text = "종료";
		FailedUI_Exit.transform.localScale = new Vector3(20.5f, 17, 1);
		// The mission-failed titles keep the bebas_alphabet font and the English words even in
		// Korean, with the same 57x47 scale as in the other two setters.
		FailedUI_Failed1.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Failed1.text = "MISSION";
		FailedUI_Failed1.transform.localScale = new Vector3(57, 47, 1);
		FailedUI_Failed2.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Failed2.text = "FAILED";
		FailedUI_Failed2.transform.localScale = new Vector3(57, 47, 1);
		FailedUI_Replay.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		FailedUI_Replay.text = "재시작";
		FailedUI_Replay.transform.localScale = new Vector3(20.5f, 17, 1);
		FailedUI_Store.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		FailedUI_Store.text = "상점";
		FailedUI_Store.transform.localScale = new Vector3(20.5f, 17, 1);

		PauseUI_Exit.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		PauseUI_Exit.text = "종료";
		PauseUI_Exit.transform.localScale = new Vector3(20.5f, 17, 1);
		PauseUI_Play.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		PauseUI_Play.text = "계속";
		PauseUI_Play.transform.localScale = new Vector3(20.5f, 17, 1);
		PauseUI_Replay.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		PauseUI_Replay.text = "재시작";
		PauseUI_Replay.transform.localScale = new Vector3(20.5f, 17, 1);
		PauseUI_Store.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		PauseUI_Store.text = "상점";
		PauseUI_Store.transform.localScale = new Vector3(20.5f, 17, 1);

		// The in-game buttons return to the 14x14 tutorial scale, and GameUI_ReloadBtn shows the
		// same word as Tutorial_Reload.
		GameUI_ReloadBtn.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		GameUI_ReloadBtn.text = "재장전";
		GameUI_ReloadBtn.transform.localScale = new Vector3(14, 14, 1);
		GameUI_ChangeBtn.font = Resources.Load("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
		GameUI_ChangeBtn.text = "교체";
		GameUI_ChangeBtn.transform.localScale = new Vector3(14, 14, 1);
	}
	//영어일때 UI
	void SetEnglish()
	{
		// Every English label, including the two mission-failed titles, loads
		// font/bebas_alphabet/bebas_alphabet, the path the Korean setter uses only for those
		// titles.
		Tutorial_Area.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Area.text = "AIM AREA";
		// All eight English tutorial captions use 19.88x19.2.
		Tutorial_Area.transform.localScale = new Vector3(19.88f, 19.2f, 1);
		Tutorial_Change.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		// The \n splits this caption into two lines of text. Four of the eight English tutorial
		// captions are split this way, while SetDefault gives the same words on one line.
		Tutorial_Change.text = "BUTTON FOR\nCHANGING FIREARMS";
		Tutorial_Change.transform.localScale = new Vector3(19.88f, 19.2f, 1);
		Tutorial_Fire.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Fire.text = "FIRE\nBUTTON";
		Tutorial_Fire.transform.localScale = new Vector3(19.88f, 19.2f, 1);
		Tutorial_Grenade.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Grenade.text = "BUTTON FOR\nUSING GRENADE";
		Tutorial_Grenade.transform.localScale = new Vector3(19.88f, 19.2f, 1);
		Tutorial_Hp.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Hp.text = "HP GAGE";
		Tutorial_Hp.transform.localScale = new Vector3(19.88f, 19.2f, 1);
		Tutorial_Number.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Number.text = "NUMBER OF BULLETS";
		Tutorial_Number.transform.localScale = new Vector3(19.88f, 19.2f, 1);
		Tutorial_Pause.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Pause.text = "PAUSE AND GAME OPTIONS";
		Tutorial_Pause.transform.localScale = new Vector3(19.88f, 19.2f, 1);
		Tutorial_Reload.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Reload.text = "RELOAD\nBUTTON";
		Tutorial_Reload.transform.localScale = new Vector3(19.88f, 19.2f, 1);

		// English stat captions and buttons are 25.5x21, Result_Total is 30x30 and the two title
		// words are 36x37. SetDefault repeats this block and the failed and pause blocks with
		// identical text and scale, so a change here has to be copied there to keep the two
		// setters in step.
		Result_Accuracy.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Accuracy.text = "ACCURACY :";
		Result_Accuracy.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Headshot.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Headshot.text = "HEADSHOT :";
		Result_Headshot.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Healthpoint.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Healthpoint.text = "HEALTH POINT :";
		Result_Healthpoint.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Combopoint.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Combopoint.text = "COMBO POINT :";
		Result_Combopoint.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Total.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Total.text = "TOTAL";
		Result_Total.transform.localScale = new Vector3(30, 30, 1);
		Result_Mission.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Mission.text = "MISSION";
		Result_Mission.transform.localScale = new Vector3(36, 37, 1);
		Result_Cleared.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Cleared.text = "CLEARED";
		Result_Cleared.transform.localScale = new Vector3(36, 37, 1);
		Result_Replay.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Replay.text = "REPLAY";
		Result_Replay.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Next.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Next.text = "NEXT";
		Result_Next.transform.localScale = new Vector3(25.5f, 21, 1);

		// The failed and pause panels in English use the same 25.5x21 as the result-screen
		// buttons.
		FailedUI_Exit.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Exit.text = "EXIT";
		FailedUI_Exit.transform.localScale = new Vector3(25.5f, 21, 1);
		FailedUI_Failed1.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Failed1.text = "MISSION";
		FailedUI_Failed1.transform.localScale = new Vector3(57, 47, 1);
		FailedUI_Failed2.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Failed2.text = "FAILED";
		FailedUI_Failed2.transform.localScale = new Vector3(57, 47, 1);
		FailedUI_Replay.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Replay.text = "REPLAY";
		FailedUI_Replay.transform.localScale = new Vector3(25.5f, 21, 1);
		FailedUI_Store.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Store.text = "STORE";
		FailedUI_Store.transform.localScale = new Vector3(25.5f, 21, 1);

		PauseUI_Exit.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		PauseUI_Exit.text = "EXIT";
		PauseUI_Exit.transform.localScale = new Vector3(25.5f, 21, 1);
		PauseUI_Play.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		PauseUI_Play.text = "PLAY";
		PauseUI_Play.transform.localScale = new Vector3(25.5f, 21, 1);
		PauseUI_Replay.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		PauseUI_Replay.text = "REPLAY";
		PauseUI_Replay.transform.localScale = new Vector3(25.5f, 21, 1);
		PauseUI_Store.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		PauseUI_Store.text = "STORE";
		PauseUI_Store.transform.localScale = new Vector3(25.5f, 21, 1);

		// The English in-game buttons reuse the 19.88x19.2 tutorial scale, whereas the fallback
		// setter uses 12x25 for these two labels.
		GameUI_ReloadBtn.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		GameUI_ReloadBtn.text = "RELOAD";
		GameUI_ReloadBtn.transform.localScale = new Vector3(19.88f, 19.2f, 1);
		GameUI_ChangeBtn.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		GameUI_ChangeBtn.text = "CHANGE";
		GameUI_ChangeBtn.transform.localScale = new Vector3(19.88f, 19.2f, 1);
	}
	//한국어, 영어 아닐때
	void SetDefault()
	{
		// This fallback uses the same font and English words as SetEnglish, with three exceptions.
		// Its tutorial captions are single lines without \n, Tutorial_Pause reads PAUSE & GAME
		// OPTIONS, and most tutorial labels and both in-game buttons have different scales.
		Tutorial_Area.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Area.text = "AIM AREA";
		// Tutorial_Area is the only tutorial label kept at 19.88x19.2 here; the other seven drop
		// to 14x14, the size the Korean setter uses.
		Tutorial_Area.transform.localScale = new Vector3(19.88f, 19.2f, 1);
		Tutorial_Change.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		// This text is on one line, whereas the English setter breaks it after BUTTON FOR.
		Tutorial_Change.text = "BUTTON FOR CHANGING FIREARMS";
		Tutorial_Change.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Fire.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Fire.text = "FIRE BUTTON";
		Tutorial_Fire.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Grenade.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Grenade.text = "BUTTON FOR USING GRENADE";
		Tutorial_Grenade.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Hp.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Hp.text = "HP GAGE";
		Tutorial_Hp.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Number.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Number.text = "NUMBER OF BULLETS";
		Tutorial_Number.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Pause.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Pause.text = "PAUSE & GAME OPTIONS";
		Tutorial_Pause.transform.localScale = new Vector3(14, 14, 1);
		Tutorial_Reload.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Tutorial_Reload.text = "RELOAD BUTTON";
		Tutorial_Reload.transform.localScale = new Vector3(14, 14, 1);

		// From here through the pause panel, text and scale match SetEnglish line for line.
		Result_Accuracy.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Accuracy.text = "ACCURACY :";
		Result_Accuracy.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Headshot.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Headshot.text = "HEADSHOT :";
		Result_Headshot.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Healthpoint.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Healthpoint.text = "HEALTH POINT :";
		Result_Healthpoint.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Combopoint.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Combopoint.text = "COMBO POINT :";
		Result_Combopoint.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Total.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Total.text = "TOTAL";
		Result_Total.transform.localScale = new Vector3(30, 30, 1);
		Result_Mission.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Mission.text = "MISSION";
		Result_Mission.transform.localScale = new Vector3(36, 37, 1);
		Result_Cleared.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Cleared.text = "CLEARED";
		Result_Cleared.transform.localScale = new Vector3(36, 37, 1);
		Result_Replay.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Replay.text = "REPLAY";
		Result_Replay.transform.localScale = new Vector3(25.5f, 21, 1);
		Result_Next.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		Result_Next.text = "NEXT";
		Result_Next.transform.localScale = new Vector3(25.5f, 21, 1);

		FailedUI_Exit.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Exit.text = "EXIT";
		FailedUI_Exit.transform.localScale = new Vector3(25.5f, 21, 1);
		FailedUI_Failed1.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Failed1.text = "MISSION";
		FailedUI_Failed1.transform.localScale = new Vector3(57, 47, 1);
		FailedUI_Failed2.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Failed2.text = "FAILED";
		FailedUI_Failed2.transform.localScale = new Vector3(57, 47, 1);
		FailedUI_Replay.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Replay.text = "REPLAY";
		FailedUI_Replay.transform.localScale = new Vector3(25.5f, 21, 1);
		FailedUI_Store.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		FailedUI_Store.text = "STORE";
		FailedUI_Store.transform.localScale = new Vector3(25.5f, 21, 1);

		PauseUI_Exit.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		PauseUI_Exit.text = "EXIT";
		PauseUI_Exit.transform.localScale = new Vector3(25.5f, 21, 1);
		PauseUI_Play.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		PauseUI_Play.text = "PLAY";
		PauseUI_Play.transform.localScale = new Vector3(25.5f, 21, 1);
		PauseUI_Replay.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		PauseUI_Replay.text = "REPLAY";
		PauseUI_Replay.transform.localScale = new Vector3(25.5f, 21, 1);
		PauseUI_Store.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		PauseUI_Store.text = "STORE";
		PauseUI_Store.transform.localScale = new Vector3(25.5f, 21, 1);
		// The in-game buttons use 12x25, narrower in x and taller in y than the 19.88x19.2 in
		// SetEnglish, with the same RELOAD and CHANGE words.
		GameUI_ReloadBtn.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		GameUI_ReloadBtn.text = "RELOAD";
		GameUI_ReloadBtn.transform.localScale = new Vector3(12, 25, 1);
		GameUI_ChangeBtn.font = Resources.Load("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
		GameUI_ChangeBtn.text = "CHANGE";
		GameUI_ChangeBtn.transform.localScale = new Vector3(12, 25, 1);
	}
}
