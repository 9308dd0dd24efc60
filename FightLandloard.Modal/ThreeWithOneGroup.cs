/*
 * A triple plus one single card. IsValid works out where the triple sits and stores it in
 * threeGroup, and CompareToOther ranks two such plays by their triples only, ignoring the single.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    public class ThreeWithOneGroup : ThreeCardGroup
    {
        public ThreeCardGroup threeGroup;

        BaseCardGroup bcOne;

        public ThreeWithOneGroup(List<Card> list) : base(list)
        {
        }

        /// <summary>
        /// 是否是有效的牌组
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            if (ListCards == null) return false;
            //牌组的数量为4张，还需要确定前三张是相同的牌，或者后三张相同的牌
            if (ListCards.Count == 4)
            {
                // Triple first: cards 0 and 1 match and card 3 differs. For example, 5, 5, 5, 9
                // takes cards 0 to 2 as the triple and card 3 as the single.
                if (ListCards[0].CardNum == ListCards[1].CardNum
                    && ListCards[0].CardNum != ListCards[3].CardNum)
                {
                    threeGroup = new ThreeCardGroup(new List<Card>() { ListCards[0], ListCards[1], ListCards[2] });
                    bcOne = new BaseCardGroup(new List<Card>() { ListCards[3] });
                }
                else if (ListCards[0].CardNum != ListCards[1].CardNum
                    && ListCards[1].CardNum == ListCards[2].CardNum)
                {
                    // Triple last: card 0 differs and cards 1 and 2 match, as in 4, 8, 8, 8.
                    threeGroup = new ThreeCardGroup(new List<Card>() { ListCards[1], ListCards[2], ListCards[3] });
                    bcOne = new BaseCardGroup(new List<Card>() { ListCards[0] });
                }
                if (threeGroup != null)
                {
                    // The ThreeCardGroup check confirms that all three cards of the chosen part
                    // share one value.
                    return threeGroup.IsValid();
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// 重写与对方的牌组进行比较
        /// </summary>
        /// <param name="oneC"></param>
        /// <returns></returns>
        /// 
        public override bool CompareToOther(BaseCardGroup oneC)
        {
            ThreeWithOneGroup threeC = oneC as ThreeWithOneGroup;
            if (threeC == null) return false;
            //都是有效的牌组
            if (IsValid() && oneC.IsValid())
            {
                // Both sides were validated just above, which fills each threeGroup that is read
                // here.
                return threeGroup.CompareToOther(threeC.threeGroup);
            }
            return false;



        }
    }
}
