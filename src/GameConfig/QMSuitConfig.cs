/*
 * Holds one suit record: an id, a name id, a count of equipment units with a fixed array of five
 * QMEquipmentUnit objects, and eighteen more 32-bit values in three groups of six prefixed Two,
 * Three and Four. The record is serialized with the tsf4g_tdr_csharp buffers. Scalars are written
 * or read in declaration order, and each equipment slot is handed to that unit's own pack, unpack,
 * load or visualize. The byte[] entry points validate and wrap the array, then call the overloads
 * that take TdrWriteBuf, TdrReadBuf or TdrVisualBuf. iTotalEquip is written before the units and
 * decides how many of them pack and unpack process.
 */
using System;

using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class QMSuitConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all five slots with new units, so any index from 0 to 4 can be packed, unpacked or
		/// loaded without a null check. The array length of 5 matches the upper limit checked
		/// against iTotalEquip.
		/// </summary>
		public QMSuitConfig() 
		{
			astEquipUnit = new QMEquipmentUnit[5];
			for ( int ic=0; ic<5; ic++ )
			{
				               astEquipUnit[ic] = new QMEquipmentUnit();
			}
		}
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Same checks as the other byte[] entry points: a null or empty array, or a size past its
		/// end, is rejected before wrapping. buffer and usedSize are updated only when packing
		/// succeeds.
		/// </summary>
		public  TdrError.ErrorType pack( 
			ref  byte[] buffer,
			int size,
			ref  Int32 usedSize,
			UInt32 cutVer)
		{
			if ( null == buffer  || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size );
			TdrError.ErrorType ret = this.pack( ref destBuf,cutVer);
			
			if ( TdrError.ErrorType.TDR_NO_ERROR == ret )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		public  TdrError.ErrorType pack(
			ref  TdrWriteBuf destBuf,
			UInt32 cutVer)
		{
			TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// cutVer 0 or any value above CURRVERSION is treated as CURRVERSION. With both
			// constants at 1, every call proceeds with cutVer 1, and that value is passed
			// unchanged to each unit's pack.
			if ( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;
			
			if ( BASEVERSION > cutVer ) 
			{
				return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;            
			}
			iRet = destBuf.writeInt32(this.iSuitId );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iSuitNameId );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			// The count is written before it is range-checked. When it lies outside 0..5, the
			// count is already in destBuf when the error is returned.
			iRet = destBuf.writeInt32(this.iTotalEquip );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			// Valid counts run from 0 to 5, the array length. For example, iTotalEquip 3 packs
			// slots 0, 1 and 2 and leaves slots 3 and 4 out of the output entirely.
			if ( 0 > this.iTotalEquip )
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			
			if ( 5 < this.iTotalEquip )
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			
			for ( int i=0; i<this.iTotalEquip; ++i )
			{
				iRet = astEquipUnit[i].pack (ref destBuf,cutVer);
				
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					return  iRet;        
			}
			// The eighteen trailing values follow the units in a fixed order: the six Two fields,
			// then the six Three fields, then the six Four fields. Within each group the order is
			// PhyAttack, MagicAttack, Heal, PhyDefence, MagicDefence, Hp. unpack, load and
			// visualize use this same order.
			iRet = destBuf.writeInt32(this.iTwoActivePhyAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iTwoActiveMagicAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iTwoActiveHeal );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iTwoActivePhyDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iTwoActiveMagicDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iTwoActiveHp );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iThreeActivePhyAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iThreeActiveMagicAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iThreeActiveHeal );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iThreeActivePhyDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iThreeActiveMagicDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iThreeActiveHp );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iFourActivePhyAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iFourActiveMagicAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iFourActiveHeal );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iFourActivePhyDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iFourActiveMagicDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iFourActiveHp );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			return iRet;
		}
		
		
		/// <summary>
		/// Validates and wraps the array like pack does, but sets usedSize even when unpacking
		/// fails, so it reports how many bytes were consumed before the error.
		/// </summary>
		public  TdrError.ErrorType unpack( 
			ref  byte[] buffer,
			int size,
			ref  Int32 usedSize,
			UInt32 cutVer)
		{
			if ( null == buffer  || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.unpack( ref srcBuf,cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		public  TdrError.ErrorType unpack(
			ref  TdrReadBuf srcBuf,
			UInt32 cutVer)
		{
			TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;
			
			if ( BASEVERSION > cutVer ) 
			{
				return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;            
			}
			// Fields are assigned as they are read. If a read fails, fields already read keep
			// their new values and the later ones keep whatever they held before.
			iRet = srcBuf.readInt32(ref this.iSuitId );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iSuitNameId );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			// The count read from the stream decides how many unit records come next, so it is
			// checked before the loop. A value of 6 or -1 ends unpacking with an error before any
			// unit is read.
			iRet = srcBuf.readInt32(ref this.iTotalEquip );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			if ( 0 > this.iTotalEquip )
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			
			if ( 5 < this.iTotalEquip )
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			
			for ( int i=0; i<this.iTotalEquip; ++i )
			{
				// Each unit reads its own record from the same srcBuf and advances the shared read
				// position before the next field. Slots at or beyond iTotalEquip are not touched
				// and keep their earlier contents.
				iRet = astEquipUnit[i].unpack(ref srcBuf,cutVer);
				
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					return  iRet;        
			}
			iRet = srcBuf.readInt32(ref this.iTwoActivePhyAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iTwoActiveMagicAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iTwoActiveHeal );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iTwoActivePhyDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iTwoActiveMagicDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iTwoActiveHp );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iThreeActivePhyAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iThreeActiveMagicAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iThreeActiveHeal );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iThreeActivePhyDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iThreeActiveMagicDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iThreeActiveHp );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iFourActivePhyAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iFourActiveMagicAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iFourActiveHeal );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iFourActivePhyDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iFourActiveMagicDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iFourActiveHp );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			return iRet;
		}
		
		public  TdrError.ErrorType load(
			ref  byte[] buffer, 
			int size,
			ref  Int32 usedSize,
			UInt32 cutVer )
		{
			if ( null == buffer  || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType  iRet = this.load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public  TdrError.ErrorType load(
			ref  TdrReadBuf srcBuf,
			UInt32 cutVer )
		{
			// Unlike unpack, load calls disableEndian on the read buffer first, then reads the
			// same scalar fields.
			srcBuf.disableEndian();
			
			TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;
			
			if ( BASEVERSION > cutVer ) 
			{
				return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;            
			}
			
			iRet = srcBuf.readInt32(ref this.iSuitId );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iSuitNameId );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iTotalEquip );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			// load reads all five unit slots regardless of iTotalEquip and does not range-check
			// that count. Its input therefore holds five unit records, while unpack's holds
			// iTotalEquip of them. For example, with iTotalEquip 2, unpack reads two units and
			// load still reads five.
			for ( int i=0; i<5; ++i )
			{
				iRet = astEquipUnit[i].load(ref srcBuf,cutVer);
				
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					return  iRet;        
				
				
			}
			
			// The trailing values are read after the fifth unit record, in the same group order
			// that pack writes them.
			iRet = srcBuf.readInt32(ref this.iTwoActivePhyAttack );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iTwoActiveMagicAttack );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iTwoActiveHeal );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iTwoActivePhyDefence );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iTwoActiveMagicDefence );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iTwoActiveHp );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iThreeActivePhyAttack );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iThreeActiveMagicAttack );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iThreeActiveHeal );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iThreeActivePhyDefence );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iThreeActiveMagicDefence );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iThreeActiveHp );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iFourActivePhyAttack );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iFourActiveMagicAttack );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iFourActiveHeal );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iFourActivePhyDefence );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iFourActiveMagicDefence );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iFourActiveHp );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			return iRet;	
		}
		
		/// <summary>
		/// Builds the text in a new TdrVisualBuf and copies its contents into buffer even when
		/// printing stopped at an error, so a partial dump is still returned.
		/// </summary>
		public  TdrError.ErrorType visualize(
			ref  string buffer,
			int  indent,
			char  separator )
		{
			TdrVisualBuf dest = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref dest, indent,separator);
			buffer = dest.getVisualBuf();
			return iRet;
		}
		
		public  TdrError.ErrorType visualize(
			ref  TdrVisualBuf destBuf,
			int  indent,
			char  separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each scalar is printed as its bracketed field name with a decimal format, and output
			// stops at the first error printVariable reports.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSuitId]","{0:d}",this.iSuitId );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSuitNameId]","{0:d}",this.iSuitNameId );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTotalEquip]","{0:d}",this.iTotalEquip );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			// Uses the same 0..5 range check as pack and unpack. The count itself has already been
			// printed when the check fails, so the text ends right after it.
			if ( 0 > this.iTotalEquip )
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			
			if ( 5 < this.iTotalEquip )
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			
			
			for ( int i=0; i<this.iTotalEquip; ++i )
			{
				// The constructor fills all five slots, so a slot is null only when a caller has
				// stored null in the public array. Such slots are skipped, header included.
				if ( null == this.astEquipUnit[i] )
					continue;
				
				// Prints an [astEquipUnit] header carrying the index i, followed by the unit's own
				// fields.
				iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astEquipUnit]",i,true);
				
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					return  iRet;        
				
				
				// A negative indent is passed to the unit unchanged; otherwise the unit is printed
				// one level deeper. For example, indent 2 prints the unit's fields at 3, while
				// indent -1 stays -1.
				if ( 0 > indent )
					iRet = astEquipUnit[i].visualize(ref destBuf,indent,separator);
				else
					iRet = astEquipUnit[i].visualize(ref destBuf,indent+1,separator);
				
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
					return iRet;
				
			} 
			
			// The trailing values print in the same order they are packed, after every present
			// unit.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTwoActivePhyAttack]","{0:d}",this.iTwoActivePhyAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTwoActiveMagicAttack]","{0:d}",this.iTwoActiveMagicAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTwoActiveHeal]","{0:d}",this.iTwoActiveHeal );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTwoActivePhyDefence]","{0:d}",this.iTwoActivePhyDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTwoActiveMagicDefence]","{0:d}",this.iTwoActiveMagicDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTwoActiveHp]","{0:d}",this.iTwoActiveHp );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iThreeActivePhyAttack]","{0:d}",this.iThreeActivePhyAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iThreeActiveMagicAttack]","{0:d}",this.iThreeActiveMagicAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iThreeActiveHeal]","{0:d}",this.iThreeActiveHeal );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iThreeActivePhyDefence]","{0:d}",this.iThreeActivePhyDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iThreeActiveMagicDefence]","{0:d}",this.iThreeActiveMagicDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iThreeActiveHp]","{0:d}",this.iThreeActiveHp );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iFourActivePhyAttack]","{0:d}",this.iFourActivePhyAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iFourActiveMagicAttack]","{0:d}",this.iFourActiveMagicAttack );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iFourActiveHeal]","{0:d}",this.iFourActiveHeal );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iFourActivePhyDefence]","{0:d}",this.iFourActivePhyDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iFourActiveMagicDefence]","{0:d}",this.iFourActiveMagicDefence );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iFourActiveHp]","{0:d}",this.iFourActiveHp );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			return iRet;
		}
		public Int32 iSuitId;
		public Int32 iSuitNameId;
		/// <summary>
		/// Number of astEquipUnit entries that pack, unpack and visualize process. Those three
		/// methods return an error when it is below 0 or above 5.
		/// </summary>
		public Int32 iTotalEquip;
		/// <summary>
		/// Length 5 is set in the constructor. The code indexes this array up to iTotalEquip - 1
		/// (pack, unpack, visualize) or up to 4 (load), so a shorter replacement array would throw
		/// IndexOutOfRangeException on those indexes.
		/// </summary>
		public QMEquipmentUnit[] astEquipUnit;
		public Int32 iTwoActivePhyAttack;
		public Int32 iTwoActiveMagicAttack;
		public Int32 iTwoActiveHeal;
		public Int32 iTwoActivePhyDefence;
		public Int32 iTwoActiveMagicDefence;
		public Int32 iTwoActiveHp;
		public Int32 iThreeActivePhyAttack;
		public Int32 iThreeActiveMagicAttack;
		public Int32 iThreeActiveHeal;
		public Int32 iThreeActivePhyDefence;
		public Int32 iThreeActiveMagicDefence;
		public Int32 iThreeActiveHp;
		public Int32 iFourActivePhyAttack;
		public Int32 iFourActiveMagicAttack;
		public Int32 iFourActiveHeal;
		public Int32 iFourActivePhyDefence;
		public Int32 iFourActiveMagicDefence;
		public Int32 iFourActiveHp;
		/// <summary>
		/// Checks the array length against size, then wraps it and returns whatever the overload
		/// below reports.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(
			byte[] buffer,
			int size, 
			ref UInt32 sizeInfo)
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType  iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving srcBuf and sizeInfo unchanged.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf,
			ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
