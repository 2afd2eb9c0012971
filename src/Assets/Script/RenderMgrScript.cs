/*
 * Applies scene render settings read from the text resource
 * rendersettings/rendersetting_<name>_txt. LoadRenderSettings strips whitespace and splits the
 * text into key=value; entries, passing each to parseElement. parseElement sets fog color, fog
 * start and end distances, ambient light or skybox on RenderSettings. Keys match case-sensitively,
 * and unknown keys are ignored.
 */
using UnityEngine;


public class RenderMgrScript : MonoBehaviour {

	public struct RenderSettingNode{
	public Color fogColor;
	public float fogStart;
	public float fogEnd;
	public Color ambientLightColor;
	public string skyboxMat;
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//renderSetting 불러오기
	public void LoadRenderSettings(string name){

		RenderSettingNode temp;

		string header = string.Empty, data = string.Empty, current_data = string.Empty;


		// Resources.Load gives null for a missing asset, after which t.text throws, so name must
		// match an existing resource.
		TextAsset t = Resources.Load("rendersettings/rendersetting_" + name+"_txt" ) as TextAsset;
		string xml = t.text;

		for(int i = 0; i < xml.Length; i++)
		{
			// Newlines, tabs, spaces and carriage returns are all dropped, so values can hold no
			// spaces. For example "fogstart = 10 ;" gives header fogstart and data 10.
			if( xml[i] == '\n' || xml[i] == '\t' ||xml[i] == ' ' || xml[i] == '\r' ){
				continue;
			}
			// A ';' ends each entry, and text after the last ';' is never applied. An entry
			// without '=' reuses the previous header.
			if(xml[i] == ';'){
				data = current_data;
				
				current_data = string.Empty;
				parseElement(header, data);
				continue;
			}
			if(xml[i] == '='){
				header = current_data;
				current_data = "";
				continue;
			}
			
			//body
			current_data += xml[i];	
			
		}

	}//end of LoadRenderSettings

	//tag값에 따른 operation 실시
	public void parseElement(string header, string data){
		switch(header){
		case "fogcolor":
			
			//r,g,b 값 파싱해서 넣어줌.
			string sub_data = string.Empty;
			int fog_data = 0;
			Color c_fog = new Color();
			
			// Each channel must be followed by a comma, as in "0.5,0.6,0.7,1," which sets r, g, b
			// and a in that order. A channel with no trailing comma is dropped and stays 0 from
			// new Color(), and any fifth value is discarded by the default case.
			for(int i = 0; i < data.Length; i++){
				if ( data[i] == ','){
					switch(fog_data){
					case 0:
						c_fog.r = (float)System.Convert.ToDouble(sub_data, System.Globalization.CultureInfo.InvariantCulture);
						sub_data = string.Empty;
						break;
					case 1:
						c_fog.g = (float)System.Convert.ToDouble(sub_data, System.Globalization.CultureInfo.InvariantCulture);
						sub_data = string.Empty;
						break;
					case 2:
						c_fog.b = (float)System.Convert.ToDouble(sub_data, System.Globalization.CultureInfo.InvariantCulture);
						sub_data = string.Empty;
						break;						
					case 3:
						c_fog.a = (float)System.Convert.ToDouble(sub_data, System.Globalization.CultureInfo.InvariantCulture);
						sub_data = string.Empty;
						break;
					default:	//무한대 방지
						sub_data = string.Empty;
						break;
					}//end switch
					fog_data ++;
				}//end if
				else {
					sub_data+= data[i];
				}
			}//end for


			
			RenderSettings.fogColor = c_fog;;
			
			break;
		case "fogstart":
			// Invariant culture makes '.' the decimal separator whatever the device locale is.
			RenderSettings.fogStartDistance = (float)System.Convert.ToDouble(data, System.Globalization.CultureInfo.InvariantCulture) ;

			break;
		case "fogend":

			RenderSettings.fogEndDistance = (float)System.Convert.ToDouble(data, System.Globalization.CultureInfo.InvariantCulture);	
			break;
		case "ambientlightcolor":
			
			//r,g,b 값 파싱해서 넣어줌.
			Color c = new Color();
			string sub_data_ambi = string.Empty;
			int ambi = 0;
			// Same comma-terminated r,g,b,a format and rules as fogcolor.
			for(int i = 0; i < data.Length; i++){
				if ( data[i] == ','){
					switch(ambi){
					case 0:
						
						c.r = (float)System.Convert.ToDouble(sub_data_ambi, System.Globalization.CultureInfo.InvariantCulture) ;
						sub_data_ambi = string.Empty;
						break;
					case 1:
						c.g = (float)System.Convert.ToDouble(sub_data_ambi, System.Globalization.CultureInfo.InvariantCulture);
						sub_data_ambi = string.Empty;
						break;
					case 2:
						c.b = (float)System.Convert.ToDouble(sub_data_ambi, System.Globalization.CultureInfo.InvariantCulture);
						sub_data_ambi = string.Empty;
						break;						
					case 3:
						c.a = (float)System.Convert.ToDouble(sub_data_ambi, System.Globalization.CultureInfo.InvariantCulture);
						sub_data_ambi = string.Empty;
						break;
					default:
						sub_data_ambi = string.Empty;
						break;
					}//end switch
					ambi ++;
				}//end if
				else {
					sub_data_ambi += data[i];
				}
			}//end for
			RenderSettings.ambientLight = c;
			break;
		case "skybox":
			// data is used as a Resources path, and a missing or non-material asset leaves the
			// skybox null.
			RenderSettings.skybox = Resources.Load(data) as Material;
			break;

		}//end of switch(header)
	}//end of parseElement
	
	

}
