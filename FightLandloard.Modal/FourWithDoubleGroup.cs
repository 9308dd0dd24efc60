/*
 * Recognises an eight-card play made of four equal cards plus two pairs, and compares two such
 * plays. IsValid splits the cards into a BomGroup and two DoubleCardsGroup parts and stores them
 * in fields, so Bom is only set after it runs. CompareToOther therefore validates both sides
 * first, then ranks the plays by their four-card parts alone.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    public class FourWithDoubleGroup : BaseCardGroup
    {
        BomGroup Bom;
        List<DoubleCardsGroup> LstDoubleGroup;
        int CountG;

        /// <summary>
        /// 四带两对三个参数的构造函数
        /// </summary>
        /// <param name="list"></param>

        public FourWithDoubleGroup(List<Card> list) : base(list)
        {
            CountG = list.Count;
            LstDoubleGroup = new List<DoubleCardsGroup>();
        }
        /// <summary>
        /// 是否是一个有效的牌组
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            if (ListCards == null) return false;
            //牌组的数量为8张
            if (CountG != 8) return false;
            //寻找是否有炸弹
            int bomIndex = -1;

            // Finds the first run of four equal CardNum values; starting at 3 keeps i - 3 a valid
            // index.
            for (int i = 3; i < CountG; i++)
            {
                if (ListCards[i].CardNum == ListCards[i - 1].CardNum
                    && ListCards[i - 2].CardNum == ListCards[i].CardNum
                    && ListCards[i - 3].CardNum == ListCards[i - 2].CardNum)
                {
                    bomIndex = i - 3;
                    break;
                }
            }

            // The four must start at an even position so the other cards fall into aligned pairs:
            // bomIndex 2 gives pair (0,1), the four at 2..5 and pair (6,7), while bomIndex 1 or 3
            // is rejected.
            if (bomIndex == -1 || bomIndex % 2 != 0) return false;

            // Cleared so that repeated IsValid calls rebuild the pairs instead of appending to old
            // ones.
            LstDoubleGroup.Clear();
            for (int i = 1; i < bomIndex; i = i + 2)
            {
                LstDoubleGroup.Add(new DoubleCardsGroup(new List<Card>() { ListCards[i], ListCards[i - 1] }));
            }
            Bom = new BomGroup(new List<Card>() { ListCards[bomIndex], ListCards[bomIndex + 1], ListCards[bomIndex + 2], ListCards[bomIndex + 3] });

            // Each pair is read as (i - 1, i), so starting at bomIndex + 5 makes the first pair
            // after the four cards bomIndex + 4 and bomIndex + 5.
            for (int i = (bomIndex + 5); i < CountG; i = i + 2)
            {
                LstDoubleGroup.Add(new DoubleCardsGroup(new List<Card>() { ListCards[i], ListCards[i - 1] }));
            }
            // With eight cards and an even bomIndex, the two-pair count always holds; the four and
            // each pair must still pass their own IsValid.
            if (Bom != null && LstDoubleGroup.Count == 2)
            {
                if (Bom.IsValid())
                {
                    for (int i = 0; i < LstDoubleGroup.Count; i++)
                    {
                        if (!LstDoubleGroup[i].IsValid())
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
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 重写与对方的牌组进行比较
        /// </summary>
        /// <param name="oneC"></param>
        /// <returns></returns>
        /// 
        public override bool CompareToOther(BaseCardGroup oneC)
        {
            FourWithDoubleGroup fwdg = oneC as FourWithDoubleGroup;
            if (fwdg == null) return false;
            if (IsValid() && fwdg.IsValid())
            {
                return Bom.CompareToOther(fwdg.Bom);
            }
            else
            {
                return false;
            }
        }
    }
}
