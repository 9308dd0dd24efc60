/*
 * A pair is two cards with the same CardNum, and it beats another pair only with a higher cardNum.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 双牌牌型
    /// </summary>
    public class DoubleCardsGroup : BaseCardGroup
    {
        Card CardB;
        public DoubleCardsGroup(List<Card> listCards) : base(listCards)
        {

            // This is the second card after the base sort, so a one-card list throws here.
            CardB = listCards[1];
        }


        /// <summary>
        /// 判断极牌类型是否为双牌牌型
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            if (ListCards.Count == 2)
            {
                // Equality is by CardNum only, so the jokers 51 and 53 are not a pair.
                if (ListCards[0].IsEqual(ListCards[1]))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断双牌和另外双牌的大小
        /// </summary>
        /// <param name="oneC"></param>
        /// <returns></returns>
        public override bool CompareToOther(BaseCardGroup oneC)
        {
            // The as-cast also admits DoubleSeqGroup, but IsBiggerThanOther has already required
            // the exact same runtime type.
            DoubleCardsGroup dGroup = oneC as DoubleCardsGroup;
            if (dGroup == null)
            {
                return false;
            }
            return base.CompareToOther(oneC);
        }
    }
}
