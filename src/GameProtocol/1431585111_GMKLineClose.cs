/*
 * Declares protobuf-net message contracts, most of them request and response pairs whose contract
 * names start with Zone_, plus FORBIDDENTROLE, a record nested inside another message. Each class
 * is a plain data holder: a private backing field with a default, a public property whose
 * ProtoMember number fixes its place on the wire, and an IExtensible store for fields the class
 * does not declare. The serializer reads and writes every value through the properties, and no
 * class calls another. The only links between them are nested message fields such as stForbid,
 * stDrop or stDropList. Only the tag numbers reach the wire, not property names or order, so
 * renumbering a tag breaks compatibility with any peer built from the old contract.
 */
namespace GameProtocol
{
	using System;
	using System.Xml.Serialization;
	using ProtoBuf;
	using System.ComponentModel;

    #pragma warning disable 0675
    #pragma warning disable 1591
    #pragma warning disable 0414
	/// <summary>
	/// 公会解散
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_Guild_Dismiss_Request")]
	public class Zone_Guild_Dismiss_Request : IExtensible
	{
    #region public properties

    #endregion
    #region IExtensible
        /// <summary>
        /// The Dismiss request declares no fields, so it serializes to zero bytes and the message
        /// type alone is sent. This field keeps any tags a peer writes that this class does not
        /// declare, so a re-serialized message does not drop them. It stays null until protobuf-net
        /// asks for it with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
	    /// <summary>
	    /// This is an explicit interface implementation, so the store is reachable only through
	    /// IExtensible. Extensible.GetExtensionObject creates it on the ref field when
	    /// createIfMissing is true; otherwise it returns whatever the field holds, which may be
	    /// null.
	    /// </summary>
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 公会解散
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_Guild_Dismiss_Response")]
	public class Zone_Guild_Dismiss_Response : IExtensible
	{
    #region public properties
		/// <summary>
		/// iResult uses tag 1. With IsRequired false and DefaultValue 0, protobuf-net does not
		/// write it when it is 0, and a reader that finds no tag 1 leaves the field at 0. Example:
		/// iResult 5 encodes as bytes 08 05, where 08 is (1&lt;&lt;3)|0 and 05 is the varint value.
		/// </summary>
		private int _iResult = default(int);
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so small positive values take one byte.
		/// A negative value is sign-extended to 64 bits and takes ten bytes; for example, -1
		/// becomes nine 0xFF bytes followed by 0x01.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

    #endregion
    #region IExtensible
        /// <summary>
        /// This instance owns its own unknown-field store; it is not shared with the request
        /// object.
        /// </summary>
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 修改认证模式
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_Guild_ChangeFlag_Request")]
	public class Zone_Guild_ChangeFlag_Request : IExtensible
	{
    #region public properties
		/// <summary>
		/// iNewFlag is tag 1 here, while the response below carries iFlag at tag 2. The two classes
		/// are paired only by name, so any code copying between them must map the fields by
		/// property, not by tag.
		/// </summary>
		private int _iNewFlag = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iNewFlag", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iNewFlag
		{
			get { return _iNewFlag; }
			set { _iNewFlag = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
    /// The response puts iResult at tag 1 and iFlag at tag 2. For example, iFlag 3 with iResult 0
    /// serializes to just 10 03, because the zero result is omitted and 0x10 is (2&lt;&lt;3)|0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_Guild_ChangeFlag_Response")]
	public class Zone_Guild_ChangeFlag_Response : IExtensible
	{
    #region public properties
		private int _iResult = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		private int _iFlag = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iFlag", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iFlag
		{
			get { return _iFlag; }
			set { _iFlag = value; }
		}

    #endregion
    #region IExtensible
        /// <summary>
        /// Same lazily created unknown-field store, one per message instance.
        /// </summary>
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 公会操作消息 Request
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_Guild_DealAllApply_Request")]
	public class Zone_Guild_DealAllApply_Request : IExtensible
	{
    #region public properties
		/// <summary>
		/// iOperType is tag 1 in this request but tag 2 in the response, because the response
		/// reserves tag 1 for iResult.
		/// </summary>
		private int _iOperType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iOperType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iOperType
		{
			get { return _iOperType; }
			set { _iOperType = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
    /// Both ints default to 0 and are skipped at 0. An all-zero response therefore serializes to an
    /// empty payload, which a reader decodes back to the same all-zero object.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_Guild_DealAllApply_Response")]
	public class Zone_Guild_DealAllApply_Response : IExtensible
	{
    #region public properties
		private int _iResult = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		/// <summary>
		/// Because the tag differs from the request's, bytes produced by the request type would
		/// load into iResult, not here, if parsed as this type.
		/// </summary>
		private int _iOperType = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iOperType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iOperType
		{
			get { return _iOperType; }
			set { _iOperType = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 购买商品 RQ
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_Guild_ShopBuy_Request")]
	public class Zone_Guild_ShopBuy_Request : IExtensible
	{
    #region public properties
		/// <summary>
		/// iShopType and iGoodId are tags 1 and 2; iShopType 1 with iGoodId 7 encodes as 08 01 10
		/// 07.
		/// </summary>
		private int _iShopType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iShopType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iShopType
		{
			get { return _iShopType; }
			set { _iShopType = value; }
		}
		/// <summary>
		/// A value of 0 here is indistinguishable on the wire from an unset field, since both
		/// produce no bytes.
		/// </summary>
		private int _iGoodId = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iGoodId", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iGoodId
		{
			get { return _iGoodId; }
			set { _iGoodId = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 购买商品
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_Guild_ShopBuy_Response")]
	public class Zone_Guild_ShopBuy_Response : IExtensible
	{
    #region public properties
		/// <summary>
		/// The response shifts iShopType and iGoodId to tags 2 and 3 so that tag 1 can hold
		/// iResult.
		/// </summary>
		private int _iResult = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iShopType = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iShopType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iShopType
		{
			get { return _iShopType; }
			set { _iShopType = value; }
		}
		private int _iGoodId = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iGoodId", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iGoodId
		{
			get { return _iGoodId; }
			set { _iGoodId = value; }
		}
		/// <summary>
		/// stDrop is a nested message with DataFormat.Default, written length-delimited under tag
		/// byte 0x22, which is (4&lt;&lt;3)|2. When it is null nothing is written, and after a read
		/// it stays null unless tag 4 was present, so consumers must check for null.
		/// </summary>
		private SingleDropInfo _stDrop = null;
		[ProtoMember(4, IsRequired = false, Name=@"stDrop", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public SingleDropInfo stDrop
		{
			get { return _stDrop; }
			set { _stDrop = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 刷新商店 RQ
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_Guild_ShopRefresh_Request")]
	public class Zone_Guild_ShopRefresh_Request : IExtensible
	{
    #region public properties
		/// <summary>
		/// The refresh request carries only the shop type at tag 1; 0 is omitted and read back as
		/// 0.
		/// </summary>
		private int _iShopType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iShopType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iShopType
		{
			get { return _iShopType; }
			set { _iShopType = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 获取商店信息 RQ
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_Guild_ShopLoad_Request")]
	public class Zone_Guild_ShopLoad_Request : IExtensible
	{
    #region public properties
		/// <summary>
		/// The load request has the same single-field layout as the refresh request, so the two
		/// differ on the wire only by which message type the receiver expects.
		/// </summary>
		private int _iShopType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iShopType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iShopType
		{
			get { return _iShopType; }
			set { _iShopType = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 获取商店信息
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_Guild_ShopLoad_Response")]
	public class Zone_Guild_ShopLoad_Response : IExtensible
	{
    #region public properties
		/// <summary>
		/// iResult, iShopType and stShopInfo occupy tags 1 to 3 in order.
		/// </summary>
		private int _iResult = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iShopType = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iShopType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iShopType
		{
			get { return _iShopType; }
			set { _iShopType = value; }
		}
		/// <summary>
		/// stShopInfo is written length-delimited under tag byte 0x1A, which is (3&lt;&lt;3)|2; it
		/// defaults to null and is omitted while null.
		/// </summary>
		private GuildShopInfo _stShopInfo = null;
		[ProtoMember(3, IsRequired = false, Name=@"stShopInfo", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public GuildShopInfo stShopInfo
		{
			get { return _stShopInfo; }
			set { _stShopInfo = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
    /// FORBIDDENTROLE has no request or response role of its own; it is embedded as stForbid in
    /// Zone_GMForbidenToRole_Request. Its three ints are plain varints.
    /// </summary>
    [Serializable, ProtoContract(Name=@"FORBIDDENTROLE")]
	public class FORBIDDENTROLE : IExtensible
	{
    #region public properties
		private int _iForbidType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iForbidType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iForbidType
		{
			get { return _iForbidType; }
			set { _iForbidType = value; }
		}
		/// <summary>
		/// iStarttime and iEndtime are held as signed 32-bit ints, and the class applies no range
		/// or ordering check between them.
		/// </summary>
		private int _iStarttime = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iStarttime", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iStarttime
		{
			get { return _iStarttime; }
			set { _iStarttime = value; }
		}
		private int _iEndtime = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iEndtime", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iEndtime
		{
			get { return _iEndtime; }
			set { _iEndtime = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 踢人禁言 request
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_GMForbidenToRole_Request")]
	public class Zone_GMForbidenToRole_Request : IExtensible
	{
    #region public properties
		/// <summary>
		/// iType is tag 1; iWorldid, iRoleUin, stForbid, iTime and strAccount follow at tags 2 to
		/// 6.
		/// </summary>
		private int _iType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}
		private int _iWorldid = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iWorldid", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iWorldid
		{
			get { return _iWorldid; }
			set { _iWorldid = value; }
		}
		/// <summary>
		/// iRoleUin is an int, so any identifier beyond the signed 32-bit range cannot be carried
		/// in this field.
		/// </summary>
		private int _iRoleUin = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iRoleUin", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iRoleUin
		{
			get { return _iRoleUin; }
			set { _iRoleUin = value; }
		}
		/// <summary>
		/// stForbid defaults to null, and the property does not create one. A caller must assign a
		/// FORBIDDENTROLE instance before setting its fields, or nothing is written for tag 4.
		/// </summary>
		private FORBIDDENTROLE _stForbid = null;
		[ProtoMember(4, IsRequired = false, Name=@"stForbid", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public FORBIDDENTROLE stForbid
		{
			get { return _stForbid; }
			set { _stForbid = value; }
		}
		/// <summary>
		/// iTime is a separate tag from the start and end values inside stForbid; nothing in these
		/// classes relates them.
		/// </summary>
		private int _iTime = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"iTime", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iTime
		{
			get { return _iTime; }
			set { _iTime = value; }
		}
		/// <summary>
		/// strAccount starts as "" and, with DefaultValue(""), an empty string is omitted.
		/// Otherwise it is written as UTF-8 with a length prefix under tag byte 0x32; for example,
		/// "ab" becomes 32 02 61 62. The setter stores null as given, so the getter can return
		/// null.
		/// </summary>
		private string _strAccount = "";
		[ProtoMember(6, IsRequired = false, Name=@"strAccount", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string strAccount
		{
			get { return _strAccount; }
			set { _strAccount = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
    /// The request carries one int, iType, at tag 1; the response returns iResult at tag 1 and
    /// iType at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_CloseXinge_Request")]
    public class Zone_CloseXinge_Request : IExtensible
	{
    #region public properties
		private int _iType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 关闭新个推offline消息
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_CloseXinge_Response")]
	public class Zone_CloseXinge_Response : IExtensible
	{
    #region public properties
		private int _iResult = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// iType is tag 2 here versus tag 1 in the request, following the same shift that every
		/// response in this namespace applies.
		/// </summary>
		private int _iType = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 购买功能使用次数道具
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_BuyFuncUseTime_Request")]
	public class Zone_BuyFuncUseTime_Request : IExtensible
	{
    #region public properties
		/// <summary>
		/// iFuncType and iFuncParam are tags 1 and 2 of the request.
		/// </summary>
		private int _iFuncType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iFuncType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iFuncType
		{
			get { return _iFuncType; }
			set { _iFuncType = value; }
		}
		private int _iFuncParam = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iFuncParam", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iFuncParam
		{
			get { return _iFuncParam; }
			set { _iFuncParam = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
    /// The response drops iFuncType. It keeps iFuncParam at tag 2 and adds stFuncBuyRecord,
    /// iCurParam and iResetTimes at tags 3 to 5, so the function type cannot be read back from the
    /// response alone.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_BuyFuncUseTime_Response")]
	public class Zone_BuyFuncUseTime_Response : IExtensible
	{
    #region public properties
		private int _iResult = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iFuncParam = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iFuncParam", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iFuncParam
		{
			get { return _iFuncParam; }
			set { _iFuncParam = value; }
		}
		/// <summary>
		/// stFuncBuyRecord is a nested message that defaults to null; an absent tag 3 leaves it
		/// null after a read.
		/// </summary>
		private FUNCBUYRECORD _stFuncBuyRecord = null;
		[ProtoMember(3, IsRequired = false, Name=@"stFuncBuyRecord", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public FUNCBUYRECORD stFuncBuyRecord
		{
			get { return _stFuncBuyRecord; }
			set { _stFuncBuyRecord = value; }
		}
		private int _iCurParam = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"iCurParam", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iCurParam
		{
			get { return _iCurParam; }
			set { _iCurParam = value; }
		}
		/// <summary>
		/// iResetTimes is a varint at tag 5, so tag byte 0x28, which is (5&lt;&lt;3)|0; at 0 it is
		/// omitted.
		/// </summary>
		private int _iResetTimes = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"iResetTimes", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResetTimes
		{
			get { return _iResetTimes; }
			set { _iResetTimes = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 请求任务奖励
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_GetDailyTaskReward_Request")]
	public class Zone_GetDailyTaskReward_Request : IExtensible
	{
    #region public properties
		/// <summary>
		/// iTaskId, iTaskType and iTaskParam occupy tags 1 to 3 here and tags 2 to 4 in the
		/// response.
		/// </summary>
		private int _iTaskId = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iTaskId", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iTaskId
		{
			get { return _iTaskId; }
			set { _iTaskId = value; }
		}
		private int _iTaskType = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iTaskType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iTaskType
		{
			get { return _iTaskType; }
			set { _iTaskType = value; }
		}
		private int _iTaskParam = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iTaskParam", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iTaskParam
		{
			get { return _iTaskParam; }
			set { _iTaskParam = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
    /// The response echoes the three task ints after iResult and appends two nested messages at
    /// tags 5 and 6. Either nested message may be null after a read.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_GetDailyTaskReward_Response")]
	public class Zone_GetDailyTaskReward_Response : IExtensible
	{
    #region public properties
		private int _iResult = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iTaskId = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iTaskId", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iTaskId
		{
			get { return _iTaskId; }
			set { _iTaskId = value; }
		}
		private int _iTaskType = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iTaskType", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iTaskType
		{
			get { return _iTaskType; }
			set { _iTaskType = value; }
		}
		private int _iTaskParam = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"iTaskParam", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iTaskParam
		{
			get { return _iTaskParam; }
			set { _iTaskParam = value; }
		}
		private TeamRewardInfo _stTeamRewardInfo = null;
		[ProtoMember(5, IsRequired = false, Name=@"stTeamRewardInfo", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public TeamRewardInfo stTeamRewardInfo
		{
			get { return _stTeamRewardInfo; }
			set { _stTeamRewardInfo = value; }
		}
		/// <summary>
		/// stDropList is written length-delimited under tag byte 0x32, which is (6&lt;&lt;3)|2, and
		/// only when it is not null.
		/// </summary>
		private DropInfoList _stDropList = null;
		[ProtoMember(6, IsRequired = false, Name=@"stDropList", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public DropInfoList stDropList
		{
			get { return _stDropList; }
			set { _stDropList = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 黑市
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_BuyBlackMarket_Request")]
	public class Zone_BuyBlackMarket_Request : IExtensible
	{
    #region public properties
		/// <summary>
		/// iSlotId is the request's only field, at tag 1.
		/// </summary>
		private int _iSlotId = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iSlotId", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iSlotId
		{
			get { return _iSlotId; }
			set { _iSlotId = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
    /// The response carries iResult at tag 1, iSlotId at tag 2 and a nested stSingleDropInfo at tag
    /// 3, which is null unless tag 3 is present.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_BuyBlackMarket_Response")]
	public class Zone_BuyBlackMarket_Response : IExtensible
	{
    #region public properties
		private int _iResult = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iSlotId = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iSlotId", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iSlotId
		{
			get { return _iSlotId; }
			set { _iSlotId = value; }
		}
		private SingleDropInfo _stSingleDropInfo = null;
		[ProtoMember(3, IsRequired = false, Name=@"stSingleDropInfo", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public SingleDropInfo stSingleDropInfo
		{
			get { return _stSingleDropInfo; }
			set { _stSingleDropInfo = value; }
		}

    #endregion
    #region IExtensible
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
	/// 黑市刷新
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_UpdateBlackMarket_Request")]
	public class Zone_UpdateBlackMarket_Request : IExtensible
	{
    #region public properties

    #endregion
    #region IExtensible
        /// <summary>
        /// The refresh request has no declared fields, so it always serializes to zero bytes; any
        /// fields a peer adds survive only in this store.
        /// </summary>
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    /// <summary>
    /// The response holds only iResult. With a result of 0 its payload is empty, yet it still
    /// decodes to a valid object.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_UpdateBlackMarket_Response")]
	public class Zone_UpdateBlackMarket_Response : IExtensible
	{
    #region public properties
		private int _iResult = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

    #endregion
    #region IExtensible
        /// <summary>
        /// Last unknown-field store in the namespace; it works like every other one here.
        /// </summary>
        private IExtension extensionObject;
	    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
    }

    #pragma warning restore 0414
    #pragma warning restore 1591
    #pragma warning restore 0675
}
