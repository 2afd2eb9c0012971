/*
 * Fills an item board with two columns of labels: the item's current level and value, and its next
 * level and value. UpdateItem stores both items, then Update_Data writes the current column,
 * writes or blanks the next column, and picks the extra widgets from the item's option.
 * Percent-based options show the percent sign. Bullet and reload options hide the level and number
 * labels and show a localized word instead. Widgets are hidden either by zero alpha or by moving
 * them far off along y. Start must have run before UpdateItem, because it builds and fills both
 * columns' widget sets.
 */
using UnityEngine;

[System.Serializable]
public class ItemsData
{
	/// <summary>
	/// Widget set for one column. The ItemLebel fields are filled only for CurrentMg.
	/// </summary>
	public Transform LavelLabelTran;
	public Transform LavelNumsTrans;
	public Transform NumsTrans;
	public Transform PlusTran;
	public Transform ItemLebelTrans;
	public Transform ItemDataTrans;
	public Transform PercentTrans;
	
	public UILabel LavelLabelBase;
	public UILabel LavelNumsBase;
	public UILabel NumsBase;
	public UILabel PlusBase;
	public UISprite ItemLebelBase;
	public UILabel ItemDataBase;
	public UILabel PercentBase;
}


public class Items_BoabrdMg : MonoBehaviour
{
	public  ItemsData   CurrentMg;
	public  ItemsData   NextMg;
	
	public  CItems      NowItem;
	public CItems      NextItem;
	
	/// <summary>
	/// Level and value that the test flags push to the labels.
	/// </summary>
	public int    nLabel;
	public int    nNum;
	public bool   NextFalse;
	
	/// <summary>
	/// When either flag is set, Update rewrites the matching column every frame and overrides what
	/// UpdateItem showed.
	/// </summary>
	public bool TestUpLevel;
	public bool TestCurrentLevel;
	
	void Update()
	{
		if(TestCurrentLevel)
		{
			Process_CurrentLevel(nLabel,nNum);
		}
		if(TestUpLevel)
		{
			Process_UpLevel(nLabel,nNum);
		}
	}
	
	/// <summary>
	/// Replaces any ItemsData assigned in the inspector with new instances, then fills them from
	/// the "Current", "Next" and "_background" children. A missing child makes the following
	/// GetComponent calls fail.
	/// </summary>
	void Start()
	{
		CurrentMg = new ItemsData();
		NextMg    = new ItemsData();
		
		Transform parent = transform.Find("Current");
		//current
		CurrentMg.LavelLabelTran = parent.Find("Level_Label");
		CurrentMg.LavelLabelBase = CurrentMg.LavelLabelTran.GetComponent("UILabel") as UILabel;
		
		CurrentMg.LavelNumsTrans = parent.Find("Level_Nums");
		CurrentMg.LavelNumsBase  = CurrentMg.LavelNumsTrans.GetComponent("UILabel") as UILabel;
		
		CurrentMg.NumsTrans = parent.Find("Nums");
		CurrentMg.NumsBase  = CurrentMg.NumsTrans.GetComponent("UILabel") as UILabel;
		
		CurrentMg.PlusTran = parent.Find("plus");
		CurrentMg.PlusBase  = CurrentMg.PlusTran.GetComponent("UILabel") as UILabel;
		
		CurrentMg.ItemDataTrans = parent.Find("Item_Data");
		CurrentMg.ItemDataBase  = CurrentMg.ItemDataTrans.GetComponent("UILabel") as UILabel;
		
		CurrentMg.PercentTrans = parent.Find("Percent");
		CurrentMg.PercentBase  = CurrentMg.PercentTrans.GetComponent("UILabel") as UILabel;
		
		//Next
		parent = transform.Find("Next");
		NextMg.LavelLabelTran = parent.Find("Level_Label");
		NextMg.LavelLabelBase = NextMg.LavelLabelTran.GetComponent("UILabel") as UILabel;
		
		NextMg.LavelNumsTrans = parent.Find("Level_Nums");
		NextMg.LavelNumsBase  = NextMg.LavelNumsTrans.GetComponent("UILabel") as UILabel;
		
		NextMg.NumsTrans = parent.Find("Nums");
		NextMg.NumsBase  = NextMg.NumsTrans.GetComponent("UILabel") as UILabel;
		
		NextMg.PlusTran = parent.Find("plus");
		NextMg.PlusBase  = NextMg.PlusTran.GetComponent("UILabel") as UILabel;
		
		NextMg.ItemDataTrans = parent.Find("Item_Data");
		NextMg.ItemDataBase  = NextMg.ItemDataTrans.GetComponent("UILabel") as UILabel;
		
		NextMg.PercentTrans = parent.Find("Percent");
		NextMg.PercentBase  = NextMg.PercentTrans.GetComponent("UILabel") as UILabel;
		
		//ItemBoard_Bg
		parent = transform.Find("_background");
		// Only the current column gets the item sprite, named after the item.
		CurrentMg.ItemLebelTrans = parent.Find("Item_Lebel");
		
		CurrentMg.ItemLebelBase  = CurrentMg.ItemLebelTrans.GetComponent("UISprite") as UISprite;
		
	}
	
	/// <summary>
	/// NextFalse is computed from the NextItem held before this call, so it reports whether the
	/// previous item had no next level.
	/// </summary>
	public void UpdateItem(CItems _now, CItems _next)
	{
		NowItem = _now;
		NextFalse = false;
		if(NextItem == null)
		{
			NextFalse = true;
		}
		NextItem = _next;
		Update_Data();
	}
	
	/// <summary>
	/// A null NextItem blanks the next column instead of filling it.
	/// </summary>
	public void Update_Data()
	{
		//current
		Process_CurrentLevel(NowItem.m_Level , NowItem.m_value);
		CurrentMg.ItemLebelBase.spriteName = NowItem.m_Name;
		
		//next
		if(NextItem == null)
		{
			Process_NextItemBlank();
		}
		else
		{
			Process_UpLevel(NextItem.m_Level,NextItem.m_value);
		}
		
		// Must follow Process_CurrentLevel. For bullet and reload items, Show_ItemData re-blanks
		// the current labels that the step above made visible.
		Update_ItemBoardData();
	}
	
	/// <summary>
	/// Hides by moving the label to y 10000 rather than disabling it. With no next item, only the
	/// current percent is shown.
	/// </summary>
	void Show_Percent(bool _check)
	{
		if(_check)
		{
			CurrentMg.PercentTrans.localPosition = new Vector3(CurrentMg.PercentTrans.localPosition.x,-3f,CurrentMg.PercentTrans.localPosition.z);
			
			if(NextItem != null)
			{
				NextMg.PercentTrans.localPosition    = new Vector3(NextMg.PercentTrans.localPosition.x,-3f,NextMg.PercentTrans.localPosition.z);
			}
			else
			{
				NextMg.PercentTrans.localPosition    = new Vector3(NextMg.PercentTrans.localPosition.x,10000f,NextMg.PercentTrans.localPosition.z);
			}
		}
		else
		{
			CurrentMg.PercentTrans.localPosition = new Vector3(CurrentMg.PercentTrans.localPosition.x,10000f,CurrentMg.PercentTrans.localPosition.z);
			NextMg.PercentTrans.localPosition    = new Vector3(NextMg.PercentTrans.localPosition.x,10000f,NextMg.PercentTrans.localPosition.z);
		}
	}
	
	/// <summary>
	/// The label first shows _name itself. Only "Auto_Reload_data" and "Infinit_Bullet_data" are
	/// replaced with a localized word. It then hides the level and number labels and forces the
	/// data label opaque.
	/// </summary>
	void Show_ItemData(bool _check, string _name)
	{
		if(_check)
		{
			CurrentMg.ItemDataBase.text = _name;
			
			switch(_name)
			{
			case "Auto_Reload_data":
				switch(Application.systemLanguage)
				{
				case SystemLanguage.Korean :
					CurrentMg.ItemDataBase.font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
					CurrentMg.ItemDataBase.text = "자동";
					CurrentMg.ItemDataTrans.localScale = new Vector3(14f,14f,1f);
					break;
					
				case SystemLanguage.English :
					CurrentMg.ItemDataBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
					CurrentMg.ItemDataBase.text = "AUTO";
					CurrentMg.ItemDataTrans.localScale = new Vector3(18f,18f,1f);
					break;
					
				default :
					CurrentMg.ItemDataBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
					CurrentMg.ItemDataBase.text = "AUTO";
					break;
				}
				break;
				
			case "Infinit_Bullet_data" :
				switch(Application.systemLanguage)
				{
				case SystemLanguage.Korean :
					CurrentMg.ItemDataBase.font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
					CurrentMg.ItemDataBase.text = "무한";
					CurrentMg.ItemDataTrans.localScale = new Vector3(14f,14f,1f);
					break;
					
				case SystemLanguage.English :
					CurrentMg.ItemDataBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
					CurrentMg.ItemDataBase.text = "Infinit";
					CurrentMg.ItemDataTrans.localScale = new Vector3(18f,18f,1f);
					break;
					
				default :
					CurrentMg.ItemDataBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
					CurrentMg.ItemDataBase.text = "Infinit";
					CurrentMg.ItemDataTrans.localScale = new Vector3(18f,18f,1f);
					break;
				}
				break;
			}
			
			
			// Centres the word at y -1.5 and borrows z from the percent label.
			CurrentMg.ItemDataTrans.localPosition = new Vector3(0f,-1.5f,CurrentMg.PercentTrans.localPosition.z);
			Process_NowItemBlank();
			CurrentMg.ItemDataBase.color = new Color(CurrentMg.ItemDataBase.color.r,CurrentMg.ItemDataBase.color.g,CurrentMg.ItemDataBase.color.b,1f);
			
			// With no next item, the next column's data label is not touched.
			if(NextItem != null)
			{
				NextMg.ItemDataBase.text = _name;
				
				switch(_name)
				{
				case "Auto_Reload_data":
					switch(Application.systemLanguage)
					{
					case SystemLanguage.Korean :
						NextMg.ItemDataBase.font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
						NextMg.ItemDataBase.text = "자동";
						NextMg.ItemDataTrans.localScale = new Vector3(14f,14f,1f);
						break;
						
					case SystemLanguage.English :
						NextMg.ItemDataBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
						NextMg.ItemDataBase.text = "AUTO";
						NextMg.ItemDataTrans.localScale = new Vector3(18f,18f,1f);
						break;
						
					default :
						NextMg.ItemDataBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
						NextMg.ItemDataBase.text = "AUTO";
						NextMg.ItemDataTrans.localScale = new Vector3(18f,18f,1f);
						break;
					}
					break;
					
				case "Infinit_Bullet_data" :
					switch(Application.systemLanguage)
					{
					case SystemLanguage.Korean :
						NextMg.ItemDataBase.font = Resources.Load("font/koreaFont/kor52_font",typeof(UIFont)) as UIFont;
						NextMg.ItemDataBase.text = "무한";
						NextMg.ItemDataTrans.localScale = new Vector3(14f,14f,1f);
						break;
						
					case SystemLanguage.English :
						NextMg.ItemDataBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
						NextMg.ItemDataBase.text = "Infinit";
						NextMg.ItemDataTrans.localScale = new Vector3(18f,18f,1f);
						break;
						
					default :
						NextMg.ItemDataBase.font = Resources.Load("font/bebas_alphabet/bebas_alphabet",typeof(UIFont)) as UIFont;
						NextMg.ItemDataBase.text = "Infinit";
						NextMg.ItemDataTrans.localScale = new Vector3(18f,18f,1f);
						break;
					}
					break;
				}
				
				
				NextMg.ItemDataTrans.localPosition = new Vector3(0f,-1.5f,NextMg.PercentTrans.localPosition.z);
				Process_NextItemBlank();
				NextMg.ItemDataBase.color = new Color(NextMg.ItemDataBase.color.r,NextMg.ItemDataBase.color.g,NextMg.ItemDataBase.color.b,1f);
			}
		}
		else
		{
			// Both data labels are moved far off along y to hide them.
			CurrentMg.ItemDataTrans.localPosition = new Vector3(CurrentMg.PercentTrans.localPosition.x,10000f,CurrentMg.PercentTrans.localPosition.z);
			NextMg.ItemDataTrans.localPosition    = new Vector3(NextMg.PercentTrans.localPosition.x,100000f,NextMg.PercentTrans.localPosition.z);
		}
	}
	
	/// <summary>
	/// att, critical, headshot and money show the percent sign. bullet and reload show the data
	/// word. hp shows neither. For example, an item named "Auto_Reload" with the reload option
	/// builds the key "Auto_Reload_data", which appears as "AUTO" in English.
	/// </summary>
	void Update_ItemBoardData()
	{
		//Type
		switch(NowItem.m_Option)
		{
		case CItems.Option.att :			
			Show_Percent(true);
			Show_ItemData(false,NowItem.m_Name+"_data");
			break;
			
		case CItems.Option.bullet :
			Show_Percent(false);
			Show_ItemData(true,NowItem.m_Name+"_data");
			break;
			
		case CItems.Option.critical :
			Show_Percent(true);
			Show_ItemData(false,NowItem.m_Name+"_data");
			break;
			
		case CItems.Option.headshot :
			Show_Percent(true);
			Show_ItemData(false,NowItem.m_Name+"_data");
			break;
			
		case CItems.Option.hp :
			Show_Percent(false);
			Show_ItemData(false,NowItem.m_Name+"_data");
			break;
			
		case CItems.Option.money :
			Show_Percent(true);
			Show_ItemData(false,NowItem.m_Name+"_data");
			break;
			
		case CItems.Option.reload :
			Show_Percent(false);
			Show_ItemData(true,NowItem.m_Name+"_data");
			break;
		}
	}
	
	/// <summary>
	/// Alpha 0 hides these labels while keeping their text.
	/// </summary>
	void Process_NowItemBlank()
	{
		CurrentMg.LavelLabelBase.color = new Color(1f,1f,1f,0f);
		CurrentMg.LavelNumsBase.color  = new Color(1f,1f,1f,0f);
		CurrentMg.NumsBase.color       = new Color(1f,1f,1f,0f);
		CurrentMg.PlusBase.color       = new Color(1f,1f,1f,0f);
	}
	
	void Process_NextItemBlank()
	{
		NextMg.LavelLabelBase.color = new Color(1f,1f,1f,0f);
		NextMg.LavelNumsBase.color  = new Color(1f,1f,1f,0f);
		NextMg.NumsBase.color       = new Color(1f,1f,1f,0f);
		NextMg.PlusBase.color       = new Color(1f,1f,1f,0f);
	}
	
	/// <summary>
	/// Applies the same green as Process_UpLevel to the next column but leaves its text unchanged.
	/// </summary>
	void Process_DownLevel()
	{
		NextMg.LavelLabelBase.color = new Color(0.4f,0.97f,0.23f,1f);
		NextMg.LavelNumsBase.color  = new Color(0.4f,0.97f,0.23f,1f);
		NextMg.NumsBase.color       = new Color(0.4f,0.97f,0.23f,1f);
		NextMg.PlusBase.color       = new Color(0.4f,0.97f,0.23f,1f);
		NextMg.ItemDataBase.color   = new Color(0.4f,0.97f,0.23f,1f);
		NextMg.PercentBase.color    = new Color(0.4f,0.97f,0.23f,1f);
	}
	
	/// <summary>
	/// Makes the current column opaque white and writes the numbers. Level 3 with value 15 shows
	/// "3" and "15".
	/// </summary>
	void Process_CurrentLevel(int _Lavel, int _Num)
	{
		CurrentMg.LavelLabelBase.color = new Color(1f,1f,1f,1f);
		CurrentMg.LavelNumsBase.color  = new Color(1f,1f,1f,1f);
		CurrentMg.NumsBase.color       = new Color(1f,1f,1f,1f);
		CurrentMg.PlusBase.color       = new Color(1f,1f,1f,1f);
		
		CurrentMg.LavelNumsBase.text   = _Lavel.ToString();
		CurrentMg.NumsBase.text        = _Num.ToString();
	}
	
	/// <summary>
	/// Turns the whole next column opaque green, including the data and percent labels. Their
	/// positions are still decided by Show_ItemData and Show_Percent.
	/// </summary>
	void Process_UpLevel(int _Lavel, int _Num)
	{
		NextMg.LavelLabelBase.color = new Color(0.4f,0.97f,0.23f,1f);
		NextMg.LavelNumsBase.color  = new Color(0.4f,0.97f,0.23f,1f);
		NextMg.NumsBase.color       = new Color(0.4f,0.97f,0.23f,1f);
		NextMg.PlusBase.color       = new Color(0.4f,0.97f,0.23f,1f);
		NextMg.ItemDataBase.color   = new Color(0.4f,0.97f,0.23f,1f);
		NextMg.PercentBase.color    = new Color(0.4f,0.97f,0.23f,1f);
		
		NextMg.LavelNumsBase.text   = _Lavel.ToString();
		NextMg.NumsBase.text        = _Num.ToString();
	}
}
