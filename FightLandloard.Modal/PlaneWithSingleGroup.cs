/*
 * Triples played together, each carrying one single, with 4 cards per triple. IsValid sets CountG
 * to the triple count, rejects some layouts where a pair sits among the singles, and finds singles
 * sorted below the triples. It then cuts the triples from where they begin, with the other singles
 * after them. SingleCards and ListThreeGroups are rebuilt on each call. CompareToOther needs the
 * same triple count, revalidates both groups and compares their first triples.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 飞机带单牌（1并飞3带1个，2并飞6带2个、3并飞9带3个，……./n并飞3*(n+1)带n个   n=1.2.3）不能4并飞带4个或者更多，更长的飞机自己可以自由组合。
    /// 如果判断总限制条件的话其实带不易定义牌组判断飞机牌组中的3并飞带1167这种情况
    /// </summary>
    public class PlaneWithSingleGroup : BaseCardGroup
    {
        List<Card> SingleCards;
        List<ThreeCardGroup> ListThreeGroups;
        int CountG = 0;
        /// <summary>
        /// 构造函数中可以作为检查依据
        /// </summary>
        /// <param name="list"></param>
        public PlaneWithSingleGroup(List<Card> list) : base(list) //实例化相应的牌型
        {
            SingleCards = new List<Card>();
            ListThreeGroups = new List<ThreeCardGroup>();
        }

        public override bool IsValid()
        {
            if (ListCards == null)
            {
                return false;
            }
            else if (ListCards.Count < 8)
            {
                return false;
            }
            else if (ListCards.Count % 4 != 0)
            {
                return false;
            }
            else
            {
                CountG = ListCards.Count / 4;
                SingleCards.Clear();
                ListThreeGroups.Clear();
                int pos = -1;
                // Within the first CountG+1 cards, two equal cards at an even offset followed by a
                // different card form a pair, which is rejected. So 3,3,7,7,7,8,8,8 fails at the
                // first step.
                for (int i = 2; i < CountG + 1; i += 2)
                {
                    if (ListCards[i - 1].CardNum == ListCards[i - 2].CardNum)
                    {
                        if (ListCards[i].CardNum != ListCards[i - 1].CardNum)
                        {
                            return false;
                        }
                    }

                }
                // A card in the leading part that differs from both neighbours is a single below
                // the triples, and pos ends at the last such card. For example, 3,5,7,7,7,8,8,8
                // adds 3 and 5 and ends with pos 1.
                for (int i = 1; i < CountG + 1; i++)
                {
                    if (ListCards[i].CardNum != ListCards[i - 1].CardNum && (i < 2 || ListCards[i - 2].CardNum != ListCards[i - 1].CardNum))
                    {
                        pos = i - 1;
                        //从顺子到带二，越过不确定的部分（也没必要一定确认到）
                        SingleCards.Add(ListCards[i - 1]);
                    }
                }
                if (pos == -1)
                {
                    // With no leading singles, checking starts from index CountG·3+2. A card equal
                    // to the one before but not to the one before that starts a pair among the
                    // trailing singles, and the group is rejected.
                    for (int i = CountG * 3 + 2; i < ListCards.Count; i++)
                    {
                        if (ListCards[i].CardNum == ListCards[i - 1].CardNum)
                        {
                            if (ListCards[i - 2].CardNum != ListCards[i - 1].CardNum)
                            {
                                return false;
                            }
                        }
                    }
                    // Triples fill the front: 7,7,7,8,8,8,9,10 gives triples at 0–5 and singles 9
                    // and 10.
                    for (int i = 2; i < CountG * 3; i += 3)
                    {
                        //从顺子到带二，越过不确定的部分（也没必要一定确认到）

                        ListThreeGroups.Add(new ThreeCardGroup(new List<Card>() { ListCards[i], ListCards[i - 1], ListCards[i - 2] }));
                    }
                    for (int i = CountG * 3; i < ListCards.Count; i++)
                    {
                        SingleCards.Add(ListCards[i]);
                    }
                }
                else if (pos == CountG - 1)
                {
                    // All singles lead, so with pos 1 and CountG 2 the triples are cut at 2–4 and
                    // 5–7.
                    for (int i = CountG + 2; i < ListCards.Count; i += 3)
                    {
                        ListThreeGroups.Add(new ThreeCardGroup(new List<Card>() { ListCards[i], ListCards[i - 1], ListCards[i - 2] }));
                    }

                }
                else if (pos >= -1 && pos < CountG - 1)
                {//从顺子到连接处越过（不一定到连接）
                    // With singles on both sides, 3,7,7,7,8,8,8,9,9,9,j,q has pos 0, triples at
                    // 1–3, 4–6 and 7–9, and singles 3, j and q.
                    for (int i = pos + 1 + CountG * 3; i < ListCards.Count; i++)
                    {
                        if (ListCards[i].CardNum == ListCards[i - 1].CardNum)
                        {
                            if (ListCards[i - 2].CardNum != ListCards[i - 1].CardNum)
                            {
                                return false;
                            }
                        }
                    }
                    for (int i = pos + 3; i < pos + 1 + CountG * 3; i += 3)
                    {
                        ListThreeGroups.Add(new ThreeCardGroup(new List<Card>() { ListCards[i], ListCards[i - 1], ListCards[i - 2] }));
                    }
                    for (int i = pos + 1 + CountG * 3; i < ListCards.Count; i++)
                    {
                        SingleCards.Add(ListCards[i]);
                    }
                }
                foreach (ThreeCardGroup list in ListThreeGroups)
                {
                    if (!list.IsValid())
                    {
                        return false;
                    }
                }
                // CountG becomes the number of triples actually cut, which is what CompareToOther
                // compares.
                CountG = ListThreeGroups.Count;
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
            PlaneWithSingleGroup g = oneC as PlaneWithSingleGroup;
            if (g == null)
            {
                return false;
            }
            if (g.CountG != CountG)
            {
                return false;
            }
            // Revalidating fills ListThreeGroups on both sides before the first triples are
            // compared.
            if (IsValid() && g.IsValid())
            {
                return ListThreeGroups[0].CompareToOther(g.ListThreeGroups[0]);
            }
            return false;
        }
    }
}
