/*
 * A run of at least three consecutive pairs. The constructor splits the cards into pairs, and
 * IsValid recounts and rebuilds ListDbSeqs while checking each step. A sequence beats another only
 * with the same pair count and a higher lowest cardNum.
 */
using System;
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 双顺子牌型
    /// </summary>
    public class DoubleSeqGroup : DoubleCardsGroup
    {
        public int DuiZiCount;
        public List<DoubleCardsGroup> ListDbSeqs;

        public DoubleSeqGroup(List<Card> listCards) : base(listCards)
        {
            listCards.Sort();
            DuiZiCount = listCards.Count / 2;
            ListDbSeqs = new List<DoubleCardsGroup>();
            // An odd count leaves the last card out of the pairs, and IsValid rejects such lists.
            for (int i = 0; i < DuiZiCount * 2; i += 2)
            {
                ListDbSeqs.Add(new DoubleCardsGroup(new List<Card>() { listCards[i], listCards[i + 1] }));
            }
        }

        /// <summary>
        /// 判断是否为双顺的牌类型
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            if (ListCards == null)
            {
                return false;
            }
            int num = ListCards.Count;
            if (num % 2 != 0)
            {
                return false;
            }
            // DuiZiCount is recomputed from the current cards because ListCards has a public
            // setter.
            DuiZiCount = num / 2;
            if (DuiZiCount < 3)
            {//两张重复的牌至少出现三次，说明双顺至少有三对
                return false;
            }
            ListDbSeqs = new List<DoubleCardsGroup>() { new DoubleCardsGroup(new List<Card>() { ListCards[0], ListCards[1] }) };
            // Each step checks that the previous pair is equal, the next pair is equal, and the
            // next pair is exactly one higher. So 3,3,4,4,5,5 passes, while k,k,a,a,2,2 fails on
            // the step from 14 to 22.
            for (int i = 2; i < num; i += 2)
            {
                if (ListCards[i + 1].CardNum - ListCards[i - 1].CardNum != 1)
                {
                    return false;
                }
                if (ListCards[i - 1].CardNum - ListCards[i - 2].CardNum != 0)
                {
                    return false;
                }
                if (ListCards[i + 1].CardNum - ListCards[i].CardNum != 0)
                {
                    return false;
                }
                ListDbSeqs.Add(new DoubleCardsGroup(new List<Card>() { ListCards[i], ListCards[i + 1] }));

            }
            return true;


        }

        /// <summary>
        /// 重写比较大小的方法（同类型比较）
        /// </summary>
        /// <param name="oneC"></param>
        /// <returns></returns>
        public override bool CompareToOther(BaseCardGroup oneC)
        {
            DoubleSeqGroup dGroup = oneC as DoubleSeqGroup;
            if (dGroup == null)
            {
                return false;
            }
            // Three pairs never beat four, whatever their values.
            if (DuiZiCount != dGroup.DuiZiCount)
            {
                return false;
            }
            else if (this.cardNum > dGroup.cardNum)
            {
                return true;
            }

            else
            {
                return false;
            }

        }
    }
}
