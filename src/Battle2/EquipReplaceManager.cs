/*
 * Tracks pending equipment swaps on soldier models and fires one completion callback per model.
 * RegisterReplaceOver stores a callback under a (config id, equip id) key. TryFinishReplace drops
 * keys as swaps finish and calls the callback only when no other key for that model is left.
 * InitAvatarReplace reports completion at once. Every public method returns immediately while
 * mIsAvatarOpen is false.
 */
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using SmoothMoves;
using GameConfig;

namespace Battle2
{
    public class EquipReplaceManager
    {

        private EquipReplaceManager()
        {

        }

        private static EquipReplaceManager m_instance = null;

        public static EquipReplaceManager GetInstance()
        {
            if (m_instance == null)
                m_instance = new EquipReplaceManager();
            return m_instance;
        }

        bool mIsAvatarOpen = false;
        /// <summary>
        /// Keyed by (soldier config id, equipment id). HasReplaceParam matches keys by comparing
        /// Value1 and Value2 field by field instead of using the dictionary lookup.
        /// </summary>
        Dictionary<TupleClass<int, int>, OnEquipReplaceOver> m_dic_replace_over = new Dictionary<TupleClass<int, int>, OnEquipReplaceOver>();

        public delegate void OnEquipReplaceOver(int soldierid);

		public void InitAvatarReplace(global::Traps.Hero soldierdata, BoneAnimation _BoneAnimation, OnEquipReplaceOver onEquipReplaceOver)
		{
			if (mIsAvatarOpen == false)
				return;

			_BoneAnimation.InitBoneAnimation ();

			// isAnim stays false, so a non-null callback runs right after InitBoneAnimation and
			// receives the config's SoldierID.
			bool isAnim = false;

			if (!isAnim && onEquipReplaceOver != null)
				onEquipReplaceOver (soldierdata.Config().SoldierID);
		}

        public void RegisterReplaceOver(global::Traps.Hero soldierData, BoneAnimation _BoneAnimation, int partnerIndex/*武将在阵型的下标*/, int equipId/*装备ID*/, OnEquipReplaceOver onEquipReplaceOver)
        {
            if (mIsAvatarOpen == false)
                return;

            _BoneAnimation.InitBoneAnimation();
            // Equipment ids of zero or below are not tracked.
            if (equipId > 0 && !m_dic_replace_over.ContainsKey(new TupleClass<int, int>(soldierData.ConfigId(), equipId)))
                m_dic_replace_over[new TupleClass<int, int>(soldierData.ConfigId(), equipId)] = onEquipReplaceOver;
        }

        public void TryFinishReplace(TupleClass<int, int> replaceFinishparam)//武将模型ID、装备ID
        {
            if (mIsAvatarOpen == false)
                return;

            if (HasReplaceParam(replaceFinishparam) == true)
            {
                // A key with the same model id but a different equip id means that model still has
                // swaps pending. Example: with (10,1) and (10,2) registered, finishing (10,1) only
                // drops its key. Finishing (10,2) then finds no sibling and calls the callback
                // with 10.
                bool isAllReady = false;
                foreach (TupleClass<int, int> param in m_dic_replace_over.Keys)
                {
                    if (replaceFinishparam.Value1 == param.Value1 && param.Value2 != replaceFinishparam.Value2)
                        isAllReady = true;
                }

                if (isAllReady == true)
                    m_dic_replace_over.Remove(replaceFinishparam);
                else
                {
                    if (m_dic_replace_over[replaceFinishparam] != null)
                        m_dic_replace_over[replaceFinishparam].Invoke(replaceFinishparam.Value1);
                    
                    m_dic_replace_over.Remove(replaceFinishparam);
                }                   
            }
        }

        private bool HasReplaceParam(TupleClass<int, int> replaceFinishParam)
        {
            bool finded = false;
            foreach (TupleClass<int, int> param in m_dic_replace_over.Keys)
            {
                if (replaceFinishParam.Value1 == param.Value1 && replaceFinishParam.Value2 == param.Value2)
                {
                    finded = true;
                    break;
                }
            }

            return finded;
        }
    }
}
