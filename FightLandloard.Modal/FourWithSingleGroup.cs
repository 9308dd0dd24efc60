/*
 * Recognises a six-card play made of four equal cards plus two single cards, and compares two such
 * plays by their four-card parts. IsValid fills Bom and SingleCards as it runs, and CompareToOther
 * relies on this by validating both sides before it compares.
 */
using System.Collections.Generic;

namespace FightLandloard.Modal
{
    public class FourWithSingleGroup : BaseCardGroup
    {
        public List<Card> SingleCards;
        public BomGroup Bom;
        int CountG;

        /// <summary>
        /// 四带二个参数的构造函数
        /// </summary>
        /// <param name="list"></param>
        public FourWithSingleGroup(List<Card> list) : base(list)
        {

            CountG = list.Count;
            SingleCards = new List<Card>();
        }


        /// <summary>
        /// 是否是一个有效的牌组
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            if (ListCards == null) return false;
            //牌组的数量为6张
            if (CountG != 6) return false;
            //寻找是否有炸弹

            int bomIndex = -1;

            // Compares only the two ends of each four-card window, cards i - 1 and i + 2. Because
            // i runs from 1 to 3, bomIndex can only be 0, 1 or 2.
            for (int i = 1; i < CountG - 2; i++)
            {
                if (ListCards[i + 2].CardNum == ListCards[i - 1].CardNum)
                {
                    bomIndex = i - 1;
                    break;
                }
            }
            if (bomIndex == -1 || bomIndex + 4 > CountG) return false;
            // Cleared so that a repeated call does not keep singles from an earlier split.
            SingleCards.Clear();

            // The singles are every card outside the four. For example, bomIndex 1 gives card 0 as
            // a single, the four at 1..4 and card 5 as the other single.
            for (int i = 0; i < bomIndex; i++)
            {
                SingleCards.Add(ListCards[i]);
            }

            Bom = new BomGroup(new List<Card>() { ListCards[bomIndex], ListCards[bomIndex + 1], ListCards[bomIndex + 2], ListCards[bomIndex + 3] });

            for (int i = (bomIndex + 4); i < CountG; i++)
            {
                SingleCards.Add(ListCards[i]);
            }

            if (Bom != null && SingleCards != null)
            {
                return Bom.IsValid();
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

        public override bool CompareToOther(BaseCardGroup oneC)
        {
            FourWithSingleGroup fg = oneC as FourWithSingleGroup;
            if (fg == null)
            {
                return false;
            }
            if (fg.IsValid() && IsValid())
            {
                return Bom.CompareToOther(fg.Bom);
            }
            else
            {
                return false;
            }
        }
    }
}
