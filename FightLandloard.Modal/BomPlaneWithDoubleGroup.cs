/*
 * Several bombs played together, each carrying two pairs. CountDui, the bomb count, is CountG / 8.
 * IsValid finds the first four-of-a-kind in the sorted cards, splits the cards before it into
 * pairs, takes CountDui blocks of four as bombs and pairs the rest. It rebuilds LstBomG and
 * LstDoubleGroup on every call. CompareToOther compares the first bombs.
 */
using System.Collections.Generic;


namespace FightLandloard.Modal
{
    /// <summary>
    /// 连炸带对子牌型
    /// </summary>
    public class BomPlaneWithDoubleGroup : BomPlaneWithNothingGroup
    {
        List<DoubleCardsGroup> LstDoubleGroup;

        /// <summary>
        /// 构造函数中可以作为检查依据
        /// </summary>
        /// <param name="list"></param>
        public BomPlaneWithDoubleGroup(List<Card> list) : base(list)//实例化相应的牌型
        {
            // Replaces the base's CountG / 4: 16 cards give 2 bombs and 24 give 3.
            CountDui = CountG / 8;
            LstDoubleGroup = new List<DoubleCardsGroup>();
        }
        public override bool IsValid()
        {
            if (ListCards == null)
            {
                return false;
            }
            else if (CountG < 12 || CountG % 8 != 0)
            {
                return false;
            }
            else if (CountDui > 3)
            {
                return false;
            }
            else
            {
                LstBomG.Clear();
                LstDoubleGroup.Clear();
                //找到第一个炸弹的起始位置
                int startNum = -1;
                for (int i = 3; i < CountG; i++)
                {
                    if (ListCards[i].CardNum == ListCards[i - 1].CardNum &&
                        ListCards[i - 2].CardNum == ListCards[i].CardNum &&
                        ListCards[i - 3].CardNum == ListCards[i - 2].CardNum)
                    {
                        startNum = i - 3;
                        break;
                    }
                }
                // The first four-of-a-kind must start at an even index so the cards before it
                // split into pairs, and the bombs must fit inside the list.
                if (startNum == -1 || startNum % 2 != 0 || startNum + CountDui * 4 > CountG)
                {
                    return false;
                }

                //找到开始位置后进行检测
                for (int i = 1; i < startNum; i += 2)
                {
                    LstDoubleGroup.Add(new DoubleCardsGroup(new List<Card>() { ListCards[i], ListCards[i - 1] }));
                }

                for (int i = startNum + 3; i < startNum + CountDui * 4; i += 4)
                {
                    LstBomG.Add(new BomGroup(new List<Card>() { ListCards[i], ListCards[i - 1], ListCards[i - 2], ListCards[i - 3] }));
                }
                for (int i = startNum + CountDui * 4 + 1; i < CountG; i += 2)
                {
                    LstDoubleGroup.Add(new DoubleCardsGroup(new List<Card>() { ListCards[i], ListCards[i - 1] }));
                }


                // Example with 16 cards and startNum 4: pairs at 0–1 and 2–3, bombs at 4–7 and
                // 8–11, and pairs at 12–13 and 14–15. The resulting 2 bombs and 4 pairs pass this
                // count check before each piece is validated.
                if (LstBomG.Count == CountDui && LstDoubleGroup.Count == 2 * CountDui)
                {
                    foreach (BomGroup list in LstBomG)
                    {
                        if (!list.IsValid())
                        {
                            return false;
                        }
                    }
                    foreach (DoubleCardsGroup list in LstDoubleGroup)
                    {
                        if (!list.IsValid())
                        {
                            return false;
                        }
                    }
                    return true;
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
            BomPlaneWithDoubleGroup g = oneC as BomPlaneWithDoubleGroup;
            if (g == null)
            {
                return false;
            }
            // Both sides are revalidated so that LstBomG is filled before the first bombs are
            // compared.
            if (IsValid() && g.IsValid())
            {
                return LstBomG[0].CompareToOther(g.LstBomG[0]);
            }
            return false;
        }
    }
}
