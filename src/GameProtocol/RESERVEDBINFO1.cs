/*
 * Aggregates twelve optional sub-messages into one protobuf-net message: tasks, mine info, reward
 * and chest records, shop state, buddy slots, social data and guild shops. Every property starts
 * as null and is set only when its tag appears in the input or a caller assigns it, so consumers
 * must null-check each one. Several tags share a type: MYSTERIOUS_SHOP appears under 6, 8 and 9,
 * and GuildShopInfo under 11 and 12. Only the tag number tells those shops apart.
 */
using global::System;
using ProtoBuf;

namespace GameProtocol
{
	// Type: RESERVEDBINFO1
	[ProtoContract(Name = @"RESERVEDBINFO1")]
	[global::System.Serializable]
	public class RESERVEDBINFO1 : IExtensible
	{
		public RESERVEDBINFO1() {}
		
		/// <summary>
		/// With DefaultValue set to null, an unset property is simply not written. A TASK that is
		/// present but empty still produces an empty field 1.
		/// </summary>
		private TASK _stTask = null;
		[ProtoMember(1, IsRequired = false, Name=@"stTask", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(TASK))]
		public TASK stTask
		{
			get { return _stTask; }
			set { _stTask = value; }
		}
		/// <summary>
		/// Assigning a sub-message stores the reference, so changing that object after assignment
		/// changes what this message serializes.
		/// </summary>
		private MINECRAFTDBINFO _stMineCraftInfo = null;
		[ProtoMember(2, IsRequired = false, Name=@"stMineCraftInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(MINECRAFTDBINFO))]
		public MINECRAFTDBINFO stMineCraftInfo
		{
			get { return _stMineCraftInfo; }
			set { _stMineCraftInfo = value; }
		}
		private ALLREWARDRECORD _stAllRewardRecord = null;
		[ProtoMember(3, IsRequired = false, Name=@"stAllRewardRecord", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(ALLREWARDRECORD))]
		public ALLREWARDRECORD stAllRewardRecord
		{
			get { return _stAllRewardRecord; }
			set { _stAllRewardRecord = value; }
		}
		private ALLLUCKYCHEST _stAllLuckyChest = null;
		[ProtoMember(4, IsRequired = false, Name=@"stAllLuckyChest", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(ALLLUCKYCHEST))]
		public ALLLUCKYCHEST stAllLuckyChest
		{
			get { return _stAllLuckyChest; }
			set { _stAllLuckyChest = value; }
		}
		private SHOPINFO _stShopInfo = null;
		[ProtoMember(5, IsRequired = false, Name=@"stShopInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(SHOPINFO))]
		public SHOPINFO stShopInfo
		{
			get { return _stShopInfo; }
			set { _stShopInfo = value; }
		}
		private MYSTERIOUS_SHOP _stMysterious_shop = null;
		[ProtoMember(6, IsRequired = false, Name=@"stMysterious_shop", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(MYSTERIOUS_SHOP))]
		public MYSTERIOUS_SHOP stMysterious_shop
		{
			get { return _stMysterious_shop; }
			set { _stMysterious_shop = value; }
		}
		private LITTLEBUDDYINFO _stLittleBuddyInfo = null;
		[ProtoMember(7, IsRequired = false, Name=@"stLittleBuddyInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(LITTLEBUDDYINFO))]
		public LITTLEBUDDYINFO stLittleBuddyInfo
		{
			get { return _stLittleBuddyInfo; }
			set { _stLittleBuddyInfo = value; }
		}
		/// <summary>
		/// This has the same type as fields 6 and 9. Renumbering or swapping these tags would make
		/// stored data decode into the wrong shop without any error.
		/// </summary>
		private MYSTERIOUS_SHOP _stBlackMarketShop = null;
		[ProtoMember(8, IsRequired = false, Name=@"stBlackMarketShop", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(MYSTERIOUS_SHOP))]
		public MYSTERIOUS_SHOP stBlackMarketShop
		{
			get { return _stBlackMarketShop; }
			set { _stBlackMarketShop = value; }
		}
		private MYSTERIOUS_SHOP _stMysterious_shopEx = null;
		[ProtoMember(9, IsRequired = false, Name=@"stMysterious_shopEx", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(MYSTERIOUS_SHOP))]
		public MYSTERIOUS_SHOP stMysterious_shopEx
		{
			get { return _stMysterious_shopEx; }
			set { _stMysterious_shopEx = value; }
		}
		private SocialData _stSocialData = null;
		[ProtoMember(10, IsRequired = false, Name=@"stSocialData", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(SocialData))]
		public SocialData stSocialData
		{
			get { return _stSocialData; }
			set { _stSocialData = value; }
		}
		private GuildShopInfo _stGuildShopInfo = null;
		[ProtoMember(11, IsRequired = false, Name=@"stGuildShopInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(GuildShopInfo))]
		public GuildShopInfo stGuildShopInfo
		{
			get { return _stGuildShopInfo; }
			set { _stGuildShopInfo = value; }
		}
		/// <summary>
		/// This shares GuildShopInfo with field 11, so on the wire the two are distinguished only
		/// by tag 12 versus 11.
		/// </summary>
		private GuildShopInfo _stQualifyingShopInfo = null;
		[ProtoMember(12, IsRequired = false, Name=@"stQualifyingShopInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(GuildShopInfo))]
		public GuildShopInfo stQualifyingShopInfo
		{
			get { return _stQualifyingShopInfo; }
			set { _stQualifyingShopInfo = value; }
		}
		/// <summary>
		/// Keeps any tags this class does not declare, so the message can be decoded and re-encoded
		/// without losing those fields.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
