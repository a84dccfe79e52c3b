/*
 * Converts two fixed-layout records between byte buffers and a text dump using the
 * tsf4g_tdr_csharp buffer types. The first record is a pair of 32-bit integers; the second embeds
 * ten of those pairs between eight integer fields. Byte-array overloads check the array, wrap it
 * in a TdrReadBuf or TdrWriteBuf, and hand off to buffer overloads. The buffer overloads read or
 * write fields in declaration order and return the first non-success code. The outer record passes
 * its own buffer to each embedded entry's matching method, so the read or write position carries
 * straight through. load and unpack lay out the embedded array differently, so bytes must be read
 * back with the method that matches how they were written.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Holds two signed 32-bit values that every read, write and dump handles in declaration order,
    /// so one encoded entry is two four-byte values, 8 bytes.
    /// </summary>
    public class SpecialLayerPro : tsf4g_csharp_interface
    {
        public SpecialLayerPro()
        {
        }

        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size past its end, and
        /// otherwise whatever the buffer overload returns. That overload always answers
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never assigned and no call succeeds.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            return ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) ? TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER : this.getSizeInfo(new TdrReadBuf(ref buffer, size), ref sizeInfo);
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Only the first size bytes of buffer are readable. usedSize receives the reader's
        /// consumed count whether or not the read succeeded, and a complete read of this record
        /// gives 8.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Endian handling is turned off on the reader before anything is read; unpack leaves that
        /// setting as it finds it, which is the only difference between the two.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above 1 is treated as 1, the only version this layout has, matching
            // BASEVERSION and CURRVERSION.
            if ((cutVer == 0) || ((uint) 1 < cutVer))
            {
                cutVer = (uint) 1;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A failed read returns at once, so a failure on iIpro leaves iIlv unchanged.
            ret = srcBuf.readInt32(ref this.iIpro);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIlv);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// On success, buffer is replaced by the writer's begin array and usedSize by the bytes
        /// written, 8 for this record. On failure, both keep the values the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes the two fields with no range checks, in the same order load and unpack read them.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || ((uint) 1 < cutVer))
            {
                cutVer = (uint) 1;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeInt32(this.iIpro);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIlv);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Uses the same argument checks and usedSize reporting as load, but the buffer overload
        /// does not change the reader's endian setting.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// When called from SQMConqTowerCrossConfig.unpack, this reads with whatever endian setting
        /// the outer reader already has.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || ((uint) 1 < cutVer))
            {
                cutVer = (uint) 1;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iIpro);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIlv);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates a fresh TdrVisualBuf and fills it through the buffer overload. The text is
        /// copied to buffer even when printing failed partway, so the caller gets whatever was
        /// printed before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Each field becomes one decimal line labelled with its bracketed name, using the given
        /// indent and separator; printing stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIpro]", "{0:d}", new object[] { this.iIpro });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIlv]", "{0:d}", new object[] { this.iIlv });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Both version constants are 1, the same value the cutVer normalization in load, pack and
        /// unpack produces.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        public int iIpro;
        public int iIlv;

    }

    /// <summary>
    /// The record has three leading integers, a ten-slot SpecialLayerPro array and five trailing
    /// integers. iIspecialcount tells pack, unpack and visualize how many leading slots of the
    /// array are in use.
    /// </summary>
    public class SQMConqTowerCrossConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// All ten slots are filled with fresh entries, so the read and write paths can dereference
        /// any slot from 0 to 9 without a null check.
        /// </summary>
        public SQMConqTowerCrossConfig()
        {
            this.astSpeciallayer = new SpecialLayerPro[10];
            for (int i = 0; i < 10; i++)
            {
                this.astSpeciallayer[i] = new SpecialLayerPro();
            }
        }

        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Applies the same checks as SpecialLayerPro.getSizeInfo; the buffer overload always
        /// answers TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            return ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) ? TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER : this.getSizeInfo(new TdrReadBuf(ref buffer, size), ref sizeInfo);
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads a fixed layout regardless of iIspecialcount: three integers, all ten entries, then
        /// five integers. That is 3 + 10*2 + 5 = 28 four-byte values, or 112 bytes. The count is
        /// stored here but its range is not checked.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || ((uint) 1 < cutVer))
            {
                cutVer = (uint) 1;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iIlayer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcrossid);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIspecialcount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // All ten slots are read here, unlike unpack, which reads only the counted ones. Each
            // nested load also disables endian handling on the same reader.
            for (int i = 0; i < 10; i++)
            {
                ret = this.astSpeciallayer[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readInt32(ref this.iIawardid);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIRewardBoxId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIRewardBoxRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIRewardVipLv);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIVipRewardId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes a variable layout: the three header integers, then only the first iIspecialcount
        /// entries, then the five trailing integers. With a count of 3 that is 3 + 3*2 + 5 = 14
        /// values, or 56 bytes. Only a count of 10 produces the 112 bytes load expects.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || ((uint) 1 < cutVer))
            {
                cutVer = (uint) 1;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeInt32(this.iIlayer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIcrossid);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIspecialcount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count is checked only after it has been written, so a value below 0 or above 10
            // fails with the header already in destBuf. The byte-array pack then leaves usedSize
            // unchanged. The bound 10 is the array length created in the constructor.
            if (0 > this.iIspecialcount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < this.iIspecialcount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Slots from iIspecialcount up to 9 are not serialized at all.
            for (int i = 0; i < this.iIspecialcount; i++)
            {
                ret = this.astSpeciallayer[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.writeInt32(this.iIawardid);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIRewardBoxId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIRewardBoxRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIRewardVipLv);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIVipRewardId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the variable layout that pack writes, using the outer reader's endian setting for
        /// the header and for every nested entry.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || ((uint) 1 < cutVer))
            {
                cutVer = (uint) 1;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iIlayer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcrossid);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIspecialcount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count is checked straight after it is read, so it cannot index past the ten
            // slots. By then iIlayer, iIcrossid and iIspecialcount already hold the new values,
            // and a failure leaves them that way.
            if (0 > this.iIspecialcount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < this.iIspecialcount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Slots past the count keep whatever they held before; with a count of 2, for example,
            // slots 2 to 9 are not touched.
            for (int i = 0; i < this.iIspecialcount; i++)
            {
                ret = this.astSpeciallayer[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readInt32(ref this.iIawardid);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIRewardBoxId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIRewardBoxRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIRewardVipLv);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIVipRewardId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints the header fields, then each used slot as an indexed heading followed by its own
        /// fields, then the trailing fields. The count is range-checked here too, after it has
        /// already been printed.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIlayer]", "{0:d}", new object[] { this.iIlayer });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcrossid]", "{0:d}", new object[] { this.iIcrossid });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIspecialcount]", "{0:d}", new object[] { this.iIspecialcount });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > this.iIspecialcount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < this.iIspecialcount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.iIspecialcount; i++)
            {
                // Unlike pack and unpack, visualize skips a null slot instead of dereferencing it.
                if (this.astSpeciallayer[i] != null)
                {
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSpeciallayer]", i, true);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    // A non-negative indent is deepened by one for the nested entry. A negative
                    // indent is passed on unchanged, so nested lines then use the same setting as
                    // the outer ones.
                    ret = (indent >= 0) ? this.astSpeciallayer[i].visualize(ref destBuf, indent + 1, separator) : this.astSpeciallayer[i].visualize(ref destBuf, indent, separator);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                }
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIawardid]", "{0:d}", new object[] { this.iIawardid });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardBoxId]", "{0:d}", new object[] { this.iIRewardBoxId });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardBoxRate]", "{0:d}", new object[] { this.iIRewardBoxRate });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardVipLv]", "{0:d}", new object[] { this.iIRewardVipLv });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIVipRewardId]", "{0:d}", new object[] { this.iIVipRewardId });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        public static readonly uint BASEVERSION = 1;

        public int iIlayer;

        public int iIcrossid;

        public int iIspecialcount;

        /// <summary>
        /// The constructor always allocates ten slots. pack, unpack and visualize use only the
        /// slots below iIspecialcount, while load uses all ten.
        /// </summary>
        public SpecialLayerPro[] astSpeciallayer;

        public int iIawardid;

        public int iIRewardBoxId;

        public int iIRewardBoxRate;

        public int iIRewardVipLv;

        public int iIVipRewardId;

        public static readonly uint CURRVERSION = 1;
    }
}
