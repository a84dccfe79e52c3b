/*
 * Holds one hero-unlock record and converts it between its fields, a binary form, a second load
 * form and debug text. pack and unpack write and read the same field order. In that order the icon
 * string is a 4-byte length followed by its bytes and a terminating zero, and only the first
 * iTotal_normal_attack and iTotal_auto_attack entries of the two five-slot arrays are included.
 * load reads the same fields but always takes all five slots of each array and a fixed 128-byte
 * icon. pack, unpack and load wrap a byte array in a Tdr buffer and delegate to the overload
 * taking that buffer, which clamps cutVer before touching any field.
 */
using System;
namespace GameConfig {
using tsf4g_tdr_csharp;
/// <summary>
///[Version:1|Base:1|Current:1]
/// </summary>
public class QMHeroUnlockConfig : tsf4g_csharp_interface
{
    /// <summary>
    ///武将ID
    /// </summary>
    public int iHero_id;

    /// <summary>
    ///武将品质
    /// </summary>
    public int iHero_quality;

    /// <summary>
    ///武将头像
    /// </summary>
    public byte[] szHero_icon;

    /// <summary>
    ///武将序列（英雄引导发给前端英雄指向列表时使用）
    /// </summary>
    public int iOrder;

    /// <summary>
    ///攻击方式 1.远程攻击 2.近战攻击
    /// </summary>
    public int iAttack_type;

    /// <summary>
    ///必定暴击的攻击ID
    /// </summary>
    public int iCrit_attack_id;

    /// <summary>
    ///总普攻数量
    /// </summary>
    public int iTotal_normal_attack;

    /// <summary>
    ///普通攻击
    /// </summary>
    public QMNormalAttack[] astNormal_attacks;

    /// <summary>
    ///总大招数量
    /// </summary>
    public int iTotal_auto_attack;

    /// <summary>
    ///仙术相关信息
    /// </summary>
    public QMAutoAttack[] astAuto_attacks;

    /// <summary>
    ///武将描述性文本
    /// </summary>
    public int iHero_describ;

    /// <summary>
    ///武将文字简介索引
    /// </summary>
    public int iHero_name_id;

    /// <summary>
    ///突破限制
    /// </summary>
    public int iHero_degree_limit;

    /// <summary>
    ///武将资质
    /// </summary>
    public int iAptitude;

    /// <summary>
    ///武将基础星级
    /// </summary>
    public int iBase_stars;

    /// <summary>
    ///武将星级
    /// </summary>
    public int iStars;

    /// <summary>
    ///碎片分解销毁类型
    /// </summary>
    public int iDecompose_res_type;

    /// <summary>
    ///碎片分解得到货币数量
    /// </summary>
    public int iDecompose_res_amount;

    /// <summary>
    ///英雄语音组件ID
    /// </summary>
    public int iVoice_id;

    /// <summary>
    ///英雄立绘ID
    /// </summary>
    public int iIllustration_id;

    /// <summary>
    /// Allocates every array the other methods index into, so pack, unpack, load and visualize can
    /// reach any of the five slots and the 128-byte icon without null checks; construct() allocates
    /// nothing of its own.
    /// </summary>
    public QMHeroUnlockConfig()
    {
        // The 128-byte capacity is the limit the other methods enforce. pack rejects an icon of
        // 128 or more characters because the terminating zero must also fit. unpack rejects a
        // declared length above the array length. load passes 128 as its read length.
        szHero_icon = new byte[128];
        // Five is the fixed capacity for normal attacks; iTotal_normal_attack selects how many of
        // these slots pack and unpack handle, and pack, unpack and visualize reject counts outside
        // 0 to 5.
        astNormal_attacks = new QMNormalAttack[5];
        for ( int i = 0; i < 5; ++i )
        {
            // Each slot gets its own instance because unpack and load fill entries in place by
            // calling their methods; a null slot would make those calls throw.
            astNormal_attacks[i] = new QMNormalAttack();
        }
        // The auto-attack array follows the same five-slot rule, governed by iTotal_auto_attack
        // instead.
        astAuto_attacks = new QMAutoAttack[5];
        for ( int i = 0; i < 5; ++i )
        {
            astAuto_attacks[i] = new QMAutoAttack();
        }
    }


    /// <summary>
    /// 此结构体基准版本
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// 此结构体当前版本
    /// </summary>
    public static readonly uint CURRVERSION = 1;


    #region tsf4g_csharp_interface
    /// <summary>
    /// 初始化结构体
    /// </summary>
    /// <returns>
    /// 返回错误码
    /// </returns>
    public TdrError.ErrorType construct()
    {
        // The constructor has already done all allocation, so this reports success
        // unconditionally.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    } /* construct */

    /// <summary>
    /// 将结构体序列化为buf，使用预分配的buf
    /// </summary>
    /// <param name="buffer">
    /// 序列化后的网络字节序buf，使用预分配方式传入，保证buf的空间足够打包
    /// </param>
    /// <param name="size">
    /// 传入时表示buf的空间，返回时表示打包buf所占字节数
    /// </param>
    /// <param name="usedSize">
    /// 返回时表示buf使用的字节数
    /// </param>
    /// <param name="cutVer">
    /// 对应的版本，根据协议版本决定生成的协议数据，必须大于基础版本
    /// </param>
    /// <returns>
    /// 返回错误码
    /// </returns>
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array and a size larger than the array; a size smaller than the
        // array limits writing to its first size bytes.
        if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf=new TdrWriteBuf(ref buffer, size);

        // cutVer is passed as given; the overload below clamps it.
        TdrError.ErrorType ret =pack(ref destBuf, cutVer);
        if ( ret == TdrError.ErrorType.TDR_NO_ERROR )
        {
            // buffer and usedSize are written back only on success; after a failure usedSize keeps
            // the value the caller passed in.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    } /* pack */

    /// <summary>
    /// 将结构体序列化为buf，使用已有的buf
    /// </summary>
    /// <param name="destBuf">
    /// 已创建的buf描述结构体
    /// </param>
    /// <param name="cutVer">
    /// 对应的版本，根据协议版本决定生成的协议数据，必须大于基础版本
    /// </param>
    /// <returns>
    /// 返回错误码
    /// </returns>
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION: for example, 0 becomes 1
        // and 5 becomes 1. With both constants at 1, the BASEVERSION check that follows sees 1.
        // Sub-record pack calls receive this clamped value.
        if ( cutVer == 0 || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The write order here defines the layout and must match unpack field for field; moving
        // one field in only one of the two methods would shift every later field.
        ret = destBuf.writeInt32(iHero_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iHero_quality);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        // The icon's byte count is known only after it is written, so four bytes are reserved at
        // this offset and filled in at 253. iHero_iconoff marks where the string bytes start.
        int iHero_iconsizeinfo_pos = destBuf.getUsedSize();
        ret = destBuf.reserve(4);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        int iHero_iconoff = destBuf.getUsedSize();

        {
            // cstrlen counts bytes up to the first zero in the 128-byte array, so anything after
            // that zero is not written.
            int usedStrlen =TdrTypeUtil.cstrlen(szHero_icon);
            // A length of 128 would leave no room for the terminator in the reader's 128-byte
            // array, so 127 characters is the largest accepted.
            if ( usedStrlen >= 128 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szHero_icon, usedStrlen);
        }

        if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        {
            // The terminator is written separately, so the encoded string always ends in one zero
            // byte, which unpack requires.
            ret = destBuf.writeUInt8((byte)'\0');
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
        }

        // For example, the icon "abc" gives usedStrlen 3: three bytes plus the terminator are
        // written, so 4 goes into the reserved slot ahead of them.
        int iHero_iconusedsize=destBuf.getUsedSize()-iHero_iconoff;
        ret=destBuf.writeUInt32((UInt32)iHero_iconusedsize, iHero_iconsizeinfo_pos);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = destBuf.writeInt32(iOrder);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iAttack_type);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iCrit_attack_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iTotal_normal_attack);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        // The count has already been written when this range check runs, so a negative or over-5
        // count returns an error with the count left in destBuf.
        if ( 0 > iTotal_normal_attack )
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 5 < iTotal_normal_attack )
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // Only slots 0 to count-1 are written. With a count of 2, slots 2, 3 and 4 are skipped
        // whatever they hold, and unpack reads back exactly two.
        for(int i = 0; i < iTotal_normal_attack; ++i)
        {
            ret =  astNormal_attacks[i].pack(ref destBuf, cutVer);
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return  ret;
            }
        }    

        // Same write-then-check order and 0 to 5 range as the normal-attack count.
        ret = destBuf.writeInt32(iTotal_auto_attack);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        if ( 0 > iTotal_auto_attack )
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 5 < iTotal_auto_attack )
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        for(int i = 0; i < iTotal_auto_attack; ++i)
        {
            ret =  astAuto_attacks[i].pack(ref destBuf, cutVer);
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return  ret;
            }
        }    

        // These scalars follow both arrays, so their offset in the stream depends on the two
        // counts written above.
        ret = destBuf.writeInt32(iHero_describ);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iHero_name_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iHero_degree_limit);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iAptitude);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iBase_stars);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iStars);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iDecompose_res_type);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iDecompose_res_amount);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iVoice_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = destBuf.writeInt32(iIllustration_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        // Every failed write returned early, so ret is TDR_NO_ERROR here.
        return ret;
    } /* pack */

    /// <summary>
    /// 将结构体从网络字节序的流解析
    /// </summary>
    /// <param name="buffer">
    /// 网络字节序的流
    /// </param>
    /// <param name="size">
    /// 网络字节序流大小
    /// </param>
    /// <param name="usedSize">
    /// 解包使用的字节数
    /// </param>
    /// <param name="cutVer">
    /// 如何版本，根据协议版本决定解析的数据，必须大于基础版本
    /// </param>
    /// <returns>
    /// 返回错误码
    /// </returns>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Same buffer checks as the byte-array pack.
        if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf=new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret =unpack(ref srcBuf, cutVer);
        // usedSize is set whether or not unpacking succeeded, so after a failure it shows how far
        // reading got.
        usedSize = srcBuf.getUsedSize();
        return ret;
    } /* unpack */

    /// <summary>
    /// 将结构体从已存在的buf中解析
    /// </summary>
    /// <param name="srcBuf">
    /// 已存在的buf描述结构
    /// </param>
    /// <param name="cutVer">
    /// 如何版本，根据协议版本决定解析的数据，必须大于基础版本
    /// </param>
    /// <returns>
    /// 返回错误码
    /// </returns>
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Same clamp as pack: 0 or anything above CURRVERSION becomes CURRVERSION, and sub-records
        // are unpacked with the clamped value.
        if ( cutVer == 0 || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Values are read straight into this object's fields, so a failure partway leaves earlier
        // fields updated and later ones holding their previous values.
        ret = srcBuf.readInt32(ref iHero_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iHero_quality);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        // This is the byte count pack back-filled, and it includes the terminator.
        uint iHero_iconusedsize=0;
        ret=srcBuf.readUInt32(ref iHero_iconusedsize);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The checks run in this order: the length must fit in the remaining input, then in the
        // 128-byte array, then be at least 1. Zero is refused because even an empty icon is sent
        // as a single zero byte.
        if ( iHero_iconusedsize > srcBuf.getLeftSize() )
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ( iHero_iconusedsize > szHero_icon.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if ( 1 > iHero_iconusedsize )
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref szHero_icon, (int)iHero_iconusedsize);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Index length-1 is the last byte just read; it must be the terminator pack appended.
        if ( 0 !=(szHero_icon[iHero_iconusedsize-1]))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // cstrlen stops at the first zero, so this rejects any zero before the final byte. For
        // example, a declared length of 4 with bytes 'a','b',0,0 gives cstrlen 2, plus 1 makes 3,
        // which is not 4, so the result is TDR_ERR_STR_LEN_CONFLICT.
        int iHero_iconStrlen=TdrTypeUtil.cstrlen(szHero_icon)+1;
        if ( iHero_iconusedsize != iHero_iconStrlen )
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        ret = srcBuf.readInt32(ref iOrder);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iAttack_type);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iCrit_attack_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iTotal_normal_attack);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        // The range check runs after the value is stored, so a rejected count stays in
        // iTotal_normal_attack when this returns.
        if ( 0 > iTotal_normal_attack )
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 5 < iTotal_normal_attack )
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // Slots at or above the count are not read and keep whatever they held before.
        for(int i = 0; i < iTotal_normal_attack; ++i)
        {
            ret =  astNormal_attacks[i].unpack(ref srcBuf, cutVer);
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return  ret;
            }
        }    

        ret = srcBuf.readInt32(ref iTotal_auto_attack);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        // Same store-then-check rule for the auto-attack count.
        if ( 0 > iTotal_auto_attack )
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 5 < iTotal_auto_attack )
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // As with normal attacks, only the counted slots are overwritten.
        for(int i = 0; i < iTotal_auto_attack; ++i)
        {
            ret =  astAuto_attacks[i].unpack(ref srcBuf, cutVer);
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return  ret;
            }
        }    

        // As in pack, the offset of these trailing fields depends on both counts just read.
        ret = srcBuf.readInt32(ref iHero_describ);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iHero_name_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iHero_degree_limit);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iAptitude);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iBase_stars);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iStars);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iDecompose_res_type);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iDecompose_res_amount);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iVoice_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = srcBuf.readInt32(ref iIllustration_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        return ret;
    } /* unpack */

    /// <summary>
    /// 将xml配置载入结构体中
    /// </summary>
    /// <param name="buffer">
    /// xml配置串
    /// </param>
    /// <param name="size">
    /// 传入时表示xml配置大小，返回时表示实际解释的xml配置大小
    /// </param>
    /// <param name="usedSize">
    /// 返回时表示解析使用的xml配置大小
    /// </param>
    /// <param name="cutVer">
    /// 如何版本，根据协议版本决定解析的数据，必须大于基础版本
    /// </param>
    /// <returns>
    /// 返回错误码
    /// </returns>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf=new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret =load(ref srcBuf, cutVer);
        // As in unpack, usedSize is set even when load fails.
        usedSize = srcBuf.getUsedSize();
        return ret;
    } /* load */

    /// <summary>
    /// 将xml配置载入结构体中，使用已创建的buf
    /// </summary>
    /// <param name="srcBuf">
    /// 已存在的buf描述结构
    /// </param>
    /// <param name="cutVer">
    /// 如何版本，根据协议版本决定解析的数据，必须大于基础版本
    /// </param>
    /// <returns>
    /// 返回错误码
    /// </returns>
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
    {
        // This call runs before the version check and before every read, so all of load's reads go
        // through the buffer in this mode; unpack never makes the call.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Same cutVer clamp as pack and unpack.
        if ( cutVer == 0 || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = srcBuf.readInt32(ref iHero_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iHero_quality);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        // Unlike unpack, no length prefix is read and no terminator or length checks follow; the
        // fixed 128 matches the array allocated in the constructor.
        int szHero_icon_row_num=128;
        ret = srcBuf.readCString(ref szHero_icon, szHero_icon_row_num);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iOrder);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iAttack_type);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iCrit_attack_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        // The counts are read but are neither range-checked nor used as loop bounds, so the load
        // form always carries five entries for each array.
        ret = srcBuf.readInt32(ref iTotal_normal_attack);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        // Every slot is loaded, including those beyond iTotal_normal_attack, with the clamped
        // cutVer.
        for ( int i = 0; i < 5; ++i)
        {
            ret = astNormal_attacks[i].load(ref srcBuf, cutVer);
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }    
        }
        ret = srcBuf.readInt32(ref iTotal_auto_attack);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        // Likewise, all five auto-attack slots are loaded whatever iTotal_auto_attack holds.
        for ( int i = 0; i < 5; ++i)
        {
            ret = astAuto_attacks[i].load(ref srcBuf, cutVer);
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }    
        }
        // Because both arrays always take five slots, the trailing fields sit at the same position
        // in every load input.
        ret = srcBuf.readInt32(ref iHero_describ);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iHero_name_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iHero_degree_limit);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iAptitude);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iBase_stars);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iStars);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iDecompose_res_type);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iDecompose_res_amount);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iVoice_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        ret = srcBuf.readInt32(ref iIllustration_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        return ret;
    } /* load */

    /// <summary>
    /// 将结构体可视化打印（用于调试）
    /// </summary>
    /// <param name="buffer">
    /// 可视化字符串
    /// </param>
    /// <param name="indent">
    /// 每行的缩进长度
    /// </param>
    /// <param name="separator">
    /// 名字和取值间的分隔符
    /// </param>
    /// <returns>
    /// 返回错误码
    /// </returns>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        // Each call starts a new visual buffer, so text from earlier calls is not included.
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

        // buffer is assigned even when an error is returned, so the caller gets the text produced
        // up to the failing field.
        buffer=destBuf.getVisualBuf();
        return ret;
    } /* visualize*/

    /// <summary>
    /// 将结构体可视化打印（用于调试）
    /// </summary>
    /// <param name="destBuf">
    /// 已创建的Buf
    /// </param>
    /// <param name="indent">
    /// 每行的缩进长度
    /// </param>
    /// <param name="separator">
    /// 名字和取值间的分隔符</param>
    /// <returns>
    /// 返回错误码
    /// </returns>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Fields are printed in the same order pack writes them, each under its bracketed name
        // with decimal formatting.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHero_id]", "{0:d}", iHero_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHero_quality]", "{0:d}", iHero_quality);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        // printString is given the whole 128-byte icon array.
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHero_icon]", szHero_icon);    
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrder]", "{0:d}", iOrder);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttack_type]", "{0:d}", iAttack_type);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCrit_attack_id]", "{0:d}", iCrit_attack_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_normal_attack]", "{0:d}", iTotal_normal_attack);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        // As in pack, the count is printed before its range is checked, so an out-of-range count
        // appears in the output just before the error return.
        if ( 0 > iTotal_normal_attack )
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 5 < iTotal_normal_attack )
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        for(int i = 0; i < iTotal_normal_attack; ++i)
        {
            // Null slots are skipped rather than printed; the constructor fills every slot, so
            // this matters only if a caller has replaced one with null.
            if ( null == astNormal_attacks[i] )
            {
                continue;
            }
            // The index line is printed first, and the entry's own fields follow beneath it.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astNormal_attacks]", i, true);
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return  ret;
            }
            // Nested entries get one more indent level unless indent is negative, in which case it
            // passes through unchanged. For example, indent 2 gives children 3, while indent -1
            // leaves them at -1.
            if ( 0 > indent )
            {
                ret = astNormal_attacks[i].visualize(ref destBuf, indent, separator);
            }
            else 
            {
                ret = astNormal_attacks[i].visualize(ref destBuf, indent+1, separator);
            }
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return  ret;
            }
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_auto_attack]", "{0:d}", iTotal_auto_attack);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        // Same print-then-check order and 0 to 5 range for the auto-attack count.
        if ( 0 > iTotal_auto_attack )
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 5 < iTotal_auto_attack )
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        for(int i = 0; i < iTotal_auto_attack; ++i)
        {
            if ( null == astAuto_attacks[i] )
            {
                continue;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAuto_attacks]", i, true);
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return  ret;
            }
            // Same indent rule as for normal attacks.
            if ( 0 > indent )
            {
                ret = astAuto_attacks[i].visualize(ref destBuf, indent, separator);
            }
            else 
            {
                ret = astAuto_attacks[i].visualize(ref destBuf, indent+1, separator);
            }
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return  ret;
            }
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHero_describ]", "{0:d}", iHero_describ);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHero_name_id]", "{0:d}", iHero_name_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHero_degree_limit]", "{0:d}", iHero_degree_limit);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAptitude]", "{0:d}", iAptitude);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBase_stars]", "{0:d}", iBase_stars);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStars]", "{0:d}", iStars);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDecompose_res_type]", "{0:d}", iDecompose_res_type);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDecompose_res_amount]", "{0:d}", iDecompose_res_amount);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVoice_id]", "{0:d}", iVoice_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIllustration_id]", "{0:d}", iIllustration_id);
        if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
        {
            return  ret;
        }
        return ret;
    } /* visualize*/

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Only emptiness and size against the array length are checked here.
        if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf=new TdrReadBuf(ref buffer, size);
        // The overload called here always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this wrapper
        // returns either the buffer error or that code, and sizeInfo is never written.
        TdrError.ErrorType ret =getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Returns this code without reading srcBuf, leaving sizeInfo unchanged.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

    }


    #endregion


}
}
