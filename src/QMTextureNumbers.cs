/*
 * Draws a non-negative integer as a row of digit sprites. Show clears earlier digits and splits
 * the number into decimal digits, most significant first. It then clones one sprite per digit,
 * named after that digit, repositions the table and raises OnShowFinish once layout completes.
 */
using UnityEngine;
using System.Reflection;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
public class QMTextureNumbers : MonoBehaviour
{
    public Transform mNumbersTable;
    public GameObject mNumberDemo;
    public VoidDelegate OnShowFinish;
    public delegate void VoidDelegate();

    public void Show(int number)
    {
        DisableNums();
        int bitAmount = number.ToString().Length;
        List<int> bitValues = new List<int>();
        // Each pass subtracts the digits already found at their place values, then divides by the
        // current place value. For 305: 305/100 = 3, then (305 − 300)/10 = 0, then 305 − 300 − 0 =
        // 5, giving 3, 0, 5.
        for (int i = (int)(bitAmount - 1); i >= 0; i--)
        {
            int tempNum = number;
            for (int j = 0; j < bitValues.Count; j++)
            {
                tempNum -= (int)Mathf.Pow(10, bitAmount-1 - j) * bitValues[j];
            }
            tempNum /= (int)Mathf.Pow(10, i);
            bitValues.Add(tempNum);
        }

        for (int i = 0; i < bitValues.Count; i++)
        {
            GameObject temp = UnityMiddleWare.InstantiateGameObject(mNumberDemo);
            temp.name = "number" + i.ToString();
            temp.transform.parent = mNumbersTable;
            temp.transform.localPosition = Vector3.zero;
            temp.transform.localScale = Vector3.one;
            temp.SetActive(true);
            UISprite tempSprite = temp.GetComponent<UISprite>();
            tempSprite.spriteName = bitValues[i].ToString();
            tempSprite.MakePixelPerfect();
        }
        mNumbersTable.GetComponent<UITable>().onReposition = OnReposFinish;
        mNumbersTable.GetComponent<UITable>().Reposition();
    }

    private void OnReposFinish()
    {
        if (OnShowFinish != null)
        {
            OnShowFinish();
        }
    }

    private void OnDisable()
    {
        DisableNums();
    }

    public void DisableNums()
    {
        if (mNumbersTable != null)
        {
            int childAmount = mNumbersTable.childCount;
            for (int i = childAmount - 1; i >= 0; i--)
            {
                // Destroying immediately, and walking backwards, empties the table before new
                // digits are added, so Reposition sees only the current ones.
                DestroyImmediate(mNumbersTable.GetChild(i).gameObject);
            }
        }
    }
}
