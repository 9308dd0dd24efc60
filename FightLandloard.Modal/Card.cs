/*
 * One playing card. The constructor sets CardType before CardStr because the CardStr setter reads
 * cardType. CardStr derives the cardNum used for all sorting and comparison: j, q, k and a give 11
 * to 14, "2" gives 22, and numeric faces 1 to 10 keep their value. With CardType 5, only "1" or
 * "3" is accepted, giving 51 or 53. CompareTo and IsEqual use cardNum alone.
 */
using System;
using System.Linq;

namespace FightLandloard.Modal
{
    #region 牌的基类
    /// <summary>
    /// Modal实体类
    /// </summary>
    public class Card : IComparable<Card>
    {
        private int cardType;
        /// <summary>
        /// 牌的类型（当cardStr是a、j、q、k、2时cardType=1）
        /// </summary>
        public int CardType {
            get { return cardType; }
            set
            {
                // Values outside 1–5 are ignored, leaving the earlier value, which is 0 on a new
                // card. A type of 0 then takes the plain numeric branch below.
                if (value > 0 && value <= 5)
                {
                    cardType = value;
                }
            }
        }
        private string cardStr;
        /// <summary>
        /// 牌的显示值（包括：3-10，a、j、q、k、2）
        /// </summary>
        public string CardStr {
            get
            {
                return cardStr;
            }
            set
            {
                // The letter list is checked first, so "2" maps to 22 rather than going through
                // the numeric branch to 2.
                if (arr.Contains(value))
                {
                    if (value == "j")
                    {
                        cardNum = 11;
                    }
                    else if (value == "q")
                    {
                        cardNum = 12;
                    }
                    else if (value == "k")
                    {
                        cardNum = 13;
                    }
                    else if (value == "a")
                    {
                        cardNum = 14;
                    }
                    else if (value == "2")
                    {
                        cardNum = 22;
                    }
                    cardStr = value;
                }
                else
                {
                    int cValue = 0;
                    if (int.TryParse(value, out cValue))
                    {
                        if (cValue > 0 && cValue < 11)
                        {
                            // Example: type 5 with "3" gives 5·10+3 = 53. Type 5 with "2" goes
                            // through the letter branch instead and gets 22.
                            if (cardType == 5)
                            {
                                if (cValue != 1 && cValue != 3)
                                {
                                    throw new Exception(cardType + ":" + value + "大小王不合法");
                                }
                                cardNum = cardType * 10 + cValue;
                            }
                            else
                            {
                                cardNum = cValue;
                            }
                            cardStr = value;
                    }
                        else
                        {
                            // Numbers outside 1–10, such as "11", throw here. Non-numeric text
                            // that is not in the letter list throws in the outer else.
                            throw new Exception(value + "不合法");
                        }
                }
                    else
                    {
                        throw new Exception(value + "不合法");
                    }
            }
        }
        }

        private int cardNum;
        /// <summary>
        /// 牌的唯一数值（用来比较大小的依据）
        /// </summary>
        public int CardNum {
            get { return cardNum; }
            // The setter is empty, so cardNum changes only through CardStr.
            private set { }
        }
        /// <summary>
        /// 适应多态的相等判断
        /// </summary>
        /// <param name="one"></param>
        /// <returns></returns>
        public bool IsEqual(Card one)
        {
            return this.cardNum == one.CardNum;
        }
        /// <summary>
        /// 牌之间的比较（只有一张牌，比较大小）
        /// 保证了牌在List中的正确加载排序问题，可以正确的比较大小
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(Card other)
        {
            // Only the sign matters to List.Sort, which puts lower cardNum first: k (13) before a
            // (14) before 2 (22).
            return this.cardNum - other.CardNum;
        }
        /// <summary>
        /// 构造方法（牌类型、牌显示值）
        /// </summary>
        /// <param name="ctype"></param>
        /// <param name="cardStr"></param>
        public Card(int ctype, string cardStr)
        {
            this.CardType = ctype;
            this.CardStr = cardStr;
        }

        public static string[] arr = new string[] { "a", "j", "q", "k", "2" };
    }
    #endregion


}
