/*
 * A serializable item record: its name and level, its category (perk or use), the stat option it
 * affects with value and volume, and its currency and price.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CItems
{
    public enum Currency
    {
        cash,
        gold,
    }

    public enum Catagory
    {
        perk,
        use,
    }

    [System.Serializable]
    public enum Option
    {
        hp,
        boom,
        att,
        reload,
        bullet,
        headshot,
        critical,
        money,
    }

    public string m_Name;
    public int m_Level;
    public Catagory m_Catagory;
    public Option m_Option;
    public int m_value;
    public int m_volume;

    public Currency m_Currency;
    public int m_price;

}
