/*
 * Holds a record of two 32-bit integers, iIndex then iUnlockValue, and converts it to and from a
 * byte buffer in that order. The byte[] overloads of pack, unpack and load validate the array and
 * size, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads. Those
 * overloads clamp cutVer, then write or read each field and stop at the first error code. load
 * differs from unpack only in calling disableEndian on the buffer before reading. visualize turns
 * the two fields into labelled text.
 */
using tsf4g_tdr_csharp;
namespace GameConfig
{
    public class QMHeroFriendsUnlockConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, the clamps in pack, unpack and load turn every
        /// cutVer into 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public int iIndex;
        public int iUnlockValue;
        public QMHeroFriendsUnlockConfig()
        {
        }
        /// <summary>
        /// construct changes no field and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// An empty array, or a size beyond its length, is refused. On success the caller gets the
        /// buffer from getBeginPtr and the used size; on failure usedSize is left as it was.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // For example a cutVer of 0 or 4 is clamped to 1, and 1 stays 1.
            if(cutVer == 0 || QMHeroFriendsUnlockConfig.CURRVERSION < cutVer)
            {
                cutVer = QMHeroFriendsUnlockConfig.CURRVERSION;
            }
            if(QMHeroFriendsUnlockConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // iIndex is written before iUnlockValue, the same order in which unpack and load read
            // them back; changing it on one side only would swap the two values.
            iRet = destBuf.writeInt32(iIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iUnlockValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// usedSize is copied from the read buffer whether the unpack succeeded or not.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == 0 || QMHeroFriendsUnlockConfig.CURRVERSION < cutVer)
            {
                cutVer = QMHeroFriendsUnlockConfig.CURRVERSION;
            }

            if(QMHeroFriendsUnlockConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // Reads land directly in the fields. A failure on the second read leaves iIndex
            // already updated and iUnlockValue unchanged.
            iRet = srcBuf.readInt32(ref iIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iUnlockValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// disableEndian is called on the read buffer before any read. This is the one step that
        /// separates load from unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == 0 || QMHeroFriendsUnlockConfig.CURRVERSION < cutVer)
            {
                cutVer = QMHeroFriendsUnlockConfig.CURRVERSION;
            }

            if(QMHeroFriendsUnlockConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            iRet = srcBuf.readInt32(ref iIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iUnlockValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// The text overload creates its own TdrVisualBuf and copies out its contents, even after
        /// an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Each field is printed as its bracketed name with the "{0:d}" decimal format, at the
            // indent and separator given.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndex]", "{0:d}", iIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockValue]", "{0:d}", iUnlockValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Only the array and size are checked before delegating, and the overload it calls always
        /// reports TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never filled in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// For every input, sizeInfo is left unchanged and srcBuf is not read.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

}
