using UnityEngine;

// 초기화를 담당하는 Script
public class InAppMG2 : MonoBehaviour 
{
    // 구글의 인앱 프로젝트에 등록되어있는 Public Key (개인마다 다름)
    public string ProjectKey;
    
	// Use this for initialization
	void Start () 
	{
    	// 구글의 인앱 프로젝트에 등록되어있는 Public Key (개인마다 다름)
    	ProjectKey = "your public key from the Android developer portal here";
    	
    	// 구글의 인앱 프로젝트 초기화
    	GoogleIAB.init( ProjectKey );
	}
}
