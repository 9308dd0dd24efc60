/*
 * A bomb is either four cards of one CardNum or the two jokers, which Card builds as type 5 with
 * CardNum 51 and 53. It beats every non-bomb group and loses to the joker pair. Otherwise it wins
 * only with a higher cardNum.
 */
using System;
using System.Collections.Generic;


namespace FightLandloard.Modal
{
    /// <summary>
    /// 炸弹牌型
    /// </summary>
    public class BomGroup : BaseCardGroup, IComparable<BomGroup>
    {
        /// <summary>
        /// The card count is fixed at construction. IsValid uses it to choose the joker check for 2
        /// cards and the four-of-a-kind check for 4, and any other count is invalid.
        /// </summary>
        private int CountG;
        /// <summary>
        /// 构造函数中可以作为检查依据
        /// </summary>
        /// <param name="list"></param>
        public BomGroup(List<Card> list) : base(list)//实例化相应的牌型
        {
            CountG = list.Count;
        }
        /// <summary>
        /// 判断是否为炸弹牌型
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            if (CountG == 2)//王炸
            {
                // The base constructor sorted the cards, so 51 must come first and 53 second.
                if (ListCards[0].CardNum == 51 && ListCards[1].CardNum == 53)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (CountG == 4)
            {
                for (int i = 1; i < CountG; i++)
                {
                    // With the cards sorted, zero differences between neighbours mean all four
                    // share one CardNum.
                    if (ListCards[i].CardNum - ListCards[i - 1].CardNum != 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 判定是否大于另一个类型，重写基类
        /// 这里需要比较的类型可能与自己是一个类型，也可能与自己不是同一类型，所以和carlGroup的
        /// compareToOther是有区别的，参数也不一样
        /// </summary>
        /// <param name="oneC"></param>
        /// <returns></returns>
        public override bool CompareToOther(BaseCardGroup oneC)
        {
            BomGroup gBom = oneC as BomGroup;
            if (gBom == null)
            {
                if (oneC != null)//给出的牌不是炸弹牌
                {
                    // Any non-null group that is not a BomGroup loses to a bomb.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // A joker pair on the table can't be beaten. A joker pair played over four of a
                // kind falls to the base compare of 51 against at most 22, so it wins.
                if (gBom.CountG == 2 && gBom.IsValid())//给出的是王炸
                {
                    return false;
                }
                return base.CompareToOther(gBom);
            }
        }

        /// <summary>
        /// IComparable的实现，集合内元素是具体类型，这样就可以在泛型集合中使用了。
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(BomGroup other)
        {
            return ListCards[0].CardNum - other.ListCards[0].CardNum;
        }
    }
}
