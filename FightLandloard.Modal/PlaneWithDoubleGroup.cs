/*
 * Triples played together, each carrying one pair, with 5 cards per triple. IsValid sets CountG to
 * the triple count and splits the sorted cards by where the pairs fall: all before the triples,
 * all after, or some on each side. It rebuilds ListThreeGroups and ListDoubles and validates every
 * piece. CompareToOther reads those lists without revalidating, so IsValid must have run on both
 * groups first, as CreateByList does.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 飞机带双（1并飞3个，2并飞6个、3并飞9个，……./n并飞3*(n)个   n=1.2.3）不能4并飞或者更多，更长的飞机自己可以自由组合。
    /// </summary>
    public class PlaneWithDoubleGroup : BaseCardGroup
    {
        List<ThreeCardGroup> ListThreeGroups;
        List<DoubleCardsGroup> ListDoubles;
        int CountG;
        /// <summary>
        /// 构造函数中可以作为检查依据
        /// </summary>
        /// <param name="list"></param>
        public PlaneWithDoubleGroup(List<Card> list) : base(list)
        {
            ListThreeGroups = new List<ThreeCardGroup>();
            ListDoubles = new List<DoubleCardsGroup>();
        }
        public override bool IsValid()
        {
            if (ListCards == null)
            {
                return false;
            }
            else if (ListCards.Count < 10)
            {
                return false;
            }
            else if (ListCards.Count % 5 != 0)
            {
                return false;
            }
            else
            {
                CountG = ListCards.Count / 5;
                ListThreeGroups.Clear();
                ListDoubles.Clear();
                int pos = -1;

                // Scans the first 2·CountG+1 positions in steps of two for pairs sorted below the
                // triples. A match is two equal cards followed by a different one that are not the
                // tail of a triple, and pos ends at the second card of the last such pair.
                for (int i = 2; i < CountG * 2 + 1; i += 2)
                {
                    if (ListCards[i - 1].CardNum == ListCards[i - 2].CardNum)
                    {
                        if (ListCards[i].CardNum != ListCards[i - 1].CardNum && (i < 3 || ListCards[i - 3].CardNum != ListCards[i - 1].CardNum))
                        {
                            pos = i - 1;
                            //从顺子到带二，越过不确定的部分（也没必要一定确认到）
                            ListDoubles.Add(new DoubleCardsGroup(new List<Card>() { ListCards[i - 1], ListCards[i - 2] }));
                        }
                    }
                }
                // With no leading pair, the triples fill the front: 7,7,7,8,8,8,9,9,10,10 gives
                // triples at 0–5 and pairs at 6–7 and 8–9.
                if (pos == -1)
                {
                    for (int i = 2; i < CountG * 3; i += 3)
                    {
                        //从顺子到带二，越过不确定的部分（也没必要一定确认到）

                        ListThreeGroups.Add(new ThreeCardGroup(new List<Card>() { ListCards[i], ListCards[i - 1], ListCards[i - 2] }));
                    }
                    for (int i = CountG * 3 + 1; i < ListCards.Count; i += 2)
                    {
                        ListDoubles.Add(new DoubleCardsGroup(new List<Card>() { ListCards[i], ListCards[i - 1] }));
                    }
                }
                else if (pos == CountG * 2 - 1)
                {
                    // When all pairs lead, as in 3,3,4,4,7,7,7,8,8,8, pos is 3, so the triples
                    // start at index 4 and no pairs follow.
                    for (int i = CountG * 2 + 2; i < ListCards.Count; i += 3)
                    {
                        //从顺子到带二，越过不确定的部分（也没必要一定确认到）
                        ListThreeGroups.Add(new ThreeCardGroup(new List<Card>() { ListCards[i], ListCards[i - 1], ListCards[i - 2] }));
                    }

                }
                else if (pos >= -1 && pos < CountG * 2 - 1)
                {
                    // With pairs on both sides, 3,3,7,7,7,8,8,8,9,9 gives pos 1, triples at 2–4
                    // and 5–7, and a trailing pair at 8–9.
                    for (int i = pos + 3; i < pos + 1 + CountG * 3; i += 3)
                    {
                        ListThreeGroups.Add(new ThreeCardGroup(new List<Card>() { ListCards[i], ListCards[i - 1], ListCards[i - 2] }));
                    }
                    for (int i = pos + 1 + CountG * 3 + 1; i <= ListCards.Count; i += 2)
                    {
                        ListDoubles.Add(new DoubleCardsGroup(new List<Card>() { ListCards[i], ListCards[i - 1] }));
                    }
                }
                foreach (ThreeCardGroup list in ListThreeGroups)
                {
                    if (!list.IsValid())
                    {
                        return false;
                    }
                }
                foreach (DoubleCardsGroup list in ListDoubles)
                {
                    if (!list.IsValid())
                    {
                        return false;
                    }
                }
                return true;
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
            PlaneWithDoubleGroup g = oneC as PlaneWithDoubleGroup;
            if (g == null)
            {
                return false;
            }
            // Groups with different triple counts never beat each other.
            if (g.CountG != CountG)
            {
                return false;
            }
            // The result is decided by the first, lowest triple.
            return ListThreeGroups[0].CompareToOther(g.ListThreeGroups[0]);
        }
    }

}
