/*
 * Passes hits on the monster's body to its MonsterStatusScript, tagged "Body" so they differ from
 * the "Head" hits sent by MonsterHeadScript, and sets canMove back to true.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class MonsterBodyScript : MonoBehaviour {
	
	private List<Transform> transforms;
	private MonsterStatusScript monsterStatus;
	public GameObject Monster;
	private bool canMove = true;
	// Use this for initialization
	void Start () {
		monsterStatus = Monster.GetComponent<MonsterStatusScript>();
		transforms = new List<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		if (transforms.Count <= 0)
			monsterStatus.canMove = true;
	}
	public void Shoot(int Damage){
		monsterStatus.Hit("Body", Damage);
	}
	public void DeleteTransformItem(Transform other){
		monsterStatus.canMove = true;
	}
}
