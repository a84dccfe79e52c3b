/*
 * Holds one shared instance that stores a Hero context and a drop list built up over calls.
 * AddDrops keeps the first batch that has a non-null entry list as the stored list, then appends
 * the entries of later batches to that list's stSingleDropInfo. Clear resets it to null, so the
 * next AddDrops starts a new list.
 */
using GameProtocol;
using Traps;

namespace App.Smithy
{
	public class BeautyGiftManager
	{
		private DropInfoList mLastBeautyGift;
		private Hero ctg;
		private BeautyGiftManager()
		{
		}
		/// <summary>
		/// Created eagerly when the class is first used; the private constructor leaves this as the
		/// only instance.
		/// </summary>
		private static BeautyGiftManager m_instance = new BeautyGiftManager ();
		public static BeautyGiftManager GetInstance()
		{
			return m_instance;
		}
		public Hero GetProtocolContext()
		{
			return ctg;
		}
		public void SetProtocolContext(Hero context)
		{
			ctg = context;
		}
        public DropInfoList GetLastBeautyGift()
        {
            return mLastBeautyGift;
        }
	    private void SetLastBeautyGift(DropInfoList value)
	    {
	        mLastBeautyGift = value;
	    }
        public void AddDrops(DropInfoList drops)
        {
            // A null batch, or one whose stSingleDropInfo is null, is ignored and leaves the
            // stored list unchanged.
            if (drops != null && drops.stSingleDropInfo != null)
            {
                if (mLastBeautyGift == null)
                {
                    mLastBeautyGift = drops;
                }
                else
                {
                    // Entries are appended in order, so after batches of 2 and then 3 entries the
                    // stored list holds 5.
                    for (var i = 0; i < drops.stSingleDropInfo.Count; i++)
                    {
                        mLastBeautyGift.stSingleDropInfo.Add(drops.stSingleDropInfo[i]);
                    }
                }
            }
        }
		public void Clear()
		{
		    mLastBeautyGift = null;
		}
	}
}
