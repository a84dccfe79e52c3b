using System.Text;
using GameConfig;
using tsf4g_tdr_csharp;
using Xunit;

namespace Game.Tests
{
    /// Config records over the TDR buffers.
    public class GameConfigRecordTests
    {
        static QMAvatarConfig Avatar()
        {
            QMAvatarConfig avatar = new QMAvatarConfig();
            avatar.iShow_id = 7001;
            Encoding.ASCII.GetBytes("helmet").CopyTo(avatar.szEquip_name, 0);
            avatar.iBone_count = 2;
            avatar.astArrBoneConf[0].iIs_hide = 3;
            avatar.astArrBoneConf[1].iIs_hide = -4;
            return avatar;
        }

        static byte[] Pack(tsf4g_csharp_interface record, uint cutVer, out int used)
        {
            byte[] buffer = new byte[4096];
            used = 0;
            Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, record.pack(ref buffer, buffer.Length, ref used, cutVer));
            return buffer;
        }

        [Fact]
        public void RecordPacksAndComesBackWithEqualFields()
        {
            int used;
            byte[] packed = Pack(Avatar(), 0, out used);
            // Network byte order: 7001 is 0x1B59, high byte first.
            Assert.Equal(new byte[] { 0, 0, 0x1B, 0x59 }, packed[..4]);

            QMAvatarConfig back = new QMAvatarConfig();
            int read = 0;
            Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, back.unpack(ref packed, used, ref read, 0));
            Assert.Equal(used, read);
            Assert.Equal(7001, back.iShow_id);
            Assert.Equal("helmet", Encoding.ASCII.GetString(back.szEquip_name, 0, TdrTypeUtil.cstrlen(back.szEquip_name)));
            Assert.Equal(2, back.iBone_count);
            Assert.Equal(-4, back.astArrBoneConf[1].iIs_hide);

            // A cut version above the current one is clamped to it, so the bytes do not change.
            int usedHigh;
            byte[] high = Pack(Avatar(), 99, out usedHigh);
            Assert.Equal(used, usedHigh);
            Assert.Equal(packed[..used], high[..usedHigh]);

            // A table row is read by load in the file's own byte order: packed with the endian
            // swap off, a fixed-size hero row loads back field for field.
            QMHeroAttrConfig hero = new QMHeroAttrConfig { iIHeroID = 101, iIHeroLevel = 30, iISameID = -1 };
            byte[] row = new byte[32];
            TdrWriteBuf rowBuf = new TdrWriteBuf(ref row, row.Length);
            rowBuf.disableEndian();
            Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, hero.pack(ref rowBuf, 0));
            QMHeroAttrConfig loaded = new QMHeroAttrConfig();
            TdrReadBuf rowRead = new TdrReadBuf(ref row, row.Length);
            Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, loaded.load(ref rowRead, 1));
            Assert.Equal(new[] { 101, 30, -1 }, new[] { loaded.iIHeroID, loaded.iIHeroLevel, loaded.iISameID });
        }

        [Fact]
        public void BadBuffersAndCountsGiveTheRecordsErrorCodes()
        {
            int used;
            byte[] packed = Pack(Avatar(), 0, out used);
            QMAvatarConfig back = new QMAvatarConfig();
            int read = 0;
            // Cut inside the name: its length field asks for more bytes than are left.
            Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ, back.unpack(ref packed, 10, ref read, 0));
            // Cut inside the last bone.
            Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ, back.unpack(ref packed, used - 1, ref read, 0));
            Assert.Equal(TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER, back.unpack(ref packed, packed.Length + 1, ref read, 0));

            QMAvatarConfig bad = Avatar();
            bad.iBone_count = 101;
            byte[] buffer = new byte[4096];
            Assert.Equal(TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT, bad.pack(ref buffer, buffer.Length, ref used, 0));
            bad.iBone_count = 1;
            for (int i = 0; i < bad.szEquip_name.Length; i++) bad.szEquip_name[i] = (byte)'a';
            Assert.Equal(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG, bad.pack(ref buffer, buffer.Length, ref used, 0));

            // A write past the end of the buffer fails instead of throwing.
            byte[] small = new byte[6];
            Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE, Avatar().pack(ref small, small.Length, ref used, 0));
        }
    }
}
