using UnityEngine;

public class MonsterHeadScript : MonoBehaviour {
	private MonsterStatusScript monsterStatus;
	public GameObject Monster;
	// Use this for initialization
	void Start () {
		monsterStatus = Monster.GetComponent<MonsterStatusScript>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Shoot(int Damage){
		// Head hits reach MonsterStatusScript.Hit tagged "Head".
		monsterStatus.Hit("Head", Damage);
	}
}
