/*
 * Three cards of one value. IsValid checks this, and CompareToOther accepts only a group castable
 * to ThreeCardGroup before handing over to the base comparison.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    public class ThreeCardGroup : BaseCardGroup
    {

        public int CardCount;
        public ThreeCardGroup(List<Card> list) : base(list)
        {
        }

        #region 验证是否是有效的牌组
        public override bool IsValid()
        {

            if (ListCards == null) return false;
            // There must be exactly three cards, and each must share the CardNum of the one before
            // it, so all three match.
            if (ListCards.Count == 3)
            {
                for (int i = 1; i < 3; i++)
                {
                    if (ListCards[i].CardNum - ListCards[i - 1].CardNum != 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
               
                return false;
            }
        }
        #endregion


        /// <summary>
        /// 重写与对方的牌组进行比较
        /// </summary>
        /// <param name="oneC"></param>
        /// <returns></returns>

        public override bool CompareToOther(BaseCardGroup oneC)
        {
            // A group that cannot be cast to ThreeCardGroup gives null here, and the result is
            // false.
            ThreeCardGroup tmpG = oneC as ThreeCardGroup;
            if (tmpG == null)
            {
                return false;
            }
            return base.CompareToOther(oneC);
        }

    }
}
