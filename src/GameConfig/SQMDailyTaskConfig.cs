/*
 * Holds one daily-task configuration record as eight integer fields and converts it to and from a
 * flat binary buffer and to readable text. Each byte-array entry point (pack, unpack, load,
 * getSizeInfo) checks the array, wraps it in a TDR reader or writer and hands off to the overload
 * that takes that wrapper. That overload walks the fields in declaration order and returns the
 * first non-success error code. The binary form carries no field markers, so pack and the two
 * readers (unpack and load) stay compatible only while they visit the fields in the same order.
 * visualize follows that order too, printing one entry per field.
 */
namespace GameConfig
{
 using tsf4g_tdr_csharp;
public class SQMDailyTaskConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Every field is a 32-bit int serialized in exactly this order by pack, unpack and load, and
    /// printed in it by visualize. Adding, removing or reordering a field means editing all four in
    /// step, or a buffer written by one will be misread by another.
    /// </summary>
    public int iIId;        /* [Ref: GameConfig/GameDef.cs|SQMDailyTaskID|] ID */
    public int iIType;        /* [Ref: GameConfig/GameDef.cs|SQMDailyTaskType|] 每日任务类型 */
    public int iIParam;        /* 目标参数 */
    public int iISchedule;        /* [Ref: GameConfig/GameDef.cs|SQMDailyTaskSchedule|] 每日任务进度累计方式 */
    public int iIScore;        /* 获得积分 */
    public int iITeamExp;        /* 获得队伍经验 */
    public int iIRewardType;        /* 0:金币1:荣耀点数2:战略点数 */
    public int iIRewardAmt;

    /// <summary>
    /// Every field starts at 0, which is also what a new record still shows for any field that
    /// unpack or load stops before reaching.
    /// </summary>
    public SQMDailyTaskConfig()
    {
        this.iIId = 0;
        this.iIType = 0;
        this.iIParam = 0;
        this.iISchedule = 0;
        this.iIScore = 0;
        this.iITeamExp = 0;
        this.iIRewardType = 0;
        this.iIRewardAmt = 0;
    }

    /// <summary>
    /// Both bounds are 1, so the cutVer step in pack, unpack and load turns 0 or any value above 1
    /// into 1. For example, cutVer 0 becomes 1 and cutVer 3 becomes 1, and the too-small check then
    /// passes. Changing either constant changes which versions are accepted.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// <summary>
    /// Does no work and always reports success; field defaults come from the constructor instead.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;
        return  _error_code;
    }

    /// <summary>
    /// Checks that buffer is non-null and non-empty and that size does not exceed its length, then
    /// serializes through the wrapper overload. On failure it returns early and leaves buffer and
    /// usedSize as they were passed in. Only on success does it write back the writer's start
    /// buffer and the count of bytes used.
    /// </summary>
    public TdrError.ErrorType pack(ref  byte[] buffer, int size, ref  int usedSize, uint cutVer)  
    {
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
           return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType _error_code = pack(ref destBuf, cutVer);

        if (_error_code  != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return _error_code;
        }
        else
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
      return _error_code;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)  
    {
        TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 ||  CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Fields are written one after another, and the first writer error is returned at once.
        // The buffer may then hold a partial record whose earlier fields were already written.
        _error_code = destBuf.writeInt32(iIId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIType);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIParam);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iISchedule);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIScore);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iITeamExp);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIRewardType);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIRewardAmt);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

	  return _error_code;
    }
 
    /// <summary>
    /// Uses the same argument checks as pack. Unlike pack, usedSize is set from the reader even
    /// when a field read fails, so the caller sees how far decoding got before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
    {
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
           return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType _error_code = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
      return _error_code;
    }

    /// <summary>
    /// Mirrors pack(ref TdrWriteBuf) read for read. Each readInt32 result is checked, and the first
    /// failure is returned without touching the remaining fields, which keep their previous values.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
    {
       TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 ||  CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        _error_code = srcBuf.readInt32(ref iIId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIType);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIParam);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iISchedule);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIScore);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iITeamExp);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIRewardType);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIRewardAmt);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

	  return _error_code;
    }

    /// <summary>
    /// Same validation and usedSize handling as the byte-array unpack, but routes to load.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
    {
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
           return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType _error_code = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return _error_code;
    }

    /// <summary>
    /// Differs from unpack only in calling disableEndian on the reader before anything else,
    /// including before the version check. The field order and error handling are the same as
    /// unpack.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Done first so it is already in effect for the first readInt32. Because srcBuf is passed
        // by ref, the call acts on the caller's reader variable, not on a private copy.
        srcBuf.disableEndian();
       TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 ||  CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        _error_code = srcBuf.readInt32(ref iIId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIType);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIParam);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iISchedule);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIScore);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iITeamExp);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIRewardType);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIRewardAmt);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

	  return _error_code;
    }

    /// <summary>
    /// Builds a fresh text buffer and fills it through the other overload. Its text is assigned to
    /// buffer whatever the result, so after an error buffer holds the fields printed up to that
    /// point.
    /// </summary>
    public TdrError.ErrorType visualize(ref  string buffer, int indent, char separator)  
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType _error_code = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return _error_code;
    }

 
    /// <summary>
    /// Prints each field under its bracketed name using the "{0:d}" decimal format, in the same
    /// order as pack. The first printVariable error ends the output there.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
    {
        TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;
        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIId]", "{0:d}", iIId); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIType]", "{0:d}", iIType); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIParam]", "{0:d}", iIParam); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISchedule]", "{0:d}", iISchedule); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIScore]", "{0:d}", iIScore); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITeamExp]", "{0:d}", iITeamExp); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardType]", "{0:d}", iIRewardType); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardAmt]", "{0:d}", iIRewardAmt); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



     return _error_code;
    }

    /// <summary>
    /// Checks only that buffer is non-empty and that size fits it, then asks the reader overload.
    /// For this record that overload always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is
    /// never assigned on any path.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
           return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType _error_code = getSizeInfo(srcBuf, ref sizeInfo);
        return _error_code;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
// class SQMDailyTaskConfig


}//namespace GameConfig
