/*
 * Several bombs played together with nothing attached. IsValid cuts the sorted cards into blocks
 * of four, each of which must be a valid BomGroup, and comparison uses the lowest card's cardNum.
 * LstBomG, CountG and CountDui are shared with the two subclasses that add singles or pairs, and
 * those subclasses set CountDui their own way.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 连炸牌型（两个或以上炸弹一组出现的时候是这种牌型）
    /// </summary>
    public class BomPlaneWithNothingGroup : BaseCardGroup
    {
        protected List<BomGroup> LstBomG;
        public int CountG = 0;
        /// <summary>
        /// The bomb count, here CountG / 4, so 12 cards give 3.
        /// </summary>
        public int CountDui = 0;
        /// <summary>
        /// 构造函数中可以作为检查依据
        /// </summary>
        /// <param name="list"></param>
        public BomPlaneWithNothingGroup(List<Card> list) : base(list) {//实例化相应的牌型
            CountG = list.Count;
            CountDui = CountG / 4;
            LstBomG = new List<BomGroup>();
        }

        public override bool IsValid()
        {
            if (ListCards == null)
            {
                return false;
            }
            else if (CountG < 8 || CountG % 4 != 0)
            {
                return false;
            }
            else
            {
                LstBomG.Clear();
                // Blocks are cards 0–3, 4–7 and so on, and sorting keeps cards of one CardNum
                // together.
                for (int i = 3; i < ListCards.Count; i += 4)
                {
                    LstBomG.Add(new BomGroup(new List<Card>() { ListCards[i], ListCards[i - 1], ListCards[i - 2], ListCards[i - 3] }));
                }
                if (LstBomG.Count != CountDui)
                {
                    return false;
                }
                else
                {
                    for (int i = 0; i < LstBomG.Count; i++)
                    {
                        if (!LstBomG[i].IsValid())
                        {
                            return false;
                        }
                    }
                    return true;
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
            BomPlaneWithNothingGroup g = oneC as BomPlaneWithNothingGroup;
            if (g == null)
            {
                return false;
            }
            // There is no bomb-count check here; only the lowest cardNum decides between two such
            // groups.
            return base.CompareToOther(oneC);
        }
    }
}
