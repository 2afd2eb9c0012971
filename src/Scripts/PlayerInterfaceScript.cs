/*
 * Turns player input into aiming and shooting. On iOS and Android, a left-half touch drags the gun
 * image, the camera tilt and bulletPosition. A right-half touch on the bottom-right fire rect
 * fires. On other platforms the mouse aims and the left button fires. Shots cast rays from screen
 * points into the "3d" layer and pass the results to GameSystemMgrScript, which owns the guns,
 * ammo and reload flags read here through MyGuns[usePerkNumber, useGunNumber]. Nothing runs unless
 * the manager is in the "Play" state with monsters loaded.
 */
using UnityEngine;

public class PlayerInterfaceScript : MonoBehaviour {

    public Ray ray;
    /// <summary>
    /// Screen-space aim point in pixels, with the origin at the bottom left and z at 0. Fire shoots
    /// through it, and InitBulletPosition centres it.
    /// </summary>
    public Vector3 bulletPosition;

    /// <summary>
    /// StartPosition is where the current move touch began, and StartGunPosition is the gun image's
    /// screen position at that moment. Drags are applied relative to both.
    /// </summary>
    public Vector2 StartPosition;
    public Vector2 StartGunPosition;
    public Vector2 NowPosition;
    
    private Vector2 StartChangeWeaponButtonPosition;
    private bool WeaponChangeAction;

    /// <summary>
    /// Pixel offset added to the gun position to get the point actually shot, on both touch and PC.
    /// </summary>
    public float TargetPositionX;
    public float TargetPositionY;
    
    /// <summary>
    /// Pixel offset from the mouse to the gun image on PC, which is also added to the PC aim point.
    /// </summary>
    public float GunPostionX;
    public float GunPostionY;
	
    private IngameCameraController ingameCameraController;

    /// <summary>
    /// Each finger role, move or fire, is tied to one fingerId. A second finger in the same half is
    /// ignored until the first one lifts.
    /// </summary>
    private bool touch_move_down = false;
    private bool touch_button_down = false;

    private int gunTouchID = -1;
    private int etcTouchID = -1;

    private int touch_move_id = -1;
    private int touch_button_id = -1;

    private int i = 0;

    /// <summary>
    /// Cleared at the end of every Picking call, so each call starts with it false.
    /// </summary>
    private bool lastUpdateWasAHit;
    private RaycastHit lastHit;

    public float speed = 1.0f;
    private GameSystemMgrScript systemMgr;

    /// <summary>
    /// On PC this is true while the left mouse button is held with a non-handgun weapon, and it
    /// gives continuous fire every frame.
    /// </summary>
    private bool MouseRBtnState = false;

    private int useGunNumber;

    // Use this for initialization
    void Start()
    {
        ingameCameraController = GameObject.Find("Main Camera").GetComponent<IngameCameraController>();
        systemMgr = GameObject.Find("GameSystemMgr").GetComponent<GameSystemMgrScript>();
        // iPads double the drag speed. SensValue 0 gives 1 (2 on iPad), and SensValue 10 gives 4
        // (8 on iPad).
        if (iPhoneSettings.generation == iPhoneGeneration.iPad1Gen || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen 
            || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPadUnknown)
        {
            speed = (EasySave.loadInt("SensValue") / 10f * 3f + 1f) * 2f;
        }
        else
        {
            speed = EasySave.loadInt("SensValue") / 10f * 3f + 1f;
        }
        // Centres the aim point so that firing before any drag shoots mid-screen.
        InitBulletPosition();
    }

    // Update is called once per frame
    void Update()
    {
        // Skips all input while a level loads, outside the "Play" state, or before monsters are
        // loaded.
        if (Application.isLoadingLevel || systemMgr.GameState != "Play" || !systemMgr.respawnPointScript.IsMonsterLoaded)
        {
            return;
        }
        #region 모바일
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            //터치 개수
            int numTouches = Input.touchCount;

            for (i = 0; i < numTouches; ++i)
            {
                Touch touch = Input.GetTouch(i);

                int id = Input.GetTouch(i).fingerId;
                switch (touch.phase)
                {
                    //화면을 터치했을 때
					case TouchPhase.Began:
                        #region 화면을 터치했을 때
                        // In the right half, only a touch inside the fire rect fires, and only
                        // when no fire finger is already down. A touch exactly on the centre line
                        // is handled by neither half.
                        if (touch.position.x > Screen.width / 2)
                        {
                            //게임 조작 버튼
                            if (!touch_button_down)
                            {
                                foreach (Rect rectItem in systemMgr.GetUIRectList())
                                {
                                    // UI rects use GUI coordinates with y measured from the top,
                                    // so the touch y is flipped against Screen.height.
                                    if (touch.position.x > rectItem.x && (Screen.height - touch.position.y) > rectItem.y && touch.position.x < rectItem.width + rectItem.x && (Screen.height - touch.position.y) < rectItem.height + rectItem.y)
                                    {
                                        // Rect equality is exact, so this fires only when the
                                        // manager's list holds a rect with exactly these values:
                                        // one seventh of the width by one fifth of the height in
                                        // the bottom-right corner.
                                        if (new Rect(Screen.width - Screen.width / 7, Screen.height - Screen.height / 5, Screen.width / 7, Screen.height / 5) == rectItem)
                                        {
                                            touch_button_down = true;
                                            touch_button_id = id;
                                            // Runs before Fire so that an empty magazine asks for
                                            // a reload, or shows the reload message when no
                                            // reserve is left. Picking itself refuses to shoot
                                            // with an empty magazine.
                                            CheckSemiAutoReload();
                                            Fire();
                                        }
                                    }
                                }
                            }
                            
                        }
                        if (touch.position.x < Screen.width / 2)
                        {
                            // The first finger down in the left half becomes the move finger and
                            // records where the drag and the gun image started.
                            if (!touch_move_down)
                            {
                                touch_move_down = true;
                                touch_move_id = id;

                                StartPosition = touch.position;
                                Vector3 _temp = Camera.main.WorldToScreenPoint(systemMgr.GunTestImage.transform.position);
                                StartGunPosition.x = _temp.x;
                                StartGunPosition.y = _temp.y;
                            }
                        }
                        #endregion
                    break;
                    
                    //터치에서 손가락을 떼지 않고 움직이고 있을 때
                    case TouchPhase.Moved:
                    // Stationary is handled with Moved, so a held finger keeps re-applying the
                    // aim, and a held fire finger keeps firing.
                    case TouchPhase.Stationary:
                        #region 터치에서 손가락을 떼지 않고 움직이고 있을 때
                        if (touch_move_down && touch_move_id == id)
                        {
                                // The drag offset is scaled by sensitivity. A 100-pixel drag at
                                // speed 2.5 moves the gun 250 pixels.
                                NowPosition = (touch.position - StartPosition) * speed;
                                Vector3 tmpVector3;
                                Vector3 temp = Camera.main.WorldToScreenPoint(systemMgr.GunTestImage.transform.position);
                                tmpVector3.x = temp.x / Screen.width;
                                tmpVector3.y = temp.y / Screen.height;

                                // The gun position is kept as a screen fraction, with x held
                                // within 0.05–0.95 of the width and y within 0.1–1 of the height.
                                if ((StartGunPosition.x + NowPosition.x) / Screen.width > 0.05f && (StartGunPosition.x + NowPosition.x) / Screen.width < 0.95f)
                                {
                                    tmpVector3.x = (StartGunPosition.x + NowPosition.x) / Screen.width;
                                }
                                else if ((StartGunPosition.x + NowPosition.x) / Screen.width < 0.05f)
                                {
                                    tmpVector3.x = 0.05f;
                                }
                                else
                                {
                                    tmpVector3.x = 0.95f;
                                }
                                if ((StartGunPosition.y + NowPosition.y) / Screen.height > 0.1f && (StartGunPosition.y + NowPosition.y) / Screen.height < 1f)
                                {
                                    tmpVector3.y = (StartGunPosition.y + NowPosition.y) / Screen.height;
                                }
                                else if ((StartGunPosition.y + NowPosition.y) / Screen.height < 0.1f)
                                {
                                    tmpVector3.y = 0.1f;
                                }
                                else
                                {
                                    tmpVector3.y = 1f;
                                }

                                // Depth 1 puts the gun image one unit in front of the camera when
                                // it is converted back to world space.
                                tmpVector3.z = 1.0f;

                                temp.x = tmpVector3.x * Screen.width;
                                temp.y = tmpVector3.y * Screen.height;
                                temp.z = tmpVector3.z;
                                systemMgr.GunTestImage.transform.position = Camera.main.ScreenToWorldPoint(temp);
                                // The same clamped fractions drive the camera tilt.
                                ingameCameraController.SetTargetPos(tmpVector3);

                                // bulletPosition is the dragged gun position plus the target
                                // offset, clamped to the screen in pixels. For example, a gun at
                                // 300 with offset 50 gives 350, and any result below 0 becomes 0.
                                if (StartGunPosition.x + NowPosition.x + TargetPositionX > 0 && StartGunPosition.x + NowPosition.x + TargetPositionX < Screen.width)
                                {
                                    bulletPosition.x = StartGunPosition.x + NowPosition.x + TargetPositionX;
                                }
                                else if (StartGunPosition.x + NowPosition.x + TargetPositionX < 0)
                                {
                                    bulletPosition.x = 0;
                                }
                                else
                                {
                                    bulletPosition.x = Screen.width;
                                }
                                if (StartGunPosition.y + NowPosition.y + TargetPositionY > 0 && StartGunPosition.y + NowPosition.y + TargetPositionY < Screen.height)
                                {
                                    bulletPosition.y = StartGunPosition.y + NowPosition.y + TargetPositionY;
                                }
                                else if (StartGunPosition.y + NowPosition.y + TargetPositionY < 0)
                                {
                                    bulletPosition.y = 0;
                                }
                                else
                                {
                                    bulletPosition.y = Screen.height;
                                }
                                bulletPosition.z = 0;
                        }
                        else if (touch_button_down && touch_button_id == id)
                        {
                                // A held fire finger keeps firing every frame for every weapon
                                // except the handgun, which fires once per tap.
                                if (systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunType != CGun.GunType.HANDGUN)
                                {
                                    Fire();
                                }
                        }
                        #endregion
                    break;
                    
                    //touch가 OS로부터 cancel 되었을 때
					case TouchPhase.Ended:
					case TouchPhase.Canceled:
                        #region touch가 OS로부터 cancel 되었을 때
                        // Lifting a finger frees only the role it held, and the other finger keeps
                        // its role.
                        if (touch_move_down)
                        {
                            if (touch_move_id == id)
                            {
                                touch_move_down = false;
                                touch_move_id = -1;
                            }
                        }
                        if (touch_button_down)
                        {
                            if (touch_button_id == id)
                            {
                                touch_button_down = false;
                                touch_button_id = -1;
                            }
                        }
                        #endregion
                    break;
                }
            }
        }
        #endregion
        #region PC
        if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)
        {
            Vector3 temp;

            // temp is the aim as a 0–1 fraction for the camera tilt. temp2 is the same point in
            // pixels at depth 1 for the gun image. Unlike the touch path, neither is clamped.
            temp.x = (Input.mousePosition.x + GunPostionX) / Screen.width;
            temp.y = (Input.mousePosition.y + GunPostionY) / Screen.height;
            temp.z = 1.0f;

            Vector3 temp2;
            temp2.x = Input.mousePosition.x + GunPostionX;
            temp2.y = Input.mousePosition.y + GunPostionY;
            temp2.z = 1.0f;

            systemMgr.GunTestImage.transform.position = Camera.main.ScreenToWorldPoint(temp2);
            ingameCameraController.SetTargetPos(temp);

            if (Input.GetMouseButtonDown(0))
            {
                // A click on any UI rect is not a shot, and it also ends this frame's Update
                // early, which skips the held-fire block below.
                foreach (Rect rectItem in systemMgr.GetUIRectList())
                {
                    if (Input.mousePosition.x > rectItem.x && (Screen.height - Input.mousePosition.y) > rectItem.y && Input.mousePosition.x < rectItem.width + rectItem.x && (Screen.height - Input.mousePosition.y) < rectItem.height + rectItem.y)
                    {
                        return;
                    }
                }
                // The handgun fires once per click at the aim point. Other guns set the held state
                // instead and start firing in the block below in this same frame.
                if (systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunType == CGun.GunType.HANDGUN)
                {
                    bulletPosition.x = Input.mousePosition.x + TargetPositionX + GunPostionX;
                    bulletPosition.y = Input.mousePosition.y + TargetPositionY + GunPostionY;
                    bulletPosition.z = 0f;

                    ray = Camera.main.ScreenPointToRay(bulletPosition);
                    Picking(ray);
                }
                else
                {
                    MouseRBtnState = true;
                }
            }
            if (Input.GetMouseButtonUp(0))
            {
                MouseRBtnState = false;
            }
            // Held fire repeats every frame. A shotgun first adds five pellets that do not count
            // against ammo, scattered ±50 pixels plus sideways recoil and pushed up by the full
            // m_GunRebound. Then every weapon fires one counted shot at the aim point.
            if (MouseRBtnState && systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunType != CGun.GunType.HANDGUN)
            {
                if (systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunType == CGun.GunType.SHOTGUN)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        bulletPosition.x = Input.mousePosition.x + Random.Range(-50f, 50f) + TargetPositionX + GunPostionX + Random.Range(-(systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunRebound), systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunRebound);
                        bulletPosition.y = Input.mousePosition.y + Random.Range(-50f, 50f) + TargetPositionY + GunPostionY + systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunRebound;
                        bulletPosition.z = 0f;

                        ray = Camera.main.ScreenPointToRay(bulletPosition);
                        Picking(ray, true);
                    }
                }
                bulletPosition.x = Input.mousePosition.x + TargetPositionX + GunPostionX;
                bulletPosition.y = Input.mousePosition.y + TargetPositionY + GunPostionY;
                bulletPosition.z = 0f;

                ray = Camera.main.ScreenPointToRay(bulletPosition);
                Picking(ray);
            }
        }
        #endregion
    }

    /// <summary>
    /// Shoots through ray only when the current gun's magazine holds a round. systemMgr.Shoot
    /// receives NoBulletCount, the screen position and the hit point, and ShootTarget receives the
    /// hits themselves.
    /// </summary>
    private void Picking(Ray ray, bool NoBulletCount = false, Vector3 gunPosition = new Vector3())
    {
        if (systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_BulletCount < 1)
        {
            return;
        }
        RaycastHit hit;
        RaycastHit[] hits;
        RaycastHit nullHit = new RaycastHit();
        // Only colliders on the layer named "3d" can be hit.
        LayerMask mask = 1 << LayerMask.NameToLayer("3d");
        if (systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunType != CGun.GunType.SNIPERRIFLE)
        {
            // Non-sniper rays stop at the first collider, and only that collider goes to
            // ShootTarget.
            bool result = Physics.Raycast(ray, out hit, Mathf.Infinity, mask);
            nullHit = hit;
            systemMgr.Shoot(NoBulletCount, gunPosition, nullHit.point);
            if (result && lastUpdateWasAHit == false)
            {
                lastHit = hit;
                lastUpdateWasAHit = true;
                systemMgr.ShootTarget(hit);
            }
        }
        else
        {
            // Sniper rays pierce: every collider along the ray goes to ShootTarget, and lastHit
            // ends as the last array entry. The shot point comes from hits[0], or from an empty
            // RaycastHit when nothing is hit. RaycastAll does not sort its results by distance.
            hits = Physics.RaycastAll(ray, Mathf.Infinity, mask);
            if (hits.Length > 0)
            {
                nullHit = hits[0];
            }
            systemMgr.Shoot(NoBulletCount, gunPosition, nullHit.point);
            if (lastUpdateWasAHit == false)
            {
                for (int i = 0; i < hits.Length; i++)
                {
                    lastHit = hits[i];
                    lastUpdateWasAHit = true;
                    systemMgr.ShootTarget(hits[i]);
                }
            }
        }
        if (lastUpdateWasAHit)
        {
            lastUpdateWasAHit = false;
        }
    }

    /// <summary>
    /// Returns the last hit stored by Picking, which is a default RaycastHit before any hit.
    /// </summary>
    public RaycastHit GetLastRayCastHit()
    {
        return lastHit;
    }

    /// <summary>
    /// Nudges the gun image by random recoil in world units: x moves within ±m_GunRebound/10, and y
    /// moves up by at most m_GunRebound/10. For example, a rebound of 5 gives up to ±0.5 sideways
    /// and up to 0.5 upward.
    /// </summary>
    public void ReBound()
    {
        Vector3 tempPos = systemMgr.GunTestImage.transform.position;
        tempPos.x += Random.Range(-(systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunRebound / 10), systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunRebound / 10);
        tempPos.y += Random.Range(0, systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunRebound / 10);
        systemMgr.GunTestImage.transform.position = tempPos;
    }

    /// <summary>
    /// With no reserve left, this only shows the reload message. With an empty magazine and no
    /// reload running, it raises the manager's reload-button flag. A loaded magazine changes
    /// nothing.
    /// </summary>
    public void CheckSemiAutoReload()
    {
        if (systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_HaveBulletCount < 1)
        {
            systemMgr.SetReloadMessage();
            return;
        }
        if (systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_BulletCount < 1)
        {
            if (systemMgr.IsReload)
            {
                return;
            }
            systemMgr.IsReloadBtn = true;
            systemMgr.IsReload = false;
        }
    }

    /// <summary>
    /// The touch fire path. A shotgun first fires five uncounted pellets scattered up to a tenth of
    /// the screen width around bulletPosition on both axes; on a 1000-pixel-wide screen that is
    /// ±100 pixels. Then every weapon fires one counted shot at bulletPosition itself.
    /// </summary>
    public void Fire()
    {
        if (systemMgr.MyGuns[systemMgr.usePerkNumber, systemMgr.useGunNumber].m_GunType == CGun.GunType.SHOTGUN)
        {
            for (int i = 0; i < 5; i++)
            {
                Vector3 tempBulletPos = bulletPosition;
                tempBulletPos.x = bulletPosition.x + Random.Range(-(float)(Screen.width / 10), (float)(Screen.width / 10));
                tempBulletPos.y = bulletPosition.y + Random.Range(-(float)(Screen.width / 10), (float)(Screen.width / 10));
                tempBulletPos.z = 0f;

                ray = Camera.main.ScreenPointToRay(tempBulletPos);
                Picking(ray, true, tempBulletPos);
            }
        }
        ray = Camera.main.ScreenPointToRay(bulletPosition);
        Picking(ray, false, bulletPosition);
    }

    public void ChangeWeapon()
    {
        // Toggles between gun slots 0 and 1. Any other current slot number leaves the weapon
        // unchanged.
        if( systemMgr.useGunNumber == 0)
        {
            useGunNumber = 1;
            systemMgr.ChangeWeapon(useGunNumber);
        }
        else if(systemMgr.useGunNumber == 1)
        {
            useGunNumber = 0;
            systemMgr.ChangeWeapon(useGunNumber);
        }
    }

    public void Reload()
    {
        // Sets the same flags as CheckSemiAutoReload, but without checking the magazine or
        // reserve.
        systemMgr.IsReloadBtn = true;
        systemMgr.IsReload = false;
    }

    public void InitBulletPosition()
    {
        bulletPosition.x = Screen.width / 2f;
        bulletPosition.y = Screen.height / 2f;
        bulletPosition.z = 0f;
    }
}
