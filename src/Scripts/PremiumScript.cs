/*
 * A serializable premium offer record: its name, its category (gold or fund), its volume, its
 * currency and price, and a period length in m_Diameter.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CPremium
{
    public enum Currency
    {
        gold,
        cash,
    }

    public enum Catagory
    {
        gold,
        fund,
    }

    public string m_Name;
    public Catagory m_Catagory;
    public int m_Volume;

    public Currency m_Currency;
    public float m_Price;
    public int m_Diameter;//월간으로는 30, 주간으로는 7
}
