/*
 * A straight of single cards. IsValid checks its length and that the values are consecutive, and
 * CompareToOther only compares straights of the same length.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    public class SingleSeqGroup : BaseCardGroup
    {
        /// <summary>
        /// Card count fixed at construction and used to match the lengths of two straights.
        /// </summary>
        int CountG = 0;

        public SingleSeqGroup(List<Card> list) : base(list)
        {
            CountG = list.Count;
        }

        /// <summary>
        /// 是否是一个有效的牌组
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            if (ListCards == null)
            {
                
                return false;
            } 
            // A straight must hold 5 to 12 cards.
            if (ListCards.Count < 5 || ListCards.Count > 12)
            {
                
                return false;
            }
            for (int i = 1; i < ListCards.Count; i++)
            {

                // Each CardNum must be exactly one above the one before it, so 3, 4, 5, 6, 7
                // passes but 3, 4, 6, 7, 8 fails.
                if (ListCards[i].CardNum - ListCards[i - 1].CardNum != 1)
                {
                    
                    return false;
                }
            }
            
            return true;
        }

        /// <summary>
        /// 重写与对方的牌组进行比较
        /// </summary>
        /// <param name="oneC"></param>
        /// <returns></returns>

        public override bool CompareToOther(BaseCardGroup oneC)
        {
           
            SingleSeqGroup s = oneC as SingleSeqGroup;

            if (s == null) return false;

            // A straight of a different length cannot be compared, so the result is false.
            if (s.CountG != CountG) return false;

            return base.CompareToOther(oneC);

        }
    }
}
