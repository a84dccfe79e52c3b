using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /// <summary>
    /// Config records made only of 4-byte ints, written one after another: pack/unpack in network
    /// order, load in the file's own order, visualize one line per field.
    /// </summary>
    public abstract class QMIntFieldsRecord : tsf4g_csharp_interface
    {
        protected abstract string[] FieldNames { get; }
        protected abstract int GetField(int index);
        protected abstract void SetField(int index, int value);

        public TdrError.ErrorType construct()
        {
            for (int i = 0; i < FieldNames.Length; ++i) SetField(i, 0);
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret) usedSize = destBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            for (int i = 0; i < FieldNames.Length && TdrError.ErrorType.TDR_NO_ERROR == ret; ++i) ret = destBuf.writeInt32(GetField(i));
            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            for (int i = 0; i < FieldNames.Length && TdrError.ErrorType.TDR_NO_ERROR == ret; ++i)
            {
                int value = 0;
                ret = srcBuf.readInt32(ref value);
                SetField(i, value);
            }
            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            return unpack(ref srcBuf, cutVer);
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            for (int i = 0; i < FieldNames.Length && TdrError.ErrorType.TDR_NO_ERROR == ret; ++i)
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + FieldNames[i] + "]", "{0:d}", GetField(i));
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>One normal attack of a fight role: the attack id and its rate.</summary>
    public class QMNormalAttack : QMIntFieldsRecord
    {
        public Int32 iID;
        public Int32 iRate;
        private static readonly string[] s_names = { "iID", "iRate" };
        protected override string[] FieldNames { get { return s_names; } }
        protected override int GetField(int index) { return index == 0 ? iID : iRate; }
        protected override void SetField(int index, int value) { if (index == 0) iID = value; else iRate = value; }
    }

    /// <summary>One auto attack of a fight role: the attack id and its rate.</summary>
    public class QMAutoAttack : QMIntFieldsRecord
    {
        public Int32 iID;
        public Int32 iRate;
        private static readonly string[] s_names = { "iID", "iRate" };
        protected override string[] FieldNames { get { return s_names; } }
        protected override int GetField(int index) { return index == 0 ? iID : iRate; }
        protected override void SetField(int index, int value) { if (index == 0) iID = value; else iRate = value; }
    }

    /// <summary>A skill's link to a related skill group.</summary>
    public class QMRelatedSkill : QMIntFieldsRecord
    {
        public Int32 iRelated_group_id;
        private static readonly string[] s_names = { "iRelated_group_id" };
        protected override string[] FieldNames { get { return s_names; } }
        protected override int GetField(int index) { return iRelated_group_id; }
        protected override void SetField(int index, int value) { iRelated_group_id = value; }
    }

    /// <summary>A hero skill's auto-cast row: its skill, cast priority and black/slow screen effect.</summary>
    public class HeroSkillAutoCastConfig : QMIntFieldsRecord
    {
        public Int32 iSkillID;
        public Int32 iCastPriority;
        public Int32 iBlackSlow;
        private static readonly string[] s_names = { "iSkillID", "iCastPriority", "iBlackSlow" };
        protected override string[] FieldNames { get { return s_names; } }
        protected override int GetField(int index) { return index == 0 ? iSkillID : index == 1 ? iCastPriority : iBlackSlow; }
        protected override void SetField(int index, int value) { if (index == 0) iSkillID = value; else if (index == 1) iCastPriority = value; else iBlackSlow = value; }
    }
}
