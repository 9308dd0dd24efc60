/*
 * Two or more triples with consecutive values and nothing attached, built on ThreeCardGroup.
 * IsValid checks that each triple starts one above the last and splits the cards into
 * ThreeCardGroups that must each be valid. It then records ThreeCounts. CompareToOther requires
 * equal ThreeCounts before deferring to the ThreeCardGroup comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FightLandloard.Modal
{
    /// <summary>
    /// 飞机牌型（传入的牌顶层牌组是顺子）
    /// 这种牌型由最基本的3牌组成（比如222 333为 22233）这个牌型在具体玩家使用的时候用来判断飞机牌型
    /// 因为直接调用这种牌型比较大小不准确
    /// </summary>
    public class PlaneWithNothingGroup : ThreeCardGroup
    {
        List<ThreeCardGroup> ListThreeGroups;
        /// <summary>
        /// Stays 0 until IsValid succeeds, so CompareToOther depends on IsValid having run on both
        /// groups.
        /// </summary>
        int ThreeCounts = 0;
        /// <summary>
        /// 构造函数中可以作为检查依据
        /// </summary>
        /// <param name="list"></param>
        public PlaneWithNothingGroup(List<Card> list) : base(list)//实例化相应的牌型
        {
            ListThreeGroups = new List<ThreeCardGroup>();
        }

        public override bool IsValid()
        {
            if (ListCards == null)
            {
                return false;
            }
            else if (ListCards.Count < 6)
            {
                return false;
            }
            else if (ListCards.Count % 3 != 0)
            {
                return false;
            }
            else
            {
                ListThreeGroups.Clear();
                for (int i = 3; i < this.ListCards.Count; i += 3)
                {
                    // Compares the first card of each triple with the one before. So 7,7,7,8,8,8
                    // passes with 8−7 = 1, while a,a,a,2,2,2 fails with 22−14 = 8.
                    if (ListCards[i].CardNum - ListCards[i - 3].CardNum != 1)
                    {
                        return false;
                    }
                }
                for (int i = 0; i < this.ListCards.Count; i += 3)
                {
                    ListThreeGroups.Add(new ThreeCardGroup(new List<Card>() { ListCards[i], ListCards[i + 1], ListCards[i + 2] }));
                }
                // Equality inside each triple is left to ThreeCardGroup.IsValid.
                foreach (ThreeCardGroup c in ListThreeGroups)
                {
                    if (!c.IsValid())
                    {
                        return false;
                    }
                }
                ThreeCounts = ListThreeGroups.Count;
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
            PlaneWithNothingGroup g = oneC as PlaneWithNothingGroup;
            if (g == null)
            {
                return false;
            }
            // Two triples never beat three.
            if (this.ThreeCounts != g.ThreeCounts)
            {
                return false;
            }
            return base.CompareToOther(oneC);
        }
    }
}
