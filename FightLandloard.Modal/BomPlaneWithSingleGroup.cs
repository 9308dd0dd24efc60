/*
 * Several bombs played together with single cards attached. CountDui, the bomb count, is CountG /
 * 6. IsValid takes CountDui blocks of four from the first four-of-a-kind in the sorted cards and
 * collects every other card as a single. It then limits and checks those singles. LstBomG and
 * LstSingleCards are rebuilt on each call, and CompareToOther compares the first bombs.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 连炸带单牌牌型
    /// </summary>
    public class BomPlaneWithSingleGroup : BomPlaneWithNothingGroup
    {
        List<Card> LstSingleCards;
        /// <summary>
        /// 构造函数中可以作为检查依据
        /// </summary>
        /// <param name="list"></param>
        public BomPlaneWithSingleGroup(List<Card> list) : base(list) {//实例化相应的牌型
            // Each bomb carries two singles, so 12 cards give 2 bombs and 4 singles.
            CountDui = CountG / 6;
            LstSingleCards = new List<Card>();
        }
        public override bool IsValid()
        {
            if (ListCards == null)
            {
                return false;
            }
            else if (CountG < 10 || CountG % 6 != 0)
            {
                return false;
            }
            else
            {
                LstBomG.Clear();
                LstSingleCards.Clear();

                //找到第一个炸弹的起始位置
                int startNum = -1;
                for (int i = 3; i < this.CountG; i++)
                {
                    if (ListCards[i].CardNum == ListCards[i - 1].CardNum &&
                        ListCards[i - 2].CardNum == ListCards[i].CardNum &&
                        ListCards[i - 3].CardNum == ListCards[i - 2].CardNum)
                    {
                        startNum = i - 3;
                        break;
                    }
                }
                // Fails when no four-of-a-kind was found or when the bombs would run past the end.
                if (startNum == -1 || startNum + CountDui * 4 > CountG)
                {
                    return false;
                }
                // Cards below the first bomb become singles.
                for (int i = 0; i < startNum; i++)
                {
                    LstSingleCards.Add(ListCards[i]);
                }

                for (int i = startNum + 3; i < startNum + CountDui * 4; i += 4)
                {
                    LstBomG.Add(new BomGroup(new List<Card>() { ListCards[i], ListCards[i - 1], ListCards[i - 2], ListCards[i - 3] }));
                }
                for (int i = startNum + CountDui * 4; i < this.CountG; i++)
                {
                    LstSingleCards.Add(ListCards[i]);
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
                    // There are CountG − 4·CountDui singles, two per bomb, so more than six
                    // happens only from 24 cards up.
                    if (LstSingleCards.Count > 6)
                    {
                        return false;
                    }
                    else
                    {
                        // Singles are compared in steps of two, positions 0–1, 2–3 and so on. So
                        // 5,5,7,9 fails on the first step, while 5,7,7,9 compares 5 with 7 and 7
                        // with 9 and passes.
                        for (int i = 1; i < LstSingleCards.Count; i += 2)
                        {
                            if (LstSingleCards[i].CardNum == LstSingleCards[i - 1].CardNum)
                            {
                                return false;
                            }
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
            BomPlaneWithSingleGroup g = oneC as BomPlaneWithSingleGroup;
            if (g == null)
            {
                return false;
            }
            // Revalidating both sides fills LstBomG before the first bombs are compared.
            if (IsValid() && g.IsValid())
            {
                return LstBomG[0].CompareToOther(g.LstBomG[0]);
            }
            return false;
        }
    }
}
