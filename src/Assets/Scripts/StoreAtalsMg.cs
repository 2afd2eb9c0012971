/*
 * Holds inspector-assigned atlas arrays for gun, item and premium label, big and mini images, with
 * no behavior of its own.
 */
using UnityEngine;

public class StoreAtalsMg : MonoBehaviour
{
    public UIAtlas[] GunsLabelAtlas;
    public UIAtlas[] GunsBigAtlas;
    public UIAtlas[] ItemsLabelAtlas;
    public UIAtlas[] ItemsBigAltas;
    public UIAtlas[] ItemsMiniAltas;
    public UIAtlas[] PreiumLabelAtas;
    public UIAtlas[] PreiumBigAtas;
}
