/*
 * Three cards of one value plus a pair, five cards in all. IsValid works out from the sorted order
 * whether the triple or the pair comes first, stores the two parts in ThreeGCards and
 * DoubleGCards, and requires both to be valid. CompareToOther revalidates both groups and compares
 * only the triples, so the pair never affects the result.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 三带二牌型（无单牌，5张，比较相应的单牌也是根据3牌的数字或者3牌属性，和2牌是没有关系的）
    /// </summary>
    public class ThreeWithTowGroup : ThreeCardGroup
    {
        public DoubleCardsGroup DoubleGCards;
        public ThreeCardGroup ThreeGCards;

        public ThreeWithTowGroup(List<Card> list) : base(list) { }

        public override bool IsValid()
        {
            if (ListCards == null)
            {
                return false;
            }
            else if (ListCards.Count != 5)
            {
                return false;
            }
            else
            {
                // Triple first: in 7,7,7,9,9, positions 0 and 2 are equal and position 3 is
                // different.
                if (ListCards[0].CardNum == ListCards[2].CardNum && ListCards[0].CardNum != ListCards[3].CardNum)
                {
                    ThreeGCards = new ThreeCardGroup(new List<Card>() { ListCards[0], ListCards[1], ListCards[2] });
                    DoubleGCards = new DoubleCardsGroup(new List<Card>() { ListCards[3], ListCards[4] });
                }
                else if (ListCards[0].CardNum != ListCards[2].CardNum && ListCards[2].CardNum == ListCards[3].CardNum)
                {
                    // Pair first: in 4,4,9,9,9, positions 0 and 2 differ and positions 2 and 3 are
                    // equal, so the triple is at 2–4.
                    ThreeGCards = new ThreeCardGroup(new List<Card>() { ListCards[2], ListCards[3], ListCards[4] });
                    DoubleGCards = new DoubleCardsGroup(new List<Card>() { ListCards[0], ListCards[1] });
                }
                //使用新集合存储已经数值在这个三带二中
                if (ThreeGCards != null && DoubleGCards != null)
                {
                    // On a new instance both fields are null when neither layout matches. The pair
                    // check also rules out 7,7,7,9,10.
                    return ThreeGCards.IsValid() && DoubleGCards.IsValid();
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 判定是否大于另一个类型，重写基类
        /// 比较自己类型必须是相同类型，虽然基本类型名称没有保存，但是GetType可以判断
        /// </summary>
        /// <param name="oneC"></param>
        /// <returns></returns>
        public override bool CompareToOther(BaseCardGroup oneC)
        {
            ThreeWithTowGroup g = oneC as ThreeWithTowGroup;
            if (g == null)
            {
                return false;
            }
            if (IsValid() && oneC.IsValid())
            {
                return ThreeGCards.CompareToOther(g.ThreeGCards);
            }
            return false;
        }

    }
}
