/*
 * Holds one record of nine Int32 scalars, a fixed pool of ten RobotInfo entries, an equipment
 * count and a sixty-slot equipment array, and moves it to and from bytes through the
 * tsf4g_tdr_csharp TdrWriteBuf and TdrReadBuf classes. Each byte[] overload of pack, unpack, load
 * and getSizeInfo checks the array, wraps it in a buffer object and delegates to its buffer
 * overload, so the field order lives in the buffer overloads. pack and unpack use a
 * variable-length form in which iIHeroNum and iIEquipNum say how many entries follow. load reads a
 * fixed form with all ten entries and all sixty equipment ints, and visualize renders the same
 * fields as text.
 */
namespace GameConfig
{
/// <summary>
/// Every method reports failure as a TdrError.ErrorType and returns at the first code other than
/// TDR_NO_ERROR, so fields already read or bytes already written before that point stay as they
/// are.
/// </summary>
public class SQMNewRobotConfig: tsf4g_csharp_interface
{
    public int iIRobotNum;
    public int iILevel;
    public int iITalentId;
    public int iIHeadImg;
    public int iIPower;
    public int iIHeroStep;
    public int iIStronglv;
    public int iIQualifyingInitScore;
    /// <summary>
    /// Number of astStRobotinfo entries that pack, unpack and visualize handle; those methods
    /// accept only 0 to 10, the length the constructor gives the array.
    /// </summary>
    public int iIHeroNum;
    /// <summary>
    /// Always ten preallocated entries; the count decides how many are serialized, and entries past
    /// the count keep whatever they held.
    /// </summary>
    public RobotInfo[] astStRobotinfo;
    /// <summary>
    /// Number of stEquipList slots used by pack, unpack and visualize, accepted only from 0 to 60.
    /// </summary>
    public int iIEquipNum;
    public int[] stEquipList;
    
    /// <summary>
    /// Allocates every RobotInfo up front so unpack and load can call into astStRobotinfo[i]
    /// without creating it first; stEquipList starts as sixty zeros.
    /// </summary>
    public SQMNewRobotConfig()
    {
        astStRobotinfo = new RobotInfo[10];
        for (int i = 0;i < 10;++i)
        {
            astStRobotinfo[i] = new RobotInfo();
        }
        stEquipList = new int[60];
    }
    
    /// <summary>
    /// Both limits are 1, so the normalization in pack, unpack and load turns any cutVer into 1 (0
    /// becomes 1, 5 becomes 1), and the BASEVERSION check after it cannot fail while the two values
    /// are equal.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Performs no initialization and always reports success; the field defaults come from the
    /// constructor.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Rejects a null or empty array and a size larger than the array, then packs through a
    /// TdrWriteBuf limited to size bytes. buffer and usedSize are updated only on success, so after
    /// a failure usedSize keeps the caller's value.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
       
        tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }

    /// <summary>
    /// Writes fields in declaration order, which unpack must read in the same order. Example: with
    /// iIHeroNum 2 and iIEquipNum 3 the output is nine Int32 values, two packed RobotInfo records,
    /// the equipment count, then three equipment Int32 values.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or one newer than CURRVERSION, is treated as CURRVERSION, and the
        // normalized cutVer is the one passed on to each RobotInfo.pack.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = destBuf.writeInt32(this.iIRobotNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iILevel);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iITalentId);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iIHeadImg);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iIPower);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iIHeroStep);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iIStronglv);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iIQualifyingInitScore);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iIHeroNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
            
                    // The range check runs after the count has been written, so when it fails
                    // destBuf already holds the nine scalars including the count.
                    if (0 > this.iIHeroNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
            
        // 10 is the length of astStRobotinfo, so the loop below never indexes past the array.
        if (10 < this.iIHeroNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
            
        // Only the first iIHeroNum entries are packed; with iIHeroNum 0 nothing is written for
        // entries and the equipment count follows the hero count directly.
        for(int i = 0; i < this.iIHeroNum; ++i)
        {
                        ret = astStRobotinfo[i].pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        ret = destBuf.writeInt32(this.iIEquipNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
            
                    if (0 > this.iIEquipNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
            
        // 60 matches the length of stEquipList; iIEquipNum 60 writes every slot, while 61 fails
        // before any element is written.
        if (60 < this.iIEquipNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
            

        // Elements are written as plain Int32 values with no per-element framing, so the count
        // written above is what tells a reader where the list ends.
        for (int i = 0; i < this.iIEquipNum; ++i)
        {
            ret = destBuf.writeInt32(this.stEquipList[i]);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return ret;
            }
        }
        return ret;
    }

    /// <summary>
    /// Unlike pack, usedSize is set from the read buffer even when unpack fails, giving whatever
    /// getUsedSize reports at the point where reading stopped.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
        tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return ret;
    }

    /// <summary>
    /// Reads fields in the same order pack writes them and overwrites them in place, so a failure
    /// part-way leaves earlier fields updated and later ones unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;	    
        }
        if (BASEVERSION > cutVer)
        {
	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;   
        }

        ret = srcBuf.readInt32(ref this.iIRobotNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iILevel);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iITalentId);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIHeadImg);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIPower);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIHeroStep);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIStronglv);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIQualifyingInitScore);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIHeroNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // A negative or above-10 count stops the read before any entry is touched, but the
        // rejected count itself stays stored in iIHeroNum.
        if (0 > this.iIHeroNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (10 < this.iIHeroNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Entries at index iIHeroNum and above are not reset, so they keep values from earlier use
        // of this object.
        for(int i = 0; i < this.iIHeroNum; ++i)
        {
                        ret = astStRobotinfo[i].unpack(ref srcBuf, cutVer);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        ret = srcBuf.readInt32(ref this.iIEquipNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        if (0 > this.iIEquipNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (60 < this.iIEquipNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // As with the entries, slots from iIEquipNum up to 59 keep their earlier values.
        for (int i = 0; i < this.iIEquipNum; ++i)
        {
            ret = srcBuf.readInt32(ref this.stEquipList[i]);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return ret;
            }
        }
        return ret;
    }

    /// <summary>
    /// Same argument checks and usedSize handling as the byte[] unpack, but dispatches to the
    /// fixed-layout load.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
        tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return ret;
    }

    /// <summary>
    /// Reads a fixed layout: after the nine scalars it loads all ten RobotInfo entries and all
    /// sixty equipment ints whatever the counts say, and checks neither count against its bound.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called on the caller's read buffer before any read, so it applies to
        // every value this load reads, including the nested RobotInfo.load calls that share
        // srcBuf.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = srcBuf.readInt32(ref this.iIRobotNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iILevel);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iITalentId);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIHeadImg);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIPower);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIHeroStep);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIStronglv);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIQualifyingInitScore);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iIHeroNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The bound is the array length 10, not iIHeroNum, so the input holds ten entries
        // regardless of the count stored just before them.
        for(int i = 0; i < 10; ++i)
        {
                        ret = astStRobotinfo[i].load(ref srcBuf, cutVer);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        ret = srcBuf.readInt32(ref this.iIEquipNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // Likewise reads 60 Int32 values; iIEquipNum is only stored here, and a value outside 0 to
        // 60 is rejected later by pack or visualize, not by load.
        for (int i = 0; i < 60; ++i)
        {
            ret = srcBuf.readInt32(ref this.stEquipList[i]);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return ret;
            }
        }
        return ret;
    }

    /// <summary>
    /// Renders into a fresh TdrVisualBuf and copies its text to buffer even when rendering fails,
    /// so a failed call still returns the text produced before the failing field.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }

    /// <summary>
    /// Prints each scalar as a labelled decimal, then each used RobotInfo under an indexed label,
    /// then the equipment count and list. Each count is range-checked after it is printed, with the
    /// same 0 to 10 and 0 to 60 bounds as pack.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRobotNum]", "{0:d}", this.iIRobotNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILevel]", "{0:d}", this.iILevel);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITalentId]", "{0:d}", this.iITalentId);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHeadImg]", "{0:d}", this.iIHeadImg);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPower]", "{0:d}", this.iIPower);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHeroStep]", "{0:d}", this.iIHeroStep);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIStronglv]", "{0:d}", this.iIStronglv);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIQualifyingInitScore]", "{0:d}", this.iIQualifyingInitScore);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHeroNum]", "{0:d}", this.iIHeroNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        if (0 > this.iIHeroNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (10 < this.iIHeroNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for(int i = 0; i < this.iIHeroNum; ++i)
        {
            // Null entries are skipped with no output; the constructor fills all ten, so this
            // happens only if an element was replaced with null.
            if (null == this.astStRobotinfo[i])
            {
               continue;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStRobotinfo]", i, true);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // A negative indent is passed to nested entries unchanged, while a non-negative one
            // grows by one level for each nesting.
            if (0 > indent)
            {
                ret = astStRobotinfo[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = astStRobotinfo[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIEquipNum]", "{0:d}", this.iIEquipNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        if (0 > this.iIEquipNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (60 < this.iIEquipNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // printArray emits the label and count, then the loop appends each element with {0:d}, and
        // a single separator closes the array.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[stEquipList]", this.iIEquipNum);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        for (int i = 0; i < this.iIEquipNum; ++i)
        {
            ret = destBuf.sprintf("{0:d}", this.stEquipList[i]);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        ret = destBuf.sprintf("{0}", separator);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        
        return ret;
    }

    /// <summary>
    /// Checks only for an empty array or an oversized size before wrapping; the result comes from
    /// the overload below, so a valid buffer still yields TDR_ERR_HAVE_NOT_SET_SIZEINFO and
    /// sizeInfo is left unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,  int size, ref uint sizeInfo)
    {
        if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
        tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
        
        return ret;
    }

    /// <summary>
    /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
