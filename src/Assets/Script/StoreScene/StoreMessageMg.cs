/*
 * A store pop-up that shows one of eleven numbered messages and turns taps on its Yes and No
 * buttons into a result code in TrueCheck. Start finds its child parts by name, finds the catalog
 * and button managers in the scene, and picks a font from the system language. Update_MessageType
 * sets the text, the text scale, the second line, the button and touch-area positions and the
 * background height for a type, and Update_MessageShow moves the whole panel on or off screen.
 * Update checks each frame for the back key, a test trigger and the two TouchCheck flags. The
 * PlayerPrefs int "StoreTouch" is a shared gate: 0 while a message is up, and 1 when store input
 * is allowed, which SubCatalogClick also reads.
 */
using UnityEngine;

/// <summary>
/// Objects positioned with a local y of 10000 are parked off screen and count as hidden throughout
/// this class.
/// </summary>
public class StoreMessageMg : MonoBehaviour
{
	// base Trans
	[HideInInspector]
	public Transform
		FalseTrans;

	/// <summary>
	/// Sprite transform of the Yes button, found under "Button/True" in Start and moved for each
	/// message type.
	/// </summary>
	[HideInInspector]
	public Transform
		TrueTrans;

	/// <summary>
	/// First message line, shown for every type, with its scale set to 14 for Korean and 20 for
	/// other languages.
	/// </summary>
	[HideInInspector]
	public Transform
		MessageTrans1;

	/// <summary>
	/// Second message line, placed at y -41.5 or -43 for the limit messages (types 5 to 7) and
	/// parked at y 10000 for every other type.
	/// </summary>
	[HideInInspector]
	public Transform
		MessageTrans2;

	public UILabel
		MessageBase1;
	public UILabel
		MessageBase2;

	public UISprite
		TrueBase;
	public UISprite
		FlaseBase;

	[HideInInspector]
	public Transform
		MeesageBgTrans;

	/// <summary>
	/// Background sprite whose y scale is 23 for one-line messages and 40 for the two-line limit
	/// messages.
	/// </summary>
	public UISprite
		MeesageBgBase;

	/// <summary>
	/// Touch area for the No button, kept at the same position as FalseTrans so a tap lands where
	/// the sprite is drawn.
	/// </summary>
	[HideInInspector]
	public Transform
		FalseTouchTrans;

	[HideInInspector]
	public Transform
		TrueTouchTrans;

	/// <summary>
	/// Update polls the Check flag and clears it after handling, so each tap is acted on once.
	/// </summary>
	[HideInInspector]
	public TouchCheck
		FalseTouchCheck;

	[HideInInspector]
	public TouchCheck
		TrueTouchCheck;

	// False and Ture Button Check
	public int
		MessageType;
	// button type

	public bool
		ApplyTestMessage;

	/// <summary>
	/// Message type shown when ApplyTestMessage is set, for example from the Inspector.
	/// </summary>
	public int
		TestMessageType;

	/// <summary>
	/// Result of the last Yes/No tap: 1 for types 11, 1 and 9 and other unlisted types, 2 for No on
	/// most types and for Yes on types 2 and 3, and 0 for Yes on type 8 or No on type 10.
	/// </summary>
	public int
		TrueCheck;

	// Page Base Script
	public CatalogMg
		CatalogMgBase;

	/// <summary>
	/// Driven only when Yes is tapped on types 2 and 3, to jump to another store page.
	/// </summary>
	public SubCatalogMg
		SubCatalogMgBase;

	/// <summary>
	/// Receives Update_ButtonCheck(1) when Yes is tapped on the type 11 message.
	/// </summary>
	[HideInInspector]
	public ExternalButtonMg
		ButtonMg;

	// Use this for initialization
	void Start ()
	{
		// Opens the input gate, so the back key and sub-catalog clicks work before any message has
		// been shown.
		PlayerPrefs.SetInt ("StoreTouch", 1);
		// Looked up by exact object name. If "01 Button" is missing, Find returns null and this
		// line throws.
		ButtonMg = GameObject.Find ("01 Button").GetComponent ("ExternalButtonMg") as ExternalButtonMg;

		Transform _Button = transform.Find ("Button");
		FalseTrans = _Button.Find ("False");
		TrueTrans = _Button.Find ("True");
		FlaseBase = FalseTrans.GetComponent ("UISprite") as UISprite;
		TrueBase = TrueTrans.GetComponent ("UISprite") as UISprite;

		FalseTouchTrans = _Button.Find ("False_TouchCheck");
		FalseTouchCheck = FalseTouchTrans.GetComponent ("TouchCheck") as TouchCheck;

		TrueTouchTrans = _Button.Find ("True_TouchCheck");
		TrueTouchCheck = TrueTouchTrans.GetComponent ("TouchCheck") as TouchCheck;

		Transform _Label = transform.Find ("Label");
		MeesageBgTrans = _Label.transform.Find ("_bg");
		MeesageBgBase = MeesageBgTrans.GetComponent ("UISprite") as UISprite;

		// No tap has happened yet, so the result starts at 0.
		TrueCheck = 0;

		MessageTrans1 = _Label.Find ("Message_#1");
		MessageBase1 = MessageTrans1.GetComponent ("UILabel") as UILabel;

		MessageTrans2 = _Label.Find ("Message_#2");
		MessageBase2 = MessageTrans2.GetComponent ("UILabel") as UILabel;

		CatalogMgBase = GameObject.Find ("02 Catalog").GetComponent ("CatalogMg") as CatalogMg;
		SubCatalogMgBase = GameObject.Find ("03 SUB_Catalog").GetComponent ("SubCatalogMg") as SubCatalogMg;

		// 국가어에 따른 폰트 적용
		switch (Application.systemLanguage) {
			// Only Korean gets the Korean font. English and every other language share the Latin
			// font, matching the English text chosen in Update_MessageType.
			case SystemLanguage.Korean:
				MessageBase1.font = Resources.Load ("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				MessageBase2.font = Resources.Load ("font/koreaFont/kor52_font", typeof(UIFont)) as UIFont;
				break;
			case SystemLanguage.English:
				MessageBase1.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				MessageBase2.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				break;
			default:
				MessageBase1.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				MessageBase2.font = Resources.Load ("font/bebas_alphabet/bebas_alphabet", typeof(UIFont)) as UIFont;
				break;
		}
	}

	// 출력 갱신
	public void Update_MessageShow (bool _show)
	{
		// 메시지 출력이 True일 경우
		if (_show) {
			// Brings the panel into view at a fixed local position, with z -20 so it sits apart
			// from the store page on that axis.
			transform.localPosition = new Vector3 (0, 30, -20);
		}
		// 메시지 출력이 False일 경우
		else {
			// Hides the panel by moving it rather than deactivating it. This keeps this
			// component's Update running, so the back key and test trigger can still open it.
			transform.localPosition = new Vector3 (0, 10000, 0);
		}
	}
	// 메시지 종류에 따른 내용 및 버튼 갱신
	public void Update_MessageType (int _Type)
	{
		// Stored before the branches so Update can pick the Yes/No result. A value outside 1 to 11
		// is stored but changes nothing on screen.
		MessageType = _Type;
		// 물품 구매 여부 선택 메시지
		if (_Type == 1) {
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "이 상품을 구매하시겠습니까?";
					// Korean text uses scale 14 and Latin text uses 20. Every type repeats this
					// pair.
					MessageTrans1.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "REALLY WANT TO BUY THIS?";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "REALLY WANT TO BUY THIS?";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, 10000, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (-55.24f, -64, -1);
			// Two-button layout: No on the left at x -55.24 and Yes on the right at x 101.7, both
			// at y -64.
			FalseTouchTrans.localPosition = new Vector3 (-55.24f, -64, -1);
			TrueTrans.localPosition = new Vector3 (101.7f, -64, -1);
			TrueTouchTrans.localPosition = new Vector3 (101.7f, -64, -1);

			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 23, MeesageBgTrans.localScale.z);

			// Closes the input gate while the question is up, which stops sub-catalog clicks and
			// the back key until a button is tapped.
			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
		// 골드 부족 메시지
		else if (_Type == 2) {
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "골드가 부족하여 구매할 수 없습니다!!";
					MessageTrans1.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "NOT ENOUGH GOLDS!!";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "NOT ENOUGH GOLDS!!";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, 10000, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (-55.24f, -64, -1);
			FalseTouchTrans.localPosition = new Vector3 (-55.24f, -64, -1);
			TrueTrans.localPosition = new Vector3 (101.7f, -64, -1);
			TrueTouchTrans.localPosition = new Vector3 (101.7f, -64, -1);

			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 23, MeesageBgTrans.localScale.z);

			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
		// 펀드가 부족에 대한 메시시지
		else if (_Type == 3) {
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "펀드가 부족하여 구매할 수 없습니다!!";
					MessageTrans1.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "NOT ENOUGH FUNDS!!";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "NOT ENOUGH FUNDS!!";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, 10000, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (-55.24f, -64, -1);
			FalseTouchTrans.localPosition = new Vector3 (-55.24f, -64, -1);
			TrueTrans.localPosition = new Vector3 (101.7f, -64, -1);
			TrueTouchTrans.localPosition = new Vector3 (101.7f, -64, -1);

			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 23, MeesageBgTrans.localScale.z);

			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
		// 훈장이 부족에 대한 메시시지
		else if (_Type == 4) {
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "훈장이 부족하여 구매할 수 없습니다!!";
					MessageTrans1.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "NOT ENOUGH MEDALS!!";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "NOT ENOUGH MEDALS!!";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, 10000, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (27, -64, -1);
			// Single-button layout: only No is shown, at x 27, and Yes with its touch area is
			// parked at y 10000.
			FalseTouchTrans.localPosition = new Vector3 (27, -64, -1);
			TrueTrans.localPosition = new Vector3 (101.7f, 10000, -1);
			TrueTouchTrans.localPosition = new Vector3 (101.7f, 10000, -1);

			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 23, MeesageBgTrans.localScale.z);

			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
		// 구매 제한에 대한 메시지 1
		else if (_Type == 5) {
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "더 이상 구매할 수 없습니다";
					MessageTrans1.localScale = new Vector3 (14, 14, 1);

					// Second line shows the limit for this type.
					MessageBase2.text = "제한 = 999,999,999";
					MessageTrans2.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "CAN NOT BU MORE";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);

					MessageBase2.text = "LIMIT = 999,999,999";
					MessageTrans2.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "CAN NOT BU MORE";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);

					MessageBase2.text = "LIMIT = 999,999,999";
					MessageTrans2.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, -41.5f, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (27f, -70, -1);
			// The button sits lower (y -70 instead of -64) to make room for the second line.
			FalseTouchTrans.localPosition = new Vector3 (27f, -70, -1);
			TrueTrans.localPosition = new Vector3 (101.7f, 10000, -1);
			TrueTouchTrans.localPosition = new Vector3 (101.7f, 10000, -1);

			// The taller background (40) covers both lines.
			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 40, MeesageBgTrans.localScale.z);

			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
		// 구매 제한에 대한 메시지 2
		else if (_Type == 6) {
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "더 이상 구매할 수 없습니다";
					MessageTrans1.localScale = new Vector3 (14, 14, 1);

					MessageBase2.text = "제한 = 99,999";
					MessageTrans2.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "CAN NOT BU MORE";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);

					MessageBase2.text = "LIMIT = 99,999";
					MessageTrans2.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "CAN NOT BU MORE";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);

					MessageBase2.text = "LIMIT = 99,999";
					MessageTrans2.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, -41.5f, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (27f, -70, -1);
			FalseTouchTrans.localPosition = new Vector3 (27f, -70, -1);
			TrueTrans.localPosition = new Vector3 (101.7f, 10000, -1);
			TrueTouchTrans.localPosition = new Vector3 (101.7f, 10000, -1);

			// Same layout as type 5. Only the limit text differs.
			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 40, MeesageBgTrans.localScale.z);

			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
			// 구매 제한에 대한 메시지 3
		else if (_Type == 7) {
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "더 이상 구매할 수 없습니다";
					MessageTrans1.localScale = new Vector3 (14, 14, 1);

					MessageBase2.text = "제한 = 999";
					MessageTrans2.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "CAN NOT BU MORE";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);

					MessageBase2.text = "LIMIT = 999";
					MessageTrans2.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "CAN NOT BU MORE";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);

					MessageBase2.text = "LIMIT = 999";
					MessageTrans2.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, -43, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (27f, -70, -1);
			FalseTouchTrans.localPosition = new Vector3 (27f, -70, -1);
			TrueTrans.localPosition = new Vector3 (101.7f, 10000, -1);
			TrueTouchTrans.localPosition = new Vector3 (101.7f, 10000, -1);

			// Type 7 places the second line at y -43 instead of -41.5 but keeps the other layout
			// values.
			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 40, MeesageBgTrans.localScale.z);

			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
			// 구매 성공에 대한 메시지
		else if (_Type == 8) {
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "구매가 완료 되었습니다";
					MessageTrans1.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "PURCHASE COMPLETE";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "PURCHASE COMPLETE";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, 10000, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (101.7f, 10000, -1);
			FalseTouchTrans.localPosition = new Vector3 (101.7f, 10000, -1);
			// The reverse single-button layout: only Yes is shown at x 27, and No is parked. This
			// lets the confirmation use the Yes path, which returns TrueCheck 0.
			TrueTrans.localPosition = new Vector3 (27f, -64, -1);
			TrueTouchTrans.localPosition = new Vector3 (27f, -64, -1);

			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 23, MeesageBgTrans.localScale.z);
			// 터치 비활성화
			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
			// 고속 충전에 대한 메시지
		else if (_Type == 9) {
			// 물품 구매 여부 선택 메시지
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "이 상품을 구매하시겠습니까?";
					MessageTrans1.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "REALLY WANT TO BUY THIS?";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "REALLY WANT TO BUY THIS?";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, 10000, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (-55.24f, -64, -1);
			FalseTouchTrans.localPosition = new Vector3 (-55.24f, -64, -1);
			// Same screen as type 1. The difference shows up in Update, where Yes on type 9 leaves
			// StoreTouch at 0.
			TrueTrans.localPosition = new Vector3 (101.7f, -64, -1);
			TrueTouchTrans.localPosition = new Vector3 (101.7f, -64, -1);

			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 23, MeesageBgTrans.localScale.z);
			// 터치 비활성화
			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
		// 서버 연결 불량에 대한 메시지
		else if (_Type == 10) {
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "서버와 연결이 불안정합니다";
					MessageTrans1.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					MessageBase1.text = "CAN NOT CONNECT TO SERVER";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "CAN NOT CONNECT TO SERVER";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, 10000, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (27, -64, -1);
			// Only No is offered, and Update maps No on type 10 to TrueCheck 0 rather than 2.
			FalseTouchTrans.localPosition = new Vector3 (27, -64, -1);
			TrueTrans.localPosition = new Vector3 (101.7f, 10000, -1);
			TrueTouchTrans.localPosition = new Vector3 (101.7f, 10000, -1);

			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 23, MeesageBgTrans.localScale.z);
			// 터치 비활성화
			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
			// 메인으로 이동
		else if (_Type == 11) {
			// 국가어 적용
			switch (Application.systemLanguage) {
				case SystemLanguage.Korean:
					MessageBase1.text = "메인화면으로 이동합니까?";
					MessageTrans1.localScale = new Vector3 (14, 14, 1);
					break;
				case SystemLanguage.English:
					// The prompt shown when the back key is pressed on the store.
					MessageBase1.text = "do you want to quit the game?";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
				default:
					MessageBase1.text = "do you want to quit the game?";
					MessageTrans1.localScale = new Vector3 (20, 20, 1);
					break;
			}
			// 출력 내용 변경
			// 두번째 메시지 위치 변경
			MessageTrans2.localPosition = new Vector3 (MessageTrans2.localPosition.x, 10000, MessageTrans2.localPosition.z);

			// 버튼 출력 위치 변경
			FalseTrans.localPosition = new Vector3 (-55.24f, -64, -1);
			FalseTouchTrans.localPosition = new Vector3 (-55.24f, -64, -1);
			TrueTrans.localPosition = new Vector3 (101.7f, -64, -1);
			// Yes here leads to ButtonMg.Update_ButtonCheck(1) in Update.
			TrueTouchTrans.localPosition = new Vector3 (101.7f, -64, -1);

			MeesageBgTrans.localScale = new Vector3 (MeesageBgTrans.localScale.x, 23, MeesageBgTrans.localScale.z);
			// 터치 비활성화
			PlayerPrefs.SetInt ("StoreTouch", 0);
		}
	}

	// No처리 클래스
	public void Process_False ()
	{
		// 구매 물품 여부

		// 보유 물품 부족
		if (MessageType == 1) {
		} else if (MessageType == 2) {
		} else if (MessageType == 3) {
		} else if (MessageType == 4) {
		}
	}

	// Yes처리 클래스
	public void Process_True ()
	{
		// 구매 물품 여부

		// 보유 물품 부족
		if (MessageType == 1) {
		} else if (MessageType == 2) {
		} else if (MessageType == 3) {
		} else if (MessageType == 4) {
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// 뒤로 가기 땨를 경우
		if (PlayerPrefs.GetInt ("StoreTouch") == 1) {
			// GetKey is true on every frame the key is held. Update_MessageType(11) sets
			// StoreTouch to 0, so the prompt is built only once per press.
			if (Input.GetKey (KeyCode.Escape)) {
				Update_MessageType (11);
				Update_MessageShow (true);
			}
		}
		// 일정 시간 후 연계 처리
		if (ApplyTestMessage) {
			// Cleared first so the test message fires once per setting of the flag.
			ApplyTestMessage = false;
			Update_MessageType (TestMessageType);
			Update_MessageShow (true);
		}

		// No 터치시
		if (FalseTouchCheck.Check) {
			// Cleared before anything else so the same tap is not handled again next frame.
			FalseTouchCheck.Check = false;
			Update_MessageShow (false);
			// 서버 에러일경우
			if (MessageType == 10) {
				// For the server-error message, No returns result 0. All other types return 2.
				TrueCheck = 0;
			}
			// 그 외는
			else {
				TrueCheck = 2;
			}
			// Dismissing with No always reopens store input.
			PlayerPrefs.SetInt ("StoreTouch", 1);
		}
		// Yes 터치시
		if (TrueTouchCheck.Check) {
			// Checked after the No branch, so if both flags are set in one frame, TrueCheck and
			// StoreTouch end up with the Yes values.
			TrueTouchCheck.Check = false;
			Update_MessageShow (false);
			// 홈으로 나갈경우
			if (MessageType == 11) {
				// Yes on the leave-store prompt returns 1 and forwards code 1 to the external
				// button manager.
				TrueCheck = 1;
				ButtonMg.Update_ButtonCheck (1);
			}
			// 구매 완료일 경우
			else if (MessageType == 8) {
				TrueCheck = 0;
			}
				// 자원 부족일 경우
			else if (MessageType == 2) {
				// Yes on type 2 switches the catalog to page 3, the sub-menu to 3 and its click
				// index to 1, then returns 2.
				CatalogMgBase.Update_SelectCatalog (3);
				SubCatalogMgBase.Update_SubMenuIndex (3);
				SubCatalogMgBase.Update_ClickIndex (1);
				TrueCheck = 2;
			} else if (MessageType == 3) {
				// Type 3 makes the same page switch as type 2 but leaves the sub-menu click index
				// unchanged.
				CatalogMgBase.Update_SelectCatalog (3);
				SubCatalogMgBase.Update_SubMenuIndex (3);
				TrueCheck = 2;
			} else {
				// Any other type, including 1, 4 to 7, 9 and 10, returns 1.
				TrueCheck = 1;
			}
			// Example: Yes on type 9 gives TrueCheck 1, so StoreTouch stays 0 and store input
			// remains blocked. Yes on type 1 also gives 1 but reopens input with StoreTouch 1.
			if (TrueCheck == 1 && MessageType == 9) {
				PlayerPrefs.SetInt ("StoreTouch", 0);
			} else {
				PlayerPrefs.SetInt ("StoreTouch", 1);
			}
		}
	}
}
