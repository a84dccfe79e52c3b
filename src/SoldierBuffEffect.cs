/*
 * Tracks colour tints on soldiers' bone animations, one ColorCell per buff uid. A singleton
 * GameObject, created on first access and kept across scene loads, owns the dictionary.
 * StartBuffColor adds a cell or replaces the one with the same uid, and applies its colour. Update
 * ticks each cell by frame time and deletes expired ones after the loop. DeleteCell kills a cell
 * and recolours before removing it: another live cell of the same soldier supplies the colour, or
 * the animation goes back to white.
 */
using UnityEngine;
using SmoothMoves;
using System.Collections.Generic;
using System.Reflection;
using Traps;


/// <summary>
/// 角色身上buff效果.
/// </summary>
[Obfuscation(Exclude = true)]
public class SoldierBuffEffect : MonoBehaviour
{
    //角色颜色单元
    Dictionary<string, ColorCell> mColorCells = new Dictionary<string, ColorCell>();
    /// <summary>
    /// Collects expired uids during enumeration so deletion happens after the foreach. Changing a
    /// Dictionary while enumerating its Values throws InvalidOperationException.
    /// </summary>
    List<string> m_disposed_cells = new List<string>();
    //功能:单例
    private static SoldierBuffEffect mInstance = null;
    public static SoldierBuffEffect Instance
    {
        get
        {
            if (null == mInstance)
            {
                //内存约800KB.
                GameObject gameObj = UnityMiddleWare.AddGameObject(Singleton<StringManager>.Instance.GetString("11277"));
                // The object survives scene loads, so cells persist until Reset or deletion.
                DontDestroyOnLoad(gameObj);
                mInstance = gameObj.AddComponent<SoldierBuffEffect>();
                mInstance.Init();
            }

            return mInstance;
        }
    }

    /// <summary>
    /// 初始化.
    /// </summary>
    private void Init()
    {
        this.Reset();
    }

    public void Reset()
    {
        mColorCells.Clear();
        m_disposed_cells.Clear();
    }

    /// <summary>
    /// 开始设置目标颜色.
    /// </summary>
    /// <param name="party">士兵的阵营.</param>
    /// <param name="user_soldier_id">士兵的ID.</param>
    /// <param name="buff_uID">buff的唯一ID.</param>
    /// <param name="anim">精灵动画.</param>
    /// <param name="effectType">效果类型(是否循环改色(即buff效果)).</param>
    /// <param name="targetColor">设置的颜色</param>
    /// <param name="time">颜色变色时间.</param>
    public void StartBuffColor(PARTY_TYPE party, int user_soldier_id, string buff_uID, BoneAnimation anim,
        SoldierBuffEffectType effectType, Color targetColor, float time)
    {
        // The uid is used unchanged as the dictionary key.
        string mergeBuffUUID = buff_uID;
        ColorCell cell = new ColorCell(user_soldier_id, party, mergeBuffUUID, anim, effectType, targetColor, time);
        AddCell(cell);
    }

    /// <summary>
    /// 添加单元.
    /// </summary>
    /// <param name="cell">颜色单元.</param>
    private void AddCell(ColorCell cell)
    {
        if (mColorCells.ContainsKey(cell.BuffUid) == false)
        {
            mColorCells.Add(cell.BuffUid, cell);
        }
        else
        {
            // With a duplicate uid, the old cell is killed and recoloured first, then the new one
            // is added and its colour applied.
            DeleteCell(cell.BuffUid);
            mColorCells.Add(cell.BuffUid, cell);
        }

        RefreshColor(cell.BuffUid);
    }

    /// <summary>
    /// 删除单元.
    /// </summary>
    /// <param name="buff_uID">ID.</param>
    public void DeleteCell(string buff_uID)
    {
        if (mColorCells.ContainsKey(buff_uID) == true)
        {
            // Kill comes first so RefreshColor sees the cell as dead. The cell stays in the
            // dictionary during the refresh so the lookups by uid still succeed.
            mColorCells[buff_uID].Kill();
            RefreshColor(mColorCells[buff_uID].BuffUid);
            mColorCells.Remove(buff_uID);
        }
    }

    private void RefreshColor(string buff_uID)
    {
        // An alive cell applies its own colour. A dead one hands the colour over to another cell.
        if (mColorCells.Count > 0)
        {
            if (mColorCells[buff_uID].IsAlive() == true)
            {
                mColorCells[buff_uID].Animation.SetMeshColor(mColorCells[buff_uID].GetTargetColor());
            }
            else
            {
                // The first live cell of the same party and soldier, in dictionary enumeration
                // order, wins. The dead cell itself fails the IsAlive test.
                foreach (var cell in mColorCells.Values)
                {
                    if (cell.IsAlive() == true &&
                        cell.Party == mColorCells[buff_uID].Party &&
                        cell.SoldierId == mColorCells[buff_uID].SoldierId)
                    {
                        cell.Animation.SetMeshColor(cell.GetTargetColor());
                        return;
                    }
                }

                // Reached when the soldier has no live cell left. The mesh is set to white once
                // per entry in mBoneSource.
                for (int i = 0; i < mColorCells[buff_uID].Animation.mBoneSource.Length; i++)
                {
                    var bone = mColorCells[buff_uID].Animation.mBoneSource[i];
                    mColorCells[buff_uID].Animation.SetMeshColor(UnityEngine.Color.white);
                }
            }
        }
    }

    /// <summary>
    /// 刷新.
    /// </summary>
    private void Update()
    {
        if (mColorCells.Count > 0)
        {
            m_disposed_cells.Clear();

            //注意:此种遍历方式存在潜在bug,Update方法内不能随意移除字典项
            foreach (var cell in mColorCells.Values)
            {
                // Every cell is ticked by the frame's deltaTime; cells whose time runs out are
                // queued for deletion.
                cell.Tick(Time.deltaTime);
                if (cell.IsAlive() == false)
                {
                    m_disposed_cells.Add(cell.BuffUid);
                }
            }

            for (int i = 0; i < m_disposed_cells.Count; i++)
            {
                string uuId = m_disposed_cells[i];
                DeleteCell(uuId);
            }
        }
    }
}
