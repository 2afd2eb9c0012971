/*
 * Holds four gun display objects and their gun_test components, and forwards activation, image,
 * animation-speed and fire calls to one of them chosen by type name. The names matched are
 * "HANDGUN", "SHOTGUN", "SNIPERRIFLE" and "AUTOMATIC". SelectWeapon stores the chosen name, which
 * EnableWeapon and Fire then use. Names that match none of these fall back to the handgun.
 */
using UnityEngine;

public class GunObjMgrScript : MonoBehaviour {

	public GameObject HANDGUNObj;
	public GameObject ShotgunObj;
	public GameObject SniperObj;
	public GameObject AUTOMATICObj;

	public gun_test HANDGUN;
	public gun_test Shotgun;
	public gun_test Sniper;
	public gun_test AUTOMATIC;

	private string selectedGun;

	void Awake()
	{
		// Overwrites the four gun_test fields from their objects, so anything assigned to these
		// fields in the Inspector is replaced.
		HANDGUN = HANDGUNObj.GetComponent<gun_test>();
		Shotgun = ShotgunObj.GetComponent<gun_test>();
		Sniper = SniperObj.GetComponent<gun_test>();
		AUTOMATIC = AUTOMATICObj.GetComponent<gun_test>();
	}

	void Start()
	{
		// Every gun starts hidden until SelectWeapon or SetWeapon activates one.
		HANDGUNObj.SetActiveRecursively(false);
		ShotgunObj.SetActiveRecursively(false);
		SniperObj.SetActiveRecursively(false);
		AUTOMATICObj.SetActiveRecursively(false);
	}
	
	void Update () {

	}

	/// <summary>
	/// name picks the object to show and is stored for EnableWeapon and Fire, and gunName is passed
	/// to that gun's SetImage. Any other name shows the handgun, skips SetImage and stores
	/// "HANDGUN".
	/// </summary>
	public void SelectWeapon(string name, string gunName)
	{
		selectedGun = name;
		HANDGUNObj.SetActiveRecursively(false);
		ShotgunObj.SetActiveRecursively(false);
		SniperObj.SetActiveRecursively(false);
		AUTOMATICObj.SetActiveRecursively(false);
		switch (name)
		{
		case ("HANDGUN"):
			HANDGUNObj.SetActiveRecursively(true);
			HANDGUN.SetImage(gunName);
		break;
		case ("SHOTGUN"):
			ShotgunObj.SetActiveRecursively(true);
			Shotgun.SetImage(gunName);
		break;
		case ("SNIPERRIFLE"):
			SniperObj.SetActiveRecursively(true);
			Sniper.SetImage(gunName);
		break;
		case ("AUTOMATIC"):
			AUTOMATICObj.SetActiveRecursively(true);
			AUTOMATIC.SetImage(gunName);
		break;
		default:
			HANDGUNObj.SetActiveRecursively(true);
			selectedGun = "HANDGUN";
		break;
		}
	}

	/// <summary>
	/// Acts only on the gun stored by the last SelectWeapon. Before any selection selectedGun is
	/// null, so the default case acts on the handgun.
	/// </summary>
	public void EnableWeapon(bool isAble)
	{
		switch (selectedGun)
		{
		case ("HANDGUN"):
			HANDGUNObj.SetActiveRecursively(isAble);
			break;
		case ("SHOTGUN"):
			ShotgunObj.SetActiveRecursively(isAble);
			break;
		case ("SNIPERRIFLE"):
			SniperObj.SetActiveRecursively(isAble);
			break;
		case ("AUTOMATIC"):
			AUTOMATICObj.SetActiveRecursively(isAble);
			break;
		default:
			HANDGUNObj.SetActiveRecursively(isAble);
			break;
		}
	}

	public void Fire()
	{
		switch (selectedGun)
		{
		case ("HANDGUN"):
			HANDGUN.Fire();
			break;
		case ("SHOTGUN"):
			Shotgun.Fire();
			break;
		case ("SNIPERRIFLE"):
			Sniper.Fire();
			break;
		case ("AUTOMATIC"):
			AUTOMATIC.Fire();
			break;
		// An unrecognised or null selection does not fire. It shows the handgun and selects it, so
		// the next call fires the handgun.
		default:
			HANDGUNObj.SetActiveRecursively(true);
			selectedGun = "HANDGUN";
			break;
		}
	}

	public void SetAnimationSpeed(string name, float speed)
	{
		switch (name)
		{
		case ("HANDGUN"):
			HANDGUN.SetAnimationSpeed(speed);
			break;
		case ("SHOTGUN"):
			Shotgun.SetAnimationSpeed(speed);
			break;
		case ("SNIPERRIFLE"):
			Sniper.SetAnimationSpeed(speed);
			break;
		case ("AUTOMATIC"):
			AUTOMATIC.SetAnimationSpeed(speed);
			break;
		default:
			HANDGUN.SetAnimationSpeed(speed);
			break;
		}
	}

	/// <summary>
	/// Shows the named gun without hiding the others and without changing the stored selection used
	/// by Fire and EnableWeapon.
	/// </summary>
	public void SetWeapon(string name)
	{
		switch (name)
		{
		case ("HANDGUN"):
			HANDGUNObj.SetActiveRecursively(true);
			break;
		case ("SHOTGUN"):
			ShotgunObj.SetActiveRecursively(true);
			break;
		case ("SNIPERRIFLE"):
			SniperObj.SetActiveRecursively(true);
			break;
		case ("AUTOMATIC"):
			AUTOMATICObj.SetActiveRecursively(true);
			break;
		default:
			HANDGUNObj.SetActiveRecursively(true);
			break;
		}
	}
}
