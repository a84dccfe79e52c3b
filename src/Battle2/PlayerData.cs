/*
 * Plain data holder for one player's profile values, such as level, VIP level, fight value, guild,
 * currencies, stamina, online state, rank, energy, prestige, honor, experience and signature.
 * Every property reads and writes its backing field directly, with no checks or derived values.
 */
using UnityEngine;
using GameConfig;
using GameProtocol;
using App.Smithy;

namespace Battle2
{
	public class PlayerData
	{
		/// <summary>
		/// Backs LastLogoutTime.
		/// </summary>
		private int m_iLastLoginOutTime;
		private int m_iLevel;
		private int m_iVipLevel;
		private int m_iFightValue;
		private string m_strGuild;
		private int m_iGold;
		private int m_iDiamond;
		private int m_iStamina;
		private bool m_bIsOnLine;
		private int m_iRank;
		private int m_iEnergy;
		private int m_iPrestige;
		private int m_iHonor;
		private int m_iExp;
		private string m_strSignature;

		public int Level
		{
			get { return m_iLevel; }
			set { m_iLevel = value; }
		}

		public int VipLevel
		{
			get { return m_iVipLevel; }
			set { m_iVipLevel = value; }
		}

		public int FightValue
		{
			get { return m_iFightValue; }
			set { m_iFightValue = value; }
		}

		/// <summary>
		/// Guild and Signature are strings that stay null until set.
		/// </summary>
		public string Guild
		{
			get { return m_strGuild; }
			set { m_strGuild = value; }
		}

		public int Gold
		{
			get { return m_iGold; }
			set { m_iGold = value; }
		}

		public int Diamond
		{
			get { return m_iDiamond; }
			set { m_iDiamond = value; }
		}

		public int Stamina
		{
			get { return m_iStamina; }
			set { m_iStamina = value; }
		}

		/// <summary>
		/// Independent of IsOnline: setting one never updates the other, so nothing here keeps them
		/// consistent.
		/// </summary>
		public int LastLogoutTime
		{
			get { return m_iLastLoginOutTime; }
			set { m_iLastLoginOutTime = value; }
		}

		public bool IsOnline
		{
			get { return m_bIsOnLine; }
			set { m_bIsOnLine = value; }
		}

		public int Rank
		{
			get { return m_iRank; }
			set { m_iRank = value; }
		}

		public int Energy
		{
			get { return m_iEnergy; }
			set { m_iEnergy = value; }
		}

		public int Prestige
		{
			get { return m_iPrestige; }
			set { m_iPrestige = value; }
		}

		public int Honor
		{
			get { return m_iHonor; }
			set { m_iHonor = value; }
		}

		public int Exp
		{
			get { return m_iExp; }
			set { m_iExp = value; }
		}

		public string Signature
		{
			get { return m_strSignature; }
			set { m_strSignature = value; }
		}
	}
}
