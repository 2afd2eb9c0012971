/*
 * A serializable weapon record holding a gun's identity, price, ammo and tuning values, plus its
 * ammo logic. Shoot spends one round from the magazine, or flags RELOAD when the magazine is
 * empty. Reload refills the magazine from the reserve m_HaveBulletCount. PlusBullet grows the
 * reserve by whole magazines.
 */
using UnityEngine;

[System.Serializable]
public class CGun 
{
	public enum GunState
	{
		NORMAL,
		RELOAD,
	}

    public enum GunType
    {
        HANDGUN,
        AUTOMATIC,
        SHOTGUN,
        SNIPERRIFLE,
    }

    public enum Currency
    {
        gold,
        cash,
    }

	public string m_GunName;
    public int m_Number;
    public int m_Price;
    public Currency m_Currency;
    public GunType m_GunType;
    public GunState m_GunState;

	// 무기 기본값
    public int    m_Damege;
	public int    m_BulletCount;
	public int    m_MaxBulletCount;
	public int    m_HaveBulletCount;
    public int m_PerkLevel;
	public bool	  m_Infinity;
	public float m_ReloadDeley;
	public float m_GunShotDeley;
	public float m_GunRebound;
	public int 	  m_Medal;
    public bool m_HaveGun;

    //발명품 총 번호
    public int m_UpgradeNumber;
    //장착 부품 번호

    public int m_CustomParts1;
    public int m_CustomParts2;
    public int m_CustomParts3;

    // % 단위 값   
    //밸런스 조정치
    public int m_DamegeBalance;				// 1 단위 (Damege)
    public int m_MaxBulletCountBalance;		// 1 단위 (m_MaxBulletCount)
    public int m_ReloadDeleyBalance;			// 0.1 단위 (ReloadDeley)
	public int m_GunShotDeleyBalance;


	//무기 계산

	public void	Shoot()
	{
		// An empty magazine only switches state to RELOAD; no count changes.
		if( m_BulletCount > 0)
		{
			m_BulletCount--;
		}
		else
        {
			m_GunState = GunState.RELOAD;
       	}

	}

	public void	Reload()
	{
		// With a reserve of zero or less nothing happens, and m_GunState keeps its value, RELOAD
		// included.
		if( m_HaveBulletCount <= 0)
		{
			return;
		}
		else
        {
			AddBullet();
        }
   	}

    public void   PlusBullet(int clip)
    {
        // Adds clip full magazines to the reserve. For example, clip 2 with 30 rounds per magazine
        // adds 60.
        m_HaveBulletCount += m_MaxBulletCount * clip;
    }

	private void    AddBullet()
	{
		if( m_HaveBulletCount >= m_MaxBulletCount)
		{
			m_GunState = GunState.NORMAL;

			if( m_Infinity == false )
			{
				// Only the rounds needed to top up the magazine leave the reserve. With max 30, 12
				// loaded and 100 in reserve, the reserve drops to 82 and 30 are loaded. When
				// m_Infinity is set, the reserve is never reduced.
				m_HaveBulletCount -= (m_MaxBulletCount - m_BulletCount);	
			}

			m_BulletCount = m_MaxBulletCount;
		}
		else
        {
			m_GunState = GunState.NORMAL;
            // The reserve is smaller than one magazine. If it all fits, as with 5 loaded plus 10
            // in reserve and max 30, all of it moves in, giving 15 loaded. Otherwise only the gap
            // is taken.
            if (m_BulletCount + m_HaveBulletCount <= m_MaxBulletCount)
            {
                m_BulletCount += m_HaveBulletCount;
                if (m_Infinity == false)
                {
                    m_HaveBulletCount = 0;
                }
            }
            else
            {
                if (m_Infinity == false)
                {
                    m_HaveBulletCount -= (m_MaxBulletCount - m_BulletCount);
                }

                m_BulletCount = m_MaxBulletCount;
            }
		}

	}
}
